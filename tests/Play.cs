using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// One run of the game as the example plays it: a fresh player and PlayerPrefs, the scene loaded,
// commands passed in as a player would type them.
public class Play : IDisposable
{
	readonly string prefs = Path.GetTempFileName ();

	public Play (string scene, int level = 1, int unlocked = 0)
	{
		File.Delete (prefs);
		Engine.print = line => { };
		MenuManager.classicMode = false;
		Game.Boot (prefs, null);
		PlayerPrefs.SetInt ("Level", level);
		if (unlocked > 0)
			PlayerPrefs.SetInt (gameEnum.LevelsUnlocked, unlocked);
		Engine.LoadScene (scene);
	}

	// Press, hold until the bow is drawn, drag a little and release.
	public Play Shoot ()
	{
		return Do ("down 600 300", "wait 1", "move 610 310", "up 610 310");
	}

	public int Count (string line)
	{
		return Engine.output.FindAll (l => l == line).Count;
	}

	public Play Do (params string[] commands)
	{
		foreach (string c in commands)
			Game.Do (c);
		return this;
	}

	public bool Printed (string line)
	{
		return Engine.output.Contains (line);
	}

	public GameObject this [string name] {
		get { return Engine.Find (name); }
	}

	public void Dispose ()
	{
		File.Delete (prefs);
	}
}
