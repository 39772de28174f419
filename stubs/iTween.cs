// Stand-in for iTween (an asset-store tweening script that no package registry serves): a small
// working replacement of the calls the game makes (MoveTo, ScaleTo, RotateTo, FadeTo, PunchScale,
// Hash, EaseType). Each tween is a component on its target that moves, scales, turns or fades it
// over scaled time after its delay, then sends onComplete to onCompleteTarget (or the target).
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		linear,
		easeInQuad,
		easeOutQuad,
		easeInOutSine,
		easeOutExpo,
		easeInBack,
		easeOutElastic,
		spring,
		punch
	}

	string kind;
	Hashtable args;
	float elapsed, delay, duration;
	bool running;
	Vector3 from, to, punched;
	float fromAlpha;

	public static Hashtable Hash (params object[] args)
	{
		Hashtable table = new Hashtable (StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2)
			table [args [i]] = args [i + 1];
		return table;
	}

	public static void MoveTo (GameObject target, Hashtable args)
	{
		Launch (target, "move", args);
	}

	public static void ScaleTo (GameObject target, Hashtable args)
	{
		Launch (target, "scale", args);
	}

	public static void RotateTo (GameObject target, Hashtable args)
	{
		Launch (target, "rotate", args);
	}

	public static void FadeTo (GameObject target, Hashtable args)
	{
		Launch (target, "fade", args);
	}

	public static void PunchScale (GameObject target, Hashtable args)
	{
		Launch (target, "punch", args);
	}

	static void Launch (GameObject target, string kind, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween> ();
		tween.kind = kind;
		tween.args = args;
		tween.delay = Number (args, "delay", 0);
		tween.duration = Number (args, "time", 1);
		if (tween.delay <= 0)
			tween.Begin ();
	}

	static float Number (Hashtable args, string key, float fallback)
	{
		return args.ContainsKey (key) ? Convert.ToSingle (args [key]) : fallback;
	}

	bool Local ()
	{
		return args.ContainsKey ("isLocal") && (bool)args ["isLocal"];
	}

	Vector3 Current ()
	{
		switch (kind) {
		case "move":
			return Local () ? transform.localPosition : transform.position;
		case "rotate":
			return transform.rotation.eulerAngles;
		default:
			return transform.localScale;
		}
	}

	// A newer tween of the same kind takes over its target, as in iTween.
	void Begin ()
	{
		running = true;
		foreach (iTween other in gameObject.GetComponents<iTween> ())
			if (other != this && other.running && other.kind == kind) {
				other.enabled = false;
				Destroy (other);
			}
		from = Current ();
		to = kind == "punch" ? Vector3.zero : new Vector3 (Number (args, "x", from.x), Number (args, "y", from.y), Number (args, "z", from.z));
		if (kind == "rotate")
			for (int i = 0; i < 3; i++) {
				float d = Axis (to, i) - Axis (from, i);
				d = ((d % 360) + 540) % 360 - 180;
				to = SetAxis (to, i, Axis (from, i) + d);
			}
		if (kind == "fade" && guiTexture)
			fromAlpha = guiTexture.color.a;
	}

	static float Axis (Vector3 v, int i)
	{
		return i == 0 ? v.x : i == 1 ? v.y : v.z;
	}

	static Vector3 SetAxis (Vector3 v, int i, float value)
	{
		if (i == 0)
			v.x = value;
		else if (i == 1)
			v.y = value;
		else
			v.z = value;
		return v;
	}

	void Update ()
	{
		if (!running) {
			delay -= Time.deltaTime;
			if (delay > 0)
				return;
			Begin ();
		}
		elapsed += Time.deltaTime;
		float t = duration <= 0 ? 1 : Mathf.Clamp01 (elapsed / duration);
		Apply (t);
		if (t >= 1) {
			Destroy (this);
			if (args.ContainsKey ("onComplete")) {
				GameObject target = args.ContainsKey ("onCompleteTarget") ? (GameObject)args ["onCompleteTarget"] : gameObject;
				target.SendMessage ((string)args ["onComplete"], null, SendMessageOptions.DontRequireReceiver);
			}
		}
	}

	void Apply (float t)
	{
		if (kind == "punch") {
			Vector3 amount = new Vector3 (Number (args, "x", 0), Number (args, "y", 0), Number (args, "z", 0));
			Vector3 offset = amount * ((float)Math.Sin (t * Math.PI * 4) * (1 - t));
			transform.localScale = transform.localScale - punched + offset;
			punched = offset;
			return;
		}
		float e = Ease (t);
		if (kind == "fade") {
			if (guiTexture) {
				Color c = guiTexture.color;
				c.a = fromAlpha + (Number (args, "alpha", 0) - fromAlpha) * e;
				guiTexture.color = c;
			}
			return;
		}
		Vector3 v = from + (to - from) * e;
		if (kind == "move" && Local ())
			transform.localPosition = v;
		else if (kind == "move")
			transform.position = v;
		else if (kind == "rotate")
			transform.rotation = Quaternion.Euler (v.x, v.y, v.z);
		else
			transform.localScale = v;
	}

	// The easing curves the game names; iTween's default is easeOutExpo.
	float Ease (float t)
	{
		object name = args.ContainsKey ("easetype") ? args ["easetype"] : EaseType.easeOutExpo;
		switch (name.ToString ()) {
		case "linear":
			return t;
		case "easeInQuad":
			return t * t;
		case "easeOutQuad":
			return t * (2 - t);
		case "easeInOutSine":
			return (float)(1 - Math.Cos (t * Math.PI)) / 2;
		case "easeInBack":
			return t * t * (2.70158f * t - 1.70158f);
		case "easeOutElastic":
			return t >= 1 ? 1 : (float)(Math.Pow (2, -10 * t) * Math.Sin ((t - 0.075) * (2 * Math.PI) / 0.3) + 1);
		case "spring":
			return (float)((Math.Sin (t * Math.PI * (0.2 + 2.5 * t * t * t)) * Math.Pow (1 - t, 2.2) + t) * (1 + 1.2 * (1 - t)));
		case "punch":
			return t >= 1 ? 1 : (float)Math.Sin (t * Math.PI);
		default:
			return t >= 1 ? 1 : (float)(1 - Math.Pow (2, -10 * t));
		}
	}
}
