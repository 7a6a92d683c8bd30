// Stand-in for the iTween tween plug-in, which can't be had here: a small working replacement for
// the calls the scripts make (Hash, ScaleTo, FadeTo with x, y, alpha, time, delay and easetype;
// the ease types linear, easeInCubic, easeOutElastic). Each tween is a component on its object
// that the engine stand-in updates every frame.
using System;
using System.Collections;
using System.Globalization;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeInCubic, easeOutElastic }

	Hashtable args;
	EaseType ease;
	bool fade, running, done;
	float delay, time, elapsed;
	Vector3 from, to;

	public static Hashtable Hash (params object[] args)
	{
		Hashtable hash = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash [args [i]] = args [i + 1];
		return hash;
	}

	// Eases transform.localScale to x and y.
	public static void ScaleTo (GameObject target, Hashtable args) { Launch (target, args, false); }

	// Eases the GUITexture colour's alpha to alpha.
	public static void FadeTo (GameObject target, Hashtable args) { Launch (target, args, true); }

	static void Launch (GameObject target, Hashtable args, bool fade)
	{
		iTween tween = target.AddComponent<iTween> ();
		tween.args = args;
		tween.fade = fade;
		tween.delay = tween.Number ("delay", 0);
		tween.time = tween.Number ("time", 1);
		tween.ease = (EaseType) Enum.Parse (typeof (EaseType), args ["easetype"].ToString (), true);
	}

	float Number (string key, float otherwise)
	{
		return args.ContainsKey (key) ? Convert.ToSingle (args [key], CultureInfo.InvariantCulture) : otherwise;
	}

	void Update ()
	{
		if (done)
			return;
		elapsed += Time.deltaTime;
		if (elapsed < delay)
			return;
		if (!running) {
			running = true;
			from = fade ? new Vector3 (guiTexture.color.a, 0, 0) : transform.localScale;
			to = fade ? new Vector3 (Number ("alpha", from.x), 0, 0) : new Vector3 (Number ("x", from.x), Number ("y", from.y), from.z);
		}
		float t = time > 0 ? Math.Min (1, (elapsed - delay) / time) : 1;
		Vector3 now = new Vector3 (Ease (from.x, to.x, t), Ease (from.y, to.y, t), Ease (from.z, to.z, t));
		if (fade)
			guiTexture.color.a = now.x;
		else
			transform.localScale = now;
		done = t >= 1;
	}

	float Ease (float start, float end, float t)
	{
		if (t >= 1)
			return end;
		switch (ease) {
		case EaseType.easeInCubic:
			return start + (end - start) * t * t * t;
		case EaseType.easeOutElastic:
			// Overshoots and settles: a sine of period 0.3 under a decaying envelope.
			return t <= 0 ? start : start + (end - start) * (float) (1 + Math.Pow (2, -10 * t) * Math.Sin ((t - 0.075) * 2 * Math.PI / 0.3));
		default:
			return start + (end - start) * t;
		}
	}
}
