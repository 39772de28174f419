using UnityEngine;

public class FrontAndBack : MonoBehaviour 
{

	public GameObject frontLimit;
	public GameObject BackLimit;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	void Update () 
	{
	transform.position = frontLimit.transform.position;
	}
}
