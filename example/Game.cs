// The host's part of Unity: starts the player on a scene and passes input in, one command a line.
using System;
using System.Globalization;
using UnityEngine;

public static class Game
{
	public static void Boot (string prefsPath, string scene)
	{
		Engine.Reset (prefsPath);
		Scenes.Register ();
		if (scene != null)
			Engine.LoadScene (scene);
	}

	static float Number (string s)
	{
		return float.Parse (s, CultureInfo.InvariantCulture);
	}

	// Where a player would press to touch the object: its GUITexture's centre, or its point through the main camera.
	static Vector3 ScreenPoint (GameObject go)
	{
		if (go.guiTexture != null) {
			Vector2 c = go.guiTexture.GetScreenRect ().center;
			return new Vector3 (c.x, c.y, 0);
		}
		return Camera.main.WorldToScreenPoint (go.transform.position);
	}

	public static void Do (string line)
	{
		string[] words = line.Trim ().Split (new[] { ' ' }, 2);
		string command = words [0], rest = words.Length > 1 ? words [1] : "";
		string[] xy = rest.Split (' ');
		GameObject go = rest == "" ? null : Engine.Find (rest);
		switch (command) {
		case "wait":
			Engine.Run (Number (rest));
			break;
		case "down":
		case "move":
		case "up":
			Input.MoveMouse (Number (xy [0]), Number (xy [1]));
			if (command == "down")
				Input.PressMouse ();
			if (command == "up")
				Input.ReleaseMouse ();
			Engine.Step ();
			break;
		case "click":
			if (ReferenceEquals (go, null))
				break;
			Vector3 p = ScreenPoint (go);
			Do (string.Format (CultureInfo.InvariantCulture, "down {0} {1}", p.x, p.y));
			Do (string.Format (CultureInfo.InvariantCulture, "up {0} {1}", p.x, p.y));
			break;
		case "hit":
			GameObject arrow = Engine.Find ("arr(Clone)");
			if (go == null || arrow == null) {
				Console.WriteLine ("no flying arrow to reach " + rest);
				break;
			}
			Engine.Contact (arrow, go);
			Engine.Step ();
			break;
		case "type":
			Input.Type (rest + "\n");
			Engine.Step ();
			break;
		case "show":
			if (!ReferenceEquals (go, null))
				Console.WriteLine (Describe (go));
			break;
		case "labels":
			Console.WriteLine ("labels: " + string.Join (" | ", GUI.labels));
			break;
		case "prefs":
			foreach (var kv in PlayerPrefs.All ())
				Console.WriteLine ("pref " + kv.Key + " = " + kv.Value);
			break;
		default:
			Console.WriteLine ("unknown command: " + line);
			return;
		}
		if (ReferenceEquals (go, null) && (command == "click" || command == "show"))
			Console.WriteLine ("no object named " + rest);
	}

	public static string Describe (GameObject go)
	{
		string s = go.name + ": " + (go.activeInHierarchy ? "active" : "inactive") + ", position " + go.transform.position;
		if (go.guiText != null)
			s += ", text \"" + go.guiText.text + "\"";
		if (go.guiTexture != null)
			s += ", texture " + go.guiTexture.texture.name + (go.guiTexture.enabled ? " enabled" : " disabled") + ", rect " + go.guiTexture.GetScreenRect ();
		return s;
	}
}
