// Stand-in for the Unity 4 engine (UnityEngine): animation clips that only keep time and call
// their events, and audio that prints each sound instead of playing it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Calls the method functionName on the object's scripts when its clip reaches time.
	/// </summary>
	public class AnimationEvent
	{
		public string functionName;
		public float time;
	}

	public class AnimationState
	{
		public float time;
		internal float length;
		internal AnimationEvent[] events;
	}

	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		AnimationState playing;
		int nextEvent;

		/// <summary>
		/// Gives the object a clip of that length, with its events sorted by time.
		/// </summary>
		public void AddClip (string name, float length, params AnimationEvent[] events)
		{
			Array.Sort(events, (x, y) => x.time.CompareTo(y.time));
			states[name] = new AnimationState { length = length, events = events };
		}

		public AnimationState this [string name] {
			get { return states[name]; }
		}

		public bool isPlaying { get { return playing != null; } }

		/// <summary>
		/// Plays the clip from its state's time, stopping any other clip; one that plays already
		/// goes on.
		/// </summary>
		public void Play (string name)
		{
			AnimationState state = states[name];
			if (state == playing) {
				return;
			}
			Stop();
			playing = state;
			nextEvent = Array.FindIndex(state.events, e => e.time >= state.time);
			if (nextEvent < 0) {
				nextEvent = state.events.Length;
			}
		}

		/// <summary>
		/// Stops the clip and rewinds it.
		/// </summary>
		public void Stop ()
		{
			if (playing != null) {
				playing.time = 0f;
				playing = null;
			}
		}

		internal void Advance (float seconds)
		{
			AnimationState state = playing;
			if (state == null) {
				return;
			}
			state.time += seconds;
			while (nextEvent < state.events.Length && state.events[nextEvent].time <= state.time) {
				gameObject.SendMessage(state.events[nextEvent++].functionName);
				if (playing != state) {
					return;
				}
			}
			if (state.time >= state.length) {
				Stop();
			}
		}
	}

	public class AudioClip : Object
	{
		public AudioClip (string name)
		{
			this.name = name;
		}
	}

	public class Font : Object
	{
		public Font (string name)
		{
			this.name = name;
		}
	}

	/// <summary>
	/// Prints one line for each sound it starts and each Play and Stop, naming the clip.
	/// </summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;

		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
			Say("play", clip);
		}

		public void Stop ()
		{
			isPlaying = false;
			Say("stop", clip);
		}

		public void PlayOneShot (AudioClip clip)
		{
			Say("one-shot", clip);
		}

		void Say (string what, AudioClip clip)
		{
			Console.WriteLine("audio: " + what + " " + (clip != null ? clip.name : "(" + name + ")"));
		}
	}
}
