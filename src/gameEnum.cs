using UnityEngine;

public class gameEnum {

	// PlayerPrefs key of the count of open levels
	public const string LevelsUnlocked = "LevelsUnlocked";
}
