// Stand-in for the iTween tween plug-in, written from its callers: a tween is a component on the
// target that the player loop updates frame by frame. Only linear tweens are done.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	Vector3 turns;
	Color from, to;
	bool colours, loop;
	float time, elapsed;

	static object Arg (Hashtable args, string key)
	{
		foreach (DictionaryEntry e in args)
			if (string.Equals ((string)e.Key, key, StringComparison.OrdinalIgnoreCase))
				return e.Value;
		return null;
	}

	static float Number (Hashtable args, string key) => Convert.ToSingle (Arg (args, key) ?? 0);

	/// <summary>Turns the target by x, y, z whole turns (in its own space) over "time" seconds; "loopType" "loop" starts it again.</summary>
	public static void rotateBy (GameObject target, Hashtable args)
	{
		var t = target.AddComponent<iTween> ();
		t.turns = new Vector3 (Number (args, "x"), Number (args, "y"), Number (args, "z")) * 360;
		t.time = Number (args, "time");
		t.loop = (string)Arg (args, "loopType") == "loop";
	}

	/// <summary>Fades the target's light, or its material where it has no light, to "color" over "time" seconds.</summary>
	public static void colorTo (GameObject target, Hashtable args)
	{
		iTween t = null;
		foreach (iTween fade in target.GetComponents (typeof(iTween)))
			if (fade.colours)
				t = fade;
		// A new fade takes over from the one still running on the target.
		t = t ?? target.AddComponent<iTween> ();
		var light = target.GetComponent<Light> ();
		t.colours = true;
		t.elapsed = 0;
		t.from = light != null ? light.color : target.GetComponent<Renderer> ().material.color;
		t.to = (Color)Arg (args, "color");
		t.time = Number (args, "time");
	}

	void Update ()
	{
		if (time <= 0 || elapsed >= time)
			return;
		float before = elapsed / time;
		elapsed = Math.Min (elapsed + Time.deltaTime, time);
		float done = elapsed / time;
		if (colours) {
			var c = new Color (from.r + (to.r - from.r) * done, from.g + (to.g - from.g) * done, from.b + (to.b - from.b) * done, from.a + (to.a - from.a) * done);
			var light = GetComponent<Light> ();
			if (light != null)
				light.color = c;
			else
				renderer.material.color = c;
		} else {
			Vector3 step = turns * (done - before);
			transform.Rotate (step.x, step.y, step.z);
		}
		if (loop && elapsed >= time)
			elapsed = 0;
	}
}
