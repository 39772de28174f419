using UnityEngine;

public class BowSwitcher : MonoBehaviour {

	public static BowSwitcher bows;
	public static int currentBow = 0;
	public GameObject[] bowList;

	void Awake()
	{
		bows = this;
	}

	public void switchTo(int i)
	{
		for(int j = 0; j < bowList.Length; j++)
		{
			bowList[j].SetActive(j == i);
		}
	}
}
