// The scenes' data, in place of the Unity scene files: for each scene name, the objects that the
// scripts look up, with the components that they expect. No art: sprites and textures stay blank.
using System;
using System.Reflection;
using UnityEngine;

static class Scenes
{
	/// <summary>
	/// The player calls this after it destroys every object not kept across loads; scripts on
	/// active objects get Awake and Start once it returns.
	/// </summary>
	public static void Build (string scene)
	{
		// Added first so that Words gets Awake before the scene's other scripts, which wake in the
		// order they were added.
		Add("Words", typeof(Words));
		if (scene == "menu") {
			Menu();
			return;
		}
		GameObject sound = Add("SoundBomb", typeof(AudioSource), typeof(SoundBomb));
		// Each public AudioClip field of SoundBomb gets a clip named after the field, so the audio
		// lines print that name, which the tests look for.
		foreach (FieldInfo field in typeof(SoundBomb).GetFields()) {
			if (field.FieldType == typeof(AudioClip)) {
				field.SetValue(sound.GetComponent<SoundBomb>(), new AudioClip(field.Name));
			}
		}
		Add("PauseBut", typeof(UISprite), typeof(BoxCollider), typeof(ButtonClick));
		Add("Description");
		GameObject counter = Add("Counter", typeof(UILabel), typeof(CountScript), typeof(Animation));
		// Each event calls its method by name on the Counter's scripts once the clip reaches its
		// time; an event at 0 fires in the first frame that the clip advances.
		counter.animation.AddClip("GetReady", 1.5f, At(0f, "getready"), At(1f, "targetShow"));
		counter.animation.AddClip("CounterAni", 3.5f, At(0f, "three"), At(1f, "two"), At(2f, "one"), At(3f, "go"), At(3.5f, "startCounter"));
		Add("Target", typeof(UISprite), typeof(Animation)).animation.AddClip("TargetMove", 2f);
		// The panels start above y 100, which the host and the tests count as out of view, until
		// the scripts move them.
		Add("YouLose").transform.localPosition = new Vector3(0f, 1000f, 0f);
		Add("YouMiss").transform.localPosition = new Vector3(0f, 1300f, 0f);
		Add("Pause").transform.localPosition = new Vector3(0f, 700f, 0f);
		Add("Diode", typeof(UISprite));
		foreach (string label in "Result GameMissDescrLabel GameMissLabel GameOverLabel MenuLabel NoLabel PauseLabel ReplayLabel ReplayMissLabel ScoreLoseLabel ScoreLabel ScoreMissLabel ScoreBestLabel YesLabel DescrLabel".Split(' ')) {
			Add(label, typeof(UILabel));
		}
		// A button needs an enabled collider, or the host's click refuses it.
		foreach (string button in "Menu Replay ReplayMiss Yes No".Split(' ')) {
			Add(button, typeof(BoxCollider), typeof(ButtonClick));
		}
		Add("Flash", typeof(UISprite));
		Add("CameraMain");
		// Each game scene adds exactly one FingerDetector, the object that the host's press
		// command finds and holds.
		switch (scene) {
		case "game_bomb":
			Music(typeof(MusicBomb), "music_bomb");
			Animation beetle = Add("Beetle", typeof(UISprite), typeof(Animation)).animation;
			for (int i = 1; i < 6; i++) {
				beetle.AddClip("Beetle" + i, 1f);
			}
			Add("Explosion", typeof(UISprite));
			Add("Trace", typeof(UITexture));
			Add("Bomb", typeof(UITexture), typeof(SphereCollider), typeof(FingerDetector));
			break;
		case "game_voltage":
			Music(typeof(MusicVoltage), "music_voltage");
			Add("Blood", typeof(UITexture));
			Add("Shadow", typeof(UISprite));
			Add("ElectricShock", typeof(UISprite));
			Add("BSwitcher", typeof(Animation)).animation.AddClip("SwitchOnOff", 0.5f);
			Add("Wire", typeof(UITexture), typeof(BoxCollider), typeof(FingerDetector));
			break;
		case "game_train":
			Music(typeof(MusicTrain), "music_train");
			Add("Blood", typeof(UITexture));
			Add("Train", typeof(Animation)).animation.AddClip("TrainGo", 2f);
			Add("Rails", typeof(UITexture), typeof(BoxCollider), typeof(FingerDetector));
			break;
		case "game_guillotine":
			Music(typeof(MusicGuillotine), "music_guillotine");
			Add("Traktor", typeof(Animation)).animation.AddClip("TraktorMove", 40f);
			// The guillotine test expects the blade back at this height after a round.
			Add("Blade").transform.localPosition = new Vector3(0f, 175f, 0f);
			Add("Wire", typeof(UITexture), typeof(BoxCollider), typeof(FingerDetector));
			break;
		}
	}

	static void Menu ()
	{
		Music(typeof(MusicMenu), "music_menu");
		Add("MenuScript", typeof(MenuScript));
		Font font = new Font("menu_font");
		// All six labels share one Font object, which the Russian test compares by reference
		// against the SSSSS label's font.
		foreach (string label in "BombLabel VoltageLabel TrainLabel GuillotineLabel BackLabel ModeLabel".Split(' ')) {
			Add(label, typeof(UILabel)).GetComponent<UILabel>().trueTypeFont = font;
		}
		// The label whose font Words.SetLocal gives the menu's labels in Russian.
		Add("SSSSS", typeof(UILabel)).GetComponent<UILabel>().trueTypeFont = new Font("cyrillic_font");
		foreach (string button in "Bomb Voltage Train Guillotine".Split(' ')) {
			Add(button, typeof(BoxCollider), typeof(ButtonClick));
		}
		// Enabled by the menu's exit button.
		Add("Exit", typeof(MenuExit)).SetActive(false);
	}

	/// <summary>
	/// Objects register with the player in creation order, which Find and FindObjectsOfType follow;
	/// scripts are queued for Awake and Start.
	/// </summary>
	static GameObject Add (string name, params Type[] components)
	{
		GameObject go = new GameObject(name);
		foreach (Type component in components) {
			go.AddComponent(component);
		}
		return go;
	}

	static void Music (Type script, string clip)
	{
		// The object takes the script's type name, and the clip name shows in each audio line, as
		// in play music_bomb.
		Add(script.Name, typeof(AudioSource), script).GetComponent<AudioSource>().clip = new AudioClip(clip);
	}

	static AnimationEvent At (float time, string functionName)
	{
		return new AnimationEvent { time = time, functionName = functionName };
	}
}
