// Stand-in for Unity 4's built-in components (GUITexture, GUIText, AudioSource, Animation, Animator,
// Renderer, Rigidbody, Collider, Camera) and Physics: only the members the game's scripts call.
// Nothing is drawn or heard: sounds are printed. Bodies move with their velocity under gravity;
// contacts are reported by the host (Engine.Contact). Animators follow the states the host
// tells them each bool parameter leads to, once a transition time has passed.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Rect pixelInset;
		public Color color = new Color (0.5f, 0.5f, 0.5f, 0.5f);

		// Unity 4's rule: viewport position times the screen, plus the pixel inset, plus the
		// local scale times the screen, centred on the position.
		public Rect GetScreenRect ()
		{
			Vector3 p = transform.position, s = transform.localScale;
			float w = s.x * Screen.width, h = s.y * Screen.height;
			return new Rect (p.x * Screen.width + pixelInset.x - w / 2, p.y * Screen.height + pixelInset.y - h / 2,
				pixelInset.width + w, pixelInset.height + h);
		}
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
		public FontStyle fontStyle;
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
			Engine.Print ("sound: " + (clip ? clip.name : "none") + (loop ? " (loop)" : ""));
		}

		public void Stop ()
		{
			if (isPlaying)
				Engine.Print ("sound stopped: " + (clip ? clip.name : "none"));
			isPlaying = false;
		}

		public static void PlayClipAtPoint (AudioClip clip, Vector3 position)
		{
			Engine.Print ("sound: " + (clip ? clip.name : "none"));
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material[] materials = new Material[0];
	}

	public class Animation : Behaviour
	{
		public AnimationClip clip;
		string playing;

		public void CrossFade (string animation)
		{
			playing = animation;
		}

		public bool IsPlaying (string name)
		{
			return playing == name;
		}
	}

	public struct AnimatorStateInfo
	{
		public int nameHash;
	}

	public class Animator : Behaviour
	{
		Dictionary<string, bool> bools = new Dictionary<string, bool> ();
		List<KeyValuePair<string, string>> leads = new List<KeyValuePair<string, string>> ();
		string state = "Base Layer.Idle";
		float inTransition;
		const float transitionTime = 0.5f;

		// The host's side: no controller assets exist, so the host says which state each bool leads to.
		public void Lead (string parameter, string stateName)
		{
			leads.Add (new KeyValuePair<string, string> (parameter, stateName));
		}

		public static int StringToHash (string name)
		{
			int h = 17;
			foreach (char c in name)
				h = h * 31 + c;
			return h;
		}

		public void SetBool (string name, bool value)
		{
			bools [name] = value;
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo (int layerIndex)
		{
			return new AnimatorStateInfo { nameHash = StringToHash (state) };
		}

		internal override void Tick ()
		{
			if (!enabled)
				return;
			string target = "Base Layer.Idle";
			bool on;
			foreach (KeyValuePair<string, string> lead in leads)
				if (bools.TryGetValue (lead.Key, out on) && on) {
					target = lead.Value;
					break;
				}
			inTransition = target == state ? 0 : inTransition + Time.deltaTime;
			if (inTransition >= transitionTime)
				state = target;
		}

		internal override Component CloneFor (GameObject owner)
		{
			Animator a = (Animator)base.CloneFor (owner);
			a.bools = new Dictionary<string, bool> (bools);
			return a;
		}
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
		public Vector3 velocity;

		public void AddForce (Vector3 force)
		{
			velocity += force * 0.02f;
		}

		public void AddForce (float x, float y, float z)
		{
			AddForce (new Vector3 (x, y, z));
		}

		public void AddExplosionForce (float explosionForce, Vector3 explosionPosition, float explosionRadius)
		{
			Vector3 away = transform.position - explosionPosition;
			float falloff = 1 - Mathf.Clamp01 (away.magnitude / explosionRadius);
			AddForce ((away.magnitude > 1e-5f ? away.normalized : Vector3.up) * (explosionForce * falloff));
		}

		internal override void Tick ()
		{
			if (isKinematic)
				return;
			velocity += Physics.gravity * Time.deltaTime;
			transform.position += velocity * Time.deltaTime;
		}
	}

	public class Collider : Component
	{
		public bool isTrigger;
		// The host's side: the box around the object's position that rays hit.
		public Vector3 size = Vector3.one;
	}

	public class Collision
	{
		public GameObject gameObject { get; private set; }

		internal Collision (GameObject other)
		{
			gameObject = other;
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray (Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction.normalized;
		}
	}

	public struct RaycastHit
	{
		public Transform transform;
		public Collider collider;
		public float distance;
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3 (0, -9.81f, 0);

		// The nearest active collider whose box the ray passes through.
		public static bool Raycast (Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit { distance = float.MaxValue };
			foreach (GameObject go in Engine.Objects ()) {
				Collider c = go.GetComponent<Collider> ();
				if (!go.activeInHierarchy || c == null)
					continue;
				float d;
				if (HitBox (ray, go.transform.position, c.size / 2, out d) && d < hitInfo.distance)
					hitInfo = new RaycastHit { transform = go.transform, collider = c, distance = d };
			}
			return hitInfo.collider != null;
		}

		static bool HitBox (Ray ray, Vector3 centre, Vector3 half, out float distance)
		{
			float near = 0, far = float.MaxValue;
			float[] o = { ray.origin.x - centre.x, ray.origin.y - centre.y, ray.origin.z - centre.z };
			float[] d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] h = { half.x, half.y, half.z };
			distance = 0;
			for (int i = 0; i < 3; i++) {
				if (Math.Abs (d [i]) < 1e-6f) {
					if (Math.Abs (o [i]) > h [i])
						return false;
					continue;
				}
				float t1 = (-h [i] - o [i]) / d [i], t2 = (h [i] - o [i]) / d [i];
				near = Math.Max (near, Math.Min (t1, t2));
				far = Math.Min (far, Math.Max (t1, t2));
				if (near > far)
					return false;
			}
			distance = near;
			return true;
		}
	}

	// An orthographic camera: enough for the scripts' rays and the host's clicks.
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		public static Camera main {
			get {
				GameObject go = GameObject.FindWithTag ("MainCamera");
				return go != null ? go.GetComponent<Camera> () : null;
			}
		}

		Vector3 Axis (Vector3 v)
		{
			return transform.rotation * v;
		}

		public Ray ScreenPointToRay (Vector3 position)
		{
			float h = orthographicSize, w = h * Screen.width / Screen.height;
			Vector3 origin = transform.position + Axis (new Vector3 (1, 0, 0)) * ((position.x / Screen.width * 2 - 1) * w)
				+ Axis (Vector3.up) * ((position.y / Screen.height * 2 - 1) * h);
			return new Ray (origin, Axis (Vector3.forward));
		}

		// The host's side: where a point of the world is on screen.
		public Vector3 WorldToScreenPoint (Vector3 position)
		{
			float h = orthographicSize, w = h * Screen.width / Screen.height;
			Vector3 d = position - transform.position;
			float x = Vector3.Dot (d, Axis (new Vector3 (1, 0, 0))) / w, y = Vector3.Dot (d, Axis (Vector3.up)) / h;
			return new Vector3 ((x + 1) / 2 * Screen.width, (y + 1) / 2 * Screen.height, Vector3.Dot (d, Axis (Vector3.forward)));
		}
	}
}
