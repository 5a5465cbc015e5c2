// Stand-in for the Unity 4 player loop, driven here by the console host: scene loads, the
// scripts' messages, coroutines and animations, all on scaled time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Player
	{
		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public int frame;
			public double time;
		}

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<MonoBehaviour> fresh = new List<MonoBehaviour>();
		static List<Routine> routines = new List<Routine>();
		internal static string pendingLevel;
		internal static KeyCode keyDown;
		static double clock;
		static int frame;

		/// <summary>
		/// Set by Application.Quit.
		/// </summary>
		public static bool quit;
		/// <summary>
		/// Builds the objects of the named scene; the host hands it in.
		/// </summary>
		public static Action<string> buildScene;

		/// <summary>
		/// A fresh start of the player: no objects, no settings, normal time.
		/// </summary>
		public static void Reset ()
		{
			foreach (GameObject go in objects.ToArray()) {
				Object.Destroy(go);
			}
			fresh.Clear();
			routines.Clear();
			PlayerPrefs.ints.Clear();
			pendingLevel = null;
			keyDown = KeyCode.None;
			quit = false;
			Time.timeScale = 1f;
			AudioListener.pause = false;
			Application.loadedLevelName = null;
		}

		/// <summary>
		/// Any object of that name, active or not.
		/// </summary>
		public static GameObject FindAny (string name)
		{
			return objects.Find(go => go.name == name);
		}

		/// <summary>
		/// Runs one frame of that many real seconds, with key held down in it: FixedUpdate, the
		/// touch (as NGUI delivers it in its Update), Update, coroutines, animations, then the
		/// scene load that was asked for.
		/// </summary>
		public static void Frame (float seconds, KeyCode key = KeyCode.None, Action touch = null)
		{
			keyDown = key;
			Time.deltaTime = seconds * Time.timeScale;
			clock += Time.deltaTime;
			frame++;
			StartNew();
			SendToAll("FixedUpdate");
			if (touch != null) {
				touch();
			}
			SendToAll("Update");
			foreach (Routine routine in routines.ToArray()) {
				if (routine.owner.gameObject.destroyed) {
					routines.Remove(routine);
				}
				else if (frame >= routine.frame && clock >= routine.time) {
					Step(routine);
				}
			}
			foreach (Animation animation in Object.FindObjectsOfType(typeof(Animation))) {
				animation.Advance(Time.deltaTime);
			}
			keyDown = KeyCode.None;
			if (pendingLevel != null) {
				Load();
			}
		}

		static void Load ()
		{
			string name = pendingLevel;
			pendingLevel = null;
			foreach (GameObject go in objects.ToArray()) {
				if (!go.kept) {
					Object.Destroy(go);
				}
			}
			Application.loadedLevelName = name;
			buildScene(name);
			StartNew();
		}

		/// <summary>
		/// Awake, then Start, on the scripts of active objects that have not started yet.
		/// </summary>
		internal static void StartNew ()
		{
			List<MonoBehaviour> waking = fresh.FindAll(b => b.gameObject.activeSelf && !b.gameObject.destroyed);
			fresh.RemoveAll(waking.Contains);
			foreach (MonoBehaviour b in waking) {
				Call(b, "Awake", null);
			}
			foreach (MonoBehaviour b in waking) {
				if (!b.gameObject.destroyed) {
					Call(b, "Start", null);
					b.started = true;
				}
			}
		}

		static void SendToAll (string methodName)
		{
			foreach (MonoBehaviour b in Object.FindObjectsOfType(typeof(MonoBehaviour))) {
				if (b.started && b.enabled && !b.gameObject.destroyed) {
					Call(b, methodName, null);
				}
			}
		}

		/// <summary>
		/// Calls a script's method by name, private or not, as Unity's messages do; an exception
		/// is printed and play goes on.
		/// </summary>
		internal static void Call (MonoBehaviour b, string methodName, object value)
		{
			MethodInfo method = b.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null) {
				return;
			}
			try {
				method.Invoke(b, method.GetParameters().Length == 0 ? null : new object[] { value });
			}
			catch (TargetInvocationException e) {
				Console.WriteLine("Exception in " + b.GetType().Name + "." + methodName + ": " + e.InnerException);
			}
		}

		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator steps)
		{
			Routine routine = new Routine { owner = owner, steps = steps };
			routines.Add(routine);
			Step(routine);
		}

		/// <summary>
		/// Runs a coroutine up to its next yield: null waits a frame, WaitForSeconds that much
		/// scaled time.
		/// </summary>
		static void Step (Routine routine)
		{
			bool more;
			try {
				more = routine.steps.MoveNext();
			}
			catch (Exception e) {
				Console.WriteLine("Exception in a coroutine of " + routine.owner.GetType().Name + ": " + e);
				more = false;
			}
			if (!more) {
				routines.Remove(routine);
				return;
			}
			WaitForSeconds wait = routine.steps.Current as WaitForSeconds;
			routine.frame = frame + 1;
			routine.time = wait != null ? clock + wait.seconds : 0;
		}
	}
}
