// Stand-in for Unity 4's static services (Time, Input, Screen, Application, Resources, PlayerPrefs,
// Debug, GUI) and its asset types (Texture, Material, Font, AudioClip, AnimationClip, GUISkin):
// only the members the game's scripts call, plus the host's side (set the mouse, typed text,
// register resources and scenes). PlayerPrefs are kept in a small file.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		public static float timeScale = 1;
		public static int frameCount { get; private set; }

		internal static void Reset ()
		{
			time = deltaTime = 0;
			timeScale = 1;
			frameCount = 0;
		}

		internal static void Advance ()
		{
			deltaTime = timeScale / 60f;
			time += deltaTime;
			frameCount++;
		}
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 800;
	}

	public static class Input
	{
		static Vector3 position, lastPosition;
		static bool downNext, upNext, down, up;
		static string typed = "";
		static Vector2 axis;

		public static bool multiTouchEnabled = true;
		public static Vector3 mousePosition { get { return position; } }
		public static string inputString { get; private set; }

		public static bool GetMouseButtonDown (int button)
		{
			return button == 0 && down;
		}

		public static bool GetMouseButtonUp (int button)
		{
			return button == 0 && up;
		}

		public static float GetAxis (string axisName)
		{
			return axisName == "Mouse X" ? axis.x : axisName == "Mouse Y" ? axis.y : 0;
		}

		// The host's side: these take effect on the next frame.
		public static void MoveMouse (float x, float y)
		{
			position = new Vector3 (x, y, 0);
		}

		public static void PressMouse ()
		{
			downNext = true;
		}

		public static void ReleaseMouse ()
		{
			upNext = true;
		}

		public static void Type (string text)
		{
			typed += text;
		}

		internal static void Reset ()
		{
			position = lastPosition = Vector3.zero;
			downNext = upNext = down = up = false;
			typed = "";
		}

		internal static void BeginFrame ()
		{
			down = downNext;
			up = upNext;
			downNext = upNext = false;
			inputString = typed;
			typed = "";
			axis = new Vector2 ((position.x - lastPosition.x) * 0.1f, (position.y - lastPosition.y) * 0.1f);
			lastPosition = position;
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }

		public static void LoadLevel (string name)
		{
			Engine.RequestScene (name);
		}

		public static void LoadLevel (int index)
		{
			Engine.RequestScene (index >= 0 && index < Engine.scenes.Count ? Engine.scenes [index].Key : "#" + index);
		}

		public static void OpenURL (string url)
		{
			Engine.Print ("open URL: " + url);
		}
	}

	public static class Resources
	{
		static Dictionary<string, Object> assets = new Dictionary<string, Object> ();

		public static Object Load (string path)
		{
			Object asset;
			return assets.TryGetValue (path, out asset) ? asset : null;
		}

		// The host's side: what Load answers; a GameObject becomes a prefab, out of the scene.
		public static void Register (string path, Object asset)
		{
			if (asset is GameObject)
				Engine.MakeAsset ((GameObject)asset);
			asset.name = path;
			assets [path] = asset;
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, string> values = new Dictionary<string, string> ();
		static string file;

		internal static void Open (string path)
		{
			file = path;
			values.Clear ();
			if (File.Exists (path))
				foreach (string line in File.ReadAllLines (path)) {
					int tab = line.IndexOf ('\t');
					if (tab > 0)
						values [line.Substring (0, tab)] = line.Substring (tab + 1);
				}
		}

		static void Set (string key, string value)
		{
			values [key] = value;
			List<string> lines = new List<string> ();
			foreach (KeyValuePair<string, string> kv in values)
				lines.Add (kv.Key + "\t" + kv.Value);
			if (file != null)
				File.WriteAllLines (file, lines);
		}

		public static bool HasKey (string key)
		{
			return values.ContainsKey (key);
		}

		public static int GetInt (string key, int defaultValue = 0)
		{
			int v;
			return values.ContainsKey (key) && int.TryParse (values [key], out v) ? v : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			Set (key, value.ToString ());
		}

		public static string GetString (string key, string defaultValue = "")
		{
			return values.ContainsKey (key) ? values [key] : defaultValue;
		}

		public static void SetString (string key, string value)
		{
			Set (key, value);
		}

		// The host's side: every key and value, for `prefs`.
		public static IEnumerable<KeyValuePair<string, string>> All ()
		{
			return values;
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Engine.Print (message == null ? "Null" : message.ToString ());
		}
	}

	public enum FontStyle
	{
		Normal,
		Bold
	}

	public class Font : Object
	{
	}

	public class Material : Object
	{
	}

	public class Texture : Object
	{
		public int width, height;

		public Texture (int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	public class AudioClip : Object
	{
		public AudioClip (string name)
		{
			this.name = name;
		}
	}

	public class AnimationClip : Object
	{
		public AnimationClip (string name)
		{
			this.name = name;
		}
	}

	public class GUIStyle
	{
		public int fontSize;
	}

	public class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle ();
	}

	public static class GUI
	{
		public static GUISkin skin;

		// The host's side: what OnGUI drew in the last frame.
		public static readonly List<string> labels = new List<string> ();

		internal static void BeginFrame ()
		{
			labels.Clear ();
		}

		public static void Label (Rect position, string text)
		{
			labels.Add (text);
		}
	}
}
