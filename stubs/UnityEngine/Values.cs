// Stand-in for the Unity 4 engine (UnityEngine): value types and the static services that src
// calls (time, audio pause, application, settings, input, random numbers).
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color red { get { return new Color(1f, 0f, 0f, 1f); } }

		public static bool operator == (Color x, Color y)
		{
			return x.r == y.r && x.g == y.g && x.b == y.b && x.a == y.a;
		}

		public static bool operator != (Color x, Color y)
		{
			return !(x == y);
		}

		public override bool Equals (object other)
		{
			return other is Color && this == (Color)other;
		}

		public override int GetHashCode ()
		{
			return r.GetHashCode() ^ g.GetHashCode() ^ b.GetHashCode() ^ a.GetHashCode();
		}
	}

	public enum SystemLanguage
	{
		Chinese, English, French, German, Italian, Japanese, Korean, Polish, Portuguese, Russian, Spanish,
	}

	public enum KeyCode
	{
		None, Escape,
	}

	/// <summary>
	/// Resumes a coroutine after that many seconds of scaled time.
	/// </summary>
	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Time
	{
		public static float timeScale = 1f;
		/// <summary>
		/// The scaled seconds of the current frame.
		/// </summary>
		public static float deltaTime;
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		/// <summary>
		/// The device's language; the host sets it at start.
		/// </summary>
		public static SystemLanguage systemLanguage = SystemLanguage.English;

		/// <summary>
		/// Takes effect at the end of the current frame.
		/// </summary>
		public static void LoadLevel (string name)
		{
			Player.pendingLevel = name;
		}

		public static void Quit ()
		{
			System.Console.WriteLine("Application.Quit: the game ends");
			Player.quit = true;
		}
	}

	/// <summary>
	/// Saved settings, kept in memory for the run.
	/// </summary>
	public static class PlayerPrefs
	{
		internal static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt (string key)
		{
			int value;
			return ints.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt (string key, int value)
		{
			ints[key] = value;
		}
	}

	public static class Input
	{
		public static bool GetKeyDown (KeyCode key)
		{
			return key == Player.keyDown;
		}
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		/// <summary>
		/// From min up to max, max excluded.
		/// </summary>
		public static int Range (int min, int max)
		{
			return random.Next(min, max);
		}

		public static float Range (float min, float max)
		{
			return min + (float)random.NextDouble() * (max - min);
		}
	}
}
