// Stand-in for Unity 4's object model (Object, GameObject, Component, Transform, Behaviour,
// MonoBehaviour): only the members the game's scripts call. A destroyed object compares equal
// to null, Destroy takes effect at the end of the frame, Instantiate clones a hierarchy.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum SendMessageOptions
	{
		RequireReceiver,
		DontRequireReceiver
	}

	public class Object
	{
		internal bool destroyed;
		string objectName;

		public virtual string name {
			get { return objectName; }
			set { objectName = value; }
		}

		static bool IsNull (Object o)
		{
			return ReferenceEquals (o, null) || o.destroyed;
		}

		public static bool operator == (Object a, Object b)
		{
			if (IsNull (a))
				return IsNull (b);
			return !IsNull (b) && ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool (Object o)
		{
			return !IsNull (o);
		}

		public override bool Equals (object o)
		{
			return o is Object && this == (Object)o;
		}

		public override int GetHashCode ()
		{
			return base.GetHashCode ();
		}

		public override string ToString ()
		{
			return IsNull (this) ? "null" : name + " (" + GetType ().Name + ")";
		}

		public static void Destroy (Object obj, float t = 0)
		{
			if (obj)
				Engine.ScheduleDestroy (obj, t);
		}

		public static void DestroyObject (Object obj, float t = 0)
		{
			Destroy (obj, t);
		}

		public static Object Instantiate (Object original)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			return Engine.Instantiate (source, source.transform.position, source.transform.rotation);
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			return Engine.Instantiate (source, position, rotation);
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool activeSelf_ = true;
		internal bool inScene;
		public string tag = "Untagged";

		public GameObject () : this ("New Game Object")
		{
		}

		public GameObject (string name)
		{
			this.name = name;
			Transform t = new Transform ();
			t.gameObject = this;
			components.Add (t);
			Engine.AddToScene (this);
		}

		public Transform transform { get { return (Transform)components [0]; } }
		public bool activeSelf { get { return activeSelf_; } }

		public bool activeInHierarchy {
			get { return activeSelf_ && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			activeSelf_ = value;
			if (value)
				Engine.Awaken (this);
		}

		public T GetComponent<T> () where T : Component
		{
			return (T)GetComponent (typeof(T));
		}

		public Component GetComponent (Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType (c) && !c.destroyed)
					return c;
			return null;
		}

		internal IEnumerable<T> GetComponents<T> () where T : Component
		{
			foreach (Component c in components.ToArray ())
				if (c is T && !c.destroyed)
					yield return (T)c;
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent (typeof(T));
		}

		public Component AddComponent (Type type)
		{
			Component c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			if (c is MonoBehaviour)
				Engine.Awaken (this);
			return c;
		}

		public void SendMessage (string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool received = false;
			foreach (MonoBehaviour b in GetComponents<MonoBehaviour> ())
				received |= Engine.Call (b, methodName, value);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.Log ("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find (string name)
		{
			if (name.StartsWith ("/")) {
				string[] parts = name.Substring (1).Split ('/');
				foreach (GameObject root in Engine.Objects ()) {
					if (root.transform.parent != null || root.name != parts [0] || !root.activeInHierarchy)
						continue;
					Transform t = root.transform;
					for (int i = 1; i < parts.Length && t != null; i++)
						t = t.FindChild (parts [i]);
					if (t != null && t.gameObject.activeInHierarchy)
						return t.gameObject;
				}
				return null;
			}
			foreach (GameObject go in Engine.Objects ())
				if (go.name == name && go.activeInHierarchy)
					return go;
			return null;
		}

		public static GameObject FindWithTag (string tag)
		{
			foreach (GameObject go in Engine.Objects ())
				if (go.tag == tag && go.activeInHierarchy)
					return go;
			return null;
		}

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture> (); } }
		public GUIText guiText { get { return GetComponent<GUIText> (); } }
		public Animation animation { get { return GetComponent<Animation> (); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public string tag {
			get { return gameObject.tag; }
			set { gameObject.tag = value; }
		}

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}

		public void SendMessage (string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			gameObject.SendMessage (methodName, value, options);
		}

		// Copy for Instantiate; the engine points references into the copied hierarchy afterwards.
		internal virtual Component CloneFor (GameObject owner)
		{
			Component c = (Component)MemberwiseClone ();
			c.gameObject = owner;
			return c;
		}

		// Per-frame work of engine-side components (animators, bodies).
		internal virtual void Tick ()
		{
		}

		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public GUIText guiText { get { return gameObject.guiText; } }
		public Animation animation { get { return gameObject.animation; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Renderer renderer { get { return gameObject.renderer; } }
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform> ();

		public Transform parent {
			get { return parentTransform == null || parentTransform.destroyed ? null : parentTransform; }
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				if (parentTransform != null)
					parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null)
					value.children.Add (this);
				position = p;
				rotation = r;
			}
		}

		public Vector3 lossyScale {
			get { return parent == null ? localScale : Vector3.Scale (parent.lossyScale, localScale); }
		}

		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + parent.rotation * Vector3.Scale (parent.lossyScale, localPosition); }
			set {
				if (parent == null) {
					localPosition = value;
					return;
				}
				Vector3 s = parent.lossyScale, v = Inverse (parent.rotation) * (value - parent.position);
				localPosition = new Vector3 (v.x / s.x, v.y / s.y, v.z / s.z);
			}
		}

		public Quaternion rotation {
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Inverse (parent.rotation) * value; }
		}

		static Quaternion Inverse (Quaternion q)
		{
			return new Quaternion (-q.x, -q.y, -q.z, q.w);
		}

		public Vector3 forward {
			get { return rotation * Vector3.forward; }
			set { rotation = Quaternion.LookRotation (value); }
		}

		public void Translate (Vector3 translation)
		{
			position += rotation * translation;
		}

		public void LookAt (Transform target)
		{
			forward = target.position - position;
		}

		public Transform GetChild (int index)
		{
			return children [index];
		}

		public Transform FindChild (string name)
		{
			foreach (Transform t in children)
				if (t.name == name && !t.destroyed)
					return t;
			return null;
		}

		internal override Component CloneFor (GameObject owner)
		{
			Transform t = owner.transform;
			t.localPosition = localPosition;
			t.localRotation = localRotation;
			t.localScale = localScale;
			return t;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class YieldInstruction
	{
	}

	public class Coroutine : YieldInstruction
	{
	}

	public class WaitForSeconds : YieldInstruction
	{
		internal float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public static void print (object message)
		{
			Debug.Log (message);
		}

		public void Invoke (string methodName, float time)
		{
			Engine.AddInvoke (this, methodName, time);
		}

		public Coroutine StartCoroutine (IEnumerator routine)
		{
			Engine.StartCoroutine (this, routine);
			return new Coroutine ();
		}

		public Coroutine StartCoroutine (string methodName)
		{
			return StartCoroutine ((IEnumerator)Engine.FindMethod (GetType (), methodName).Invoke (this, null));
		}
	}
}
