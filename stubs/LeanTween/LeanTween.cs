// Stand-in for the LeanTween library, which can't be had here: moveLocalY, run by a hidden script
// that the engine stand-in updates each frame, on scaled time.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum LeanTweenType
{
	linear, easeInSine,
}

/// <summary>
/// One tween: moves the target's localPosition.y from where it stands, once the delay has
/// passed, to the end value over the time.
/// </summary>
public class LTDescr
{
	internal GameObject target;
	internal float to, time, delay, elapsed, from;
	internal bool started;
	LeanTweenType ease = LeanTweenType.linear;

	public LTDescr setEase (LeanTweenType ease)
	{
		this.ease = ease;
		return this;
	}

	public LTDescr setDelay (float delay)
	{
		this.delay = delay;
		return this;
	}

	/// <summary>
	/// Moves on by that many seconds; true once the tween is done.
	/// </summary>
	internal bool Step (float seconds)
	{
		elapsed += seconds;
		if (elapsed < delay) {
			return false;
		}
		if (!started) {
			started = true;
			from = target.transform.localPosition.y;
		}
		float t = time > 0f ? Math.Min((elapsed - delay) / time, 1f) : 1f;
		if (ease == LeanTweenType.easeInSine) {
			t = 1f - (float)Math.Cos(t * Math.PI / 2);
		}
		target.transform.localPosition.y = from + (to - from) * t;
		return t >= 1f;
	}
}

public class LeanTween : MonoBehaviour
{
	static LeanTween runner;
	static List<LTDescr> tweens = new List<LTDescr>();

	public static LTDescr moveLocalY (GameObject gameObject, float to, float time)
	{
		if (runner == null || runner.gameObject.destroyed) {
			GameObject go = new GameObject("~LeanTween");
			DontDestroyOnLoad(go);
			runner = go.AddComponent<LeanTween>();
			tweens.Clear();
		}
		LTDescr tween = new LTDescr { target = gameObject, to = to, time = time };
		tweens.Add(tween);
		return tween;
	}

	void Update ()
	{
		tweens.RemoveAll(tween => tween.target.destroyed || tween.Step(Time.deltaTime));
	}
}
