// Stand-in for the Unity 4 player loop, on the host's side: the scene's objects, the frame
// (Awake, Start, Update, OnGUI, Invoke, coroutines), deferred Destroy, Instantiate and scene loads.
// The host (example/ and the tests) drives it: it registers scenes and resources, runs frames,
// and reports contacts. Everything a player would see or hear is printed, one line each.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		class Invocation
		{
			public MonoBehaviour owner;
			public string method;
			public float due;
		}

		class Routine
		{
			public MonoBehaviour owner;
			public Stack<IEnumerator> stack = new Stack<IEnumerator> ();
			public float resumeAt;
			public int frame;
		}

		static List<GameObject> objects = new List<GameObject> ();
		static List<Invocation> invokes = new List<Invocation> ();
		static List<Routine> routines = new List<Routine> ();
		static List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>> ();
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo> ();
		static bool loading;
		static string pendingScene;

		// Every printed line, for the host to read back.
		public static readonly List<string> output = new List<string> ();
		public static Action<string> print = Console.WriteLine;

		// Scenes in build order; each builds its objects in code.
		public static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>> ();

		internal static void Print (string line)
		{
			output.Add (line);
			print (line);
		}

		// A fresh player: no objects, time at 0, PlayerPrefs kept in the given file.
		public static void Reset (string prefsPath)
		{
			objects.Clear ();
			invokes.Clear ();
			routines.Clear ();
			destroys.Clear ();
			output.Clear ();
			pendingScene = null;
			Time.Reset ();
			Input.Reset ();
			AudioListener.volume = 1;
			PlayerPrefs.Open (prefsPath);
		}

		internal static List<GameObject> Objects ()
		{
			objects.RemoveAll (o => o.destroyed);
			return new List<GameObject> (objects);
		}

		internal static void AddToScene (GameObject go)
		{
			go.inScene = true;
			objects.Add (go);
		}

		// Takes an object and its children out of the scene, as an asset (a prefab).
		internal static void MakeAsset (GameObject go)
		{
			go.inScene = false;
			objects.Remove (go);
			foreach (Transform child in go.transform.children)
				MakeAsset (child.gameObject);
		}

		// The host's side: the object of that name, an active one first.
		public static GameObject Find (string name)
		{
			return objects.Find (o => o.name == name && !o.destroyed && o.activeInHierarchy) ?? objects.Find (o => o.name == name && !o.destroyed);
		}

		public static void LoadScene (string name)
		{
			int index = scenes.FindIndex (s => s.Key == name);
			if (index < 0) {
				Print ("Level '" + name + "' (-1) couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			foreach (GameObject go in Objects ())
				DestroyNow (go);
			objects.Clear ();
			invokes.Clear ();
			routines.Clear ();
			destroys.Clear ();
			Application.loadedLevel = index;
			Application.loadedLevelName = name;
			Print ("scene loaded: " + name);
			loading = true;
			try {
				scenes [index].Value ();
			} finally {
				loading = false;
			}
			foreach (GameObject go in Objects ())
				if (go.transform.parent == null)
					Awaken (go);
		}

		internal static void RequestScene (string name)
		{
			pendingScene = name;
		}

		// Awake for each active behaviour that has not had it (not while a scene is being built).
		internal static void Awaken (GameObject go)
		{
			if (loading || !go.inScene || !go.activeInHierarchy)
				return;
			foreach (MonoBehaviour b in go.GetComponents<MonoBehaviour> ()) {
				if (!b.awoken) {
					b.awoken = true;
					Call (b, "Awake", null);
				}
			}
			foreach (Transform child in go.transform.children.ToArray ())
				Awaken (child.gameObject);
		}

		internal static MethodInfo FindMethod (Type type, string name)
		{
			string key = type.FullName + "." + name;
			MethodInfo m;
			if (!methods.TryGetValue (key, out m)) {
				for (Type t = type; m == null && t != null; t = t.BaseType)
					m = t.GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
				methods [key] = m;
			}
			return m;
		}

		// Calls a message method by reflection, as Unity does; an exception is printed, not thrown.
		internal static bool Call (MonoBehaviour b, string name, object value)
		{
			MethodInfo m = FindMethod (b.GetType (), name);
			if (m == null)
				return false;
			try {
				object result = m.Invoke (b, m.GetParameters ().Length == 0 ? null : new object[] { value });
				if (result is IEnumerator)
					StartCoroutine (b, (IEnumerator)result);
			} catch (TargetInvocationException e) {
				Exception inner = e.InnerException;
				Print (inner.GetType ().Name + ": " + inner.Message + " (" + b.GetType ().Name + "." + name + ")");
			}
			return true;
		}

		internal static void AddInvoke (MonoBehaviour owner, string method, float time)
		{
			invokes.Add (new Invocation { owner = owner, method = method, due = Time.time + time });
		}

		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator routine)
		{
			Routine r = new Routine { owner = owner };
			r.stack.Push (routine);
			routines.Add (r);
			Advance (r);
		}

		// Runs a coroutine to its next yield; false when it has ended.
		static bool Advance (Routine r)
		{
			while (r.stack.Count > 0) {
				bool more;
				try {
					more = r.stack.Peek ().MoveNext ();
				} catch (Exception e) {
					Print (e.GetType ().Name + ": " + e.Message + " (" + r.owner.GetType ().Name + " coroutine)");
					more = false;
				}
				if (!more) {
					r.stack.Pop ();
					continue;
				}
				object y = r.stack.Peek ().Current;
				if (y is IEnumerator) {
					r.stack.Push ((IEnumerator)y);
					continue;
				}
				WaitForSeconds w = y as WaitForSeconds;
				r.resumeAt = w != null ? Time.time + w.seconds : Time.time;
				r.frame = Time.frameCount;
				return true;
			}
			routines.Remove (r);
			return false;
		}

		internal static void ScheduleDestroy (Object obj, float t)
		{
			destroys.Add (new KeyValuePair<Object, float> (obj, Time.time + t));
		}

		static void DestroyNow (Object obj)
		{
			GameObject go = obj as GameObject;
			if (ReferenceEquals (go, null)) {
				obj.destroyed = true;
				((Component)obj).gameObject.components.Remove ((Component)obj);
				return;
			}
			foreach (Transform child in go.transform.children.ToArray ())
				DestroyNow (child.gameObject);
			foreach (Component c in go.components)
				c.destroyed = true;
			go.destroyed = true;
			if (go.transform.parent != null)
				go.transform.parent.children.Remove (go.transform);
		}

		internal static GameObject Instantiate (GameObject source, Vector3 position, Quaternion rotation)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object> ();
			GameObject copy = Clone (source, map);
			foreach (Object o in map.Values)
				if (o is Component)
					Remap ((Component)o, map);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Awaken (copy);
			return copy;
		}

		static GameObject Clone (GameObject source, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject (source.name + (source.transform.parent == null ? "(Clone)" : ""));
			copy.tag = source.tag;
			copy.activeSelf_ = source.activeSelf_;
			map [source] = copy;
			foreach (Component c in source.components) {
				Component cc = c.CloneFor (copy);
				if (!(cc is Transform)) {
					if (cc is MonoBehaviour)
						((MonoBehaviour)cc).awoken = ((MonoBehaviour)cc).started = false;
					copy.components.Add (cc);
				}
				map [c] = cc;
			}
			foreach (Transform child in source.transform.children) {
				GameObject childCopy = Clone (child.gameObject, map);
				childCopy.transform.parent = copy.transform;
				childCopy.transform.localPosition = child.localPosition;
				childCopy.transform.localRotation = child.localRotation;
			}
			return copy;
		}

		// References into the copied hierarchy point at the copies, as in Unity.
		static void Remap (Component c, Dictionary<Object, Object> map)
		{
			for (Type t = c.GetType (); t != typeof(Component); t = t.BaseType) {
				foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					Object o = f.GetValue (c) as Object;
					Object mapped;
					if (!ReferenceEquals (o, null) && map.TryGetValue (o, out mapped))
						f.SetValue (c, mapped);
				}
			}
		}

		static IEnumerable<MonoBehaviour> Running ()
		{
			foreach (GameObject go in Objects ())
				if (go.activeInHierarchy && !go.destroyed)
					foreach (MonoBehaviour b in go.GetComponents<MonoBehaviour> ())
						if (b.enabled && !b.destroyed)
							yield return b;
		}

		// One frame of 1/60 s of game time, scaled by Time.timeScale.
		public static void Step ()
		{
			Time.Advance ();
			Input.BeginFrame ();
			foreach (MonoBehaviour b in Running ()) {
				if (!b.started) {
					b.started = true;
					Call (b, "Start", null);
				}
			}
			foreach (GameObject go in Objects ())
				if (go.activeInHierarchy)
					foreach (Component c in go.GetComponents<Component> ())
						c.Tick ();
			foreach (MonoBehaviour b in Running ())
				if (b.started)
					Call (b, "Update", null);
			foreach (Invocation i in invokes.ToArray ()) {
				if (i.due <= Time.time && invokes.Remove (i) && !i.owner.destroyed)
					Call (i.owner, i.method, null);
			}
			foreach (Routine r in routines.ToArray ()) {
				if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy)
					routines.Remove (r);
				else if (r.frame < Time.frameCount && r.resumeAt <= Time.time && routines.Contains (r))
					Advance (r);
			}
			GUI.BeginFrame ();
			foreach (MonoBehaviour b in Running ())
				Call (b, "OnGUI", null);
			foreach (KeyValuePair<Object, float> d in destroys.ToArray ()) {
				if (d.Value <= Time.time) {
					destroys.Remove (d);
					DestroyNow (d.Key);
				}
			}
			if (pendingScene != null) {
				string scene = pendingScene;
				pendingScene = null;
				LoadScene (scene);
			}
		}

		public static void Run (float seconds)
		{
			for (int i = 0; i < Math.Round (seconds * 60); i++)
				Step ();
		}

		// The host's report that a flying object reached another's collider: OnTriggerEnter when
		// either collider is a trigger, else OnCollisionEnter, to both objects (active ones only).
		public static void Contact (GameObject a, GameObject b)
		{
			if (!a.activeInHierarchy || !b.activeInHierarchy)
				return;
			Collider ca = a.GetComponent<Collider> (), cb = b.GetComponent<Collider> ();
			bool trigger = (ca != null && ca.isTrigger) || (cb != null && cb.isTrigger);
			foreach (GameObject[] pair in new[] { new[] { a, b }, new[] { b, a } }) {
				object other = trigger ? (object)pair [1].GetComponent<Collider> () : new Collision (pair [1]);
				foreach (MonoBehaviour m in pair [0].GetComponents<MonoBehaviour> ())
					Call (m, trigger ? "OnTriggerEnter" : "OnCollisionEnter", other);
			}
		}
	}
}
