// The console host: does the Unity player's part for the scripts in src. It loads "menu", then
// reads one command a line and turns it into touches, keys and frames at 60 a second.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

public static class Host
{
	const float FrameSeconds = 1f / 60f;
	/// <summary>
	/// The object that the finger went down on: NGUI sends it the release, collider or not.
	/// </summary>
	static GameObject pressed;

	static int Main (string[] args)
	{
		SystemLanguage language = SystemLanguage.English;
		int at = Array.IndexOf(args, "--language");
		if (at >= 0 && (at + 1 == args.Length || !Enum.TryParse(args[at + 1], true, out language))) {
			Console.Error.WriteLine("usage: --language NAME, one of " + string.Join(", ", Enum.GetNames(typeof(SystemLanguage))));
			return 2;
		}
		Boot(language);
		Run(Console.In);
		return 0;
	}

	/// <summary>
	/// A fresh player on a device of that language.
	/// </summary>
	public static void Boot (SystemLanguage language)
	{
		Player.Reset();
		pressed = null;
		Application.systemLanguage = language;
		Player.buildScene = Scenes.Build;
	}

	/// <summary>
	/// Loads "menu" and runs the commands until Application.Quit or the end of the input.
	/// </summary>
	public static void Run (TextReader input)
	{
		Application.LoadLevel("menu");
		Player.Frame(0f);
		string line;
		while (!Player.quit) {
			if ((line = input.ReadLine()) == null) {
				Console.WriteLine("end of input: the game ends");
				return;
			}
			Execute(line);
		}
	}

	public static void Execute (string line)
	{
		line = line.Trim();
		if (line == "" || line.StartsWith("#")) {
			return;
		}
		string[] words = line.Split(new[] { ' ' }, 2);
		string rest = words.Length > 1 ? words[1].Trim() : "";
		float seconds;
		switch (words[0]) {
		case "press":
			FingerDetector target = (FingerDetector)UnityEngine.Object.FindObjectOfType(typeof(FingerDetector));
			if (target == null) {
				Console.WriteLine("no target in this scene");
			}
			else if (Touch(target.gameObject, "OnPress", true)) {
				pressed = target.gameObject;
			}
			break;
		case "release":
			GameObject lifted = pressed;
			pressed = null;
			if (lifted == null) {
				Console.WriteLine("the finger is not down on the target");
			}
			else {
				Player.Frame(FrameSeconds, KeyCode.None, () => lifted.SendMessage("OnPress", false));
			}
			break;
		case "click":
			GameObject button = GameObject.Find(rest);
			if (button == null) {
				Console.WriteLine("no button " + rest + " in view");
			}
			else {
				Touch(button, "OnClick", null);
			}
			break;
		case "escape":
			Player.Frame(FrameSeconds, KeyCode.Escape);
			break;
		case "enable":
			GameObject inactive = Player.FindAny(rest);
			if (inactive == null || inactive.activeSelf) {
				Console.WriteLine("no inactive object " + rest);
			}
			else {
				inactive.SetActive(true);
			}
			break;
		case "wait":
			if (!float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) {
				Console.WriteLine("wait takes seconds, such as 1.5");
				break;
			}
			for (int frames = (int)Math.Round(seconds / FrameSeconds); frames > 0 && !Player.quit; frames--) {
				Player.Frame(FrameSeconds);
			}
			break;
		case "until":
			string[] labelAndText = rest.Split(new[] { ' ' }, 2);
			string text = labelAndText.Length > 1 ? labelAndText[1] : "";
			for (int frames = 0; LabelText(labelAndText[0]) != text; frames++) {
				if (frames == 30 * 60 || Player.quit) {
					Console.WriteLine(labelAndText[0] + " never showed " + text + " in 30 s");
					break;
				}
				Player.Frame(FrameSeconds);
			}
			break;
		case "show":
			Show();
			break;
		default:
			Console.WriteLine("unknown command " + words[0] + ": press, release, click NAME, escape, enable NAME, wait SECONDS, until LABEL TEXT, show");
			break;
		}
	}

	/// <summary>
	/// A touch reaches an object only while its collider is on, as NGUI delivers it, in the frame
	/// that it comes in.
	/// </summary>
	static bool Touch (GameObject touched, string message, object value)
	{
		Collider collider = touched.GetComponent<Collider>();
		if (collider == null || !collider.enabled) {
			Console.WriteLine(touched.name + " takes no touch now");
			return false;
		}
		Player.Frame(FrameSeconds, KeyCode.None, () => touched.SendMessage(message, value));
		return true;
	}

	static string LabelText (string name)
	{
		GameObject go = GameObject.Find(name);
		UILabel label = go != null ? go.GetComponent<UILabel>() : null;
		return label != null ? label.text : null;
	}

	static void Show ()
	{
		Console.WriteLine("scene: " + Application.loadedLevelName);
		foreach (UILabel label in UnityEngine.Object.FindObjectsOfType(typeof(UILabel))) {
			Console.WriteLine(label.name + ": " + label.text.Replace("\n", "\\n"));
		}
		string inView = "";
		foreach (string panel in new[] { "YouLose", "YouMiss", "Pause" }) {
			GameObject go = GameObject.Find(panel);
			if (go != null && go.transform.localPosition.y <= 100f) {
				inView += " " + panel;
			}
		}
		Console.WriteLine("in view:" + (inView == "" ? " none" : inView));
	}
}
