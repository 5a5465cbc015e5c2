/*
 * Plays whole games through the console host in one process: each game restores the scripts'
 * static fields, boots a player in a chosen language and music setting, feeds commands as text,
 * then reads labels, panel positions, saved settings and the captured console output. Play starts
 * a new game from the menu, and Then goes on in the game already loaded.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The player is one per process, as on a phone, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test plays the game through the host, typing what a player would, then reads the scene.
/// </summary>
public class GameTests : IDisposable
{
	/// <summary>
	/// The scripts' static fields as a fresh launch has them; every game starts from these.
	/// </summary>
	static readonly (FieldInfo field, object value)[] launch = typeof(Words).Assembly.GetTypes()
		.SelectMany(type => type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(field => !field.IsLiteral && !field.IsInitOnly)
		.Select(field => (field, field.GetValue(null))).ToArray();

	/// <summary>
	/// A round won with a human's reaction: the finger lifts 0.2 s after the signal.
	/// </summary>
	const string WinBomb = "press\nuntil Result BOOM\nwait 0.2\nrelease\nwait 1";

	/// <summary>
	/// Each test instance collects its own output, since xUnit builds a new instance for every
	/// test.
	/// </summary>
	readonly StringWriter output = new StringWriter();
	readonly TextWriter console = Console.Out;

	public GameTests ()
	{
		Console.SetOut(output);
	}

	public void Dispose ()
	{
		Console.SetOut(console);
	}

	static void Play (string commands, SystemLanguage language = SystemLanguage.English, int music = 0)
	{
		// Lists come back as the same objects as at launch, so it is the reset in Boot that
		// empties the player's lists and settings.
		foreach ((FieldInfo field, object value) in launch) {
			field.SetValue(null, value);
		}
		Host.Boot(language);
		// Written after Boot, whose reset clears every saved setting; 1 turns music off.
		PlayerPrefs.SetInt("music", music);
		Host.Run(new StringReader(commands));
	}

	static void Then (string commands)
	{
		// Unlike Run, this reads every line, even after a quit.
		foreach (string line in commands.Split('\n')) {
			Host.Execute(line);
		}
	}

	static string Label (string name)
	{
		return GameObject.Find(name).GetComponent<UILabel>().text;
	}

	static int Score ()
	{
		// Strips the localised prefix Words.score; int.Parse also takes leading spaces.
		return int.Parse(Label("ScoreLabel").Substring(Words.score.Length));
	}

	static bool InView (string panel)
	{
		// The same threshold that the host's show uses; the scenes build the panels at y 700 and
		// above.
		return GameObject.Find(panel).transform.localPosition.y <= 100f;
	}

	static void AssertPaused (bool paused)
	{
		Assert.Equal(paused ? 0f : 1f, Time.timeScale);
		Assert.Equal(paused, InView("Pause"));
	}

	[Fact]
	public void BombRoundWonScoresAndSavesTheBestAndTheNextRoundAdds ()
	{
		Play("click Bomb\n" + WinBomb);
		int first = Score();
		Assert.InRange(first, 177, 205);
		Assert.Equal("Best: " + first, Label("ScoreBestLabel"));
		Assert.Equal(first, PlayerPrefs.GetInt("bestbomb"));
		Assert.False(InView("YouLose"));

		// Waits for the next round's Get Ready on the counter and a second more, then wins again;
		// the score adds to the first.
		Then("until Counter Get Ready!\nwait 1\n" + WinBomb);
		Assert.InRange(Score() - first, 177, 205);
	}

	[Fact]
	public void HoldingOnTooLongLosesAndLiftingInTheCountdownMisses ()
	{
		// Holding the finger a second past the signal loses the round and scores nothing.
		Play("click Bomb\npress\nuntil Result BOOM\nwait 1");
		Assert.True(InView("YouLose"));
		Assert.Contains("one-shot explosion", output.ToString());
		Assert.Equal(0, Score());

		Play("click Bomb\npress\nuntil Counter 2\nrelease");
		Assert.True(InView("YouMiss"));
		Assert.False(InView("YouLose"));
		Assert.Equal("-----", Label("Result"));
	}

	[Theory]
	[InlineData("Voltage", "bestvoltage")]
	[InlineData("Train", "besttrain")]
	public void VoltageAndTrainRoundsWon (string mode, string best)
	{
		Play("click " + mode + "\npress\nuntil Result 800 V\nwait 0.1\nrelease\nwait 1.5");
		Assert.InRange(Score(), 147, 175);
		Assert.Equal(Score(), PlayerPrefs.GetInt(best));
		Assert.False(InView("YouLose"));
	}

	[Fact]
	public void GuillotineRoundWonDropsTheBladeAndRaisesItAgain ()
	{
		Play("click Guillotine\npress\nuntil Result 800 V\nwait 0.1\nrelease\nwait 0.6");
		// 0.6 s after the release the blade stands at its lowest, and 2 s later it is back at the
		// 175 that the scene was built with.
		Assert.Equal(-185f, GameObject.Find("Blade").transform.localPosition.y);
		Assert.InRange(Score(), 147, 175);

		Then("wait 2");
		Assert.Equal(175f, GameObject.Find("Blade").transform.localPosition.y);
		Assert.False(InView("YouLose"));
	}

	[Fact]
	public void PauseButtonAndEscapePauseAndResumeAndEscapeLeavesTheLosePanel ()
	{
		Play("click Bomb\nclick PauseBut");
		AssertPaused(true);
		Then("click No");
		AssertPaused(false);

		Then("escape");
		AssertPaused(true);
		Then("escape");
		AssertPaused(false);

		// A lost round followed by escape leaves for the menu rather than pausing.
		Then("press\nuntil Result BOOM\nwait 1\nrelease\nescape");
		Assert.Equal("menu", Application.loadedLevelName);

		// The finger goes down and up while the game is paused, and the last escape leaves for the
		// menu; time and audio must not stay paused.
		Play("click Bomb\nescape\npress\nrelease\nescape");
		Assert.Equal("menu", Application.loadedLevelName);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(AudioListener.pause);
	}

	[Fact]
	public void YesAndMenuLeaveToTheMenuAndReplayStartsAgainKeepingTheBest ()
	{
		Play("click Bomb\nclick PauseBut\nclick Yes");
		Assert.Equal("menu", Application.loadedLevelName);
		Assert.Equal(1f, Time.timeScale);
		// Only the lines naming a music clip, in printed order: each track stops before the next
		// scene's starts.
		string[] music = output.ToString().Split('\n').Where(line => line.Contains("music_")).ToArray();
		Assert.Equal(new[] { "audio: play music_menu", "audio: stop music_menu", "audio: play music_bomb", "audio: stop music_bomb", "audio: play music_menu" }, music);

		Play("click Voltage\npress\nuntil Result 800 V\nwait 1\nrelease\nclick Menu");
		Assert.Equal("menu", Application.loadedLevelName);
		Assert.Contains("audio: stop music_voltage", output.ToString());

		// A won train round sets a best that Replay keeps while the score starts again from 0.
		Play("click Train\npress\nuntil Result 800 V\nwait 0.1\nrelease\nwait 1.5");
		int best = Score();
		Then("click Replay");
		Assert.Equal("game_train", Application.loadedLevelName);
		Assert.Equal("Score: 0", Label("ScoreLabel"));
		Assert.Equal("Best: " + best, Label("ScoreBestLabel"));
	}

	[Fact]
	public void MenuLabelsFollowTheDeviceLanguageAndRussianTakesItsFont ()
	{
		string[] labels = { "BombLabel", "VoltageLabel", "TrainLabel", "GuillotineLabel", "BackLabel", "ModeLabel" };
		Play("");
		Assert.Equal(new[] { "Bomb", "Circuit", "Train", "Guillotine", "Back", "Select Mode" }, labels.Select(Label));

		Play("", SystemLanguage.German);
		Assert.Equal(new[] { "Bombe", "Circuit", "Zug", "Guillotine", "Zurück", "Auswahlmodus" }, labels.Select(Label));
		Assert.NotEqual(GameObject.Find("SSSSS").GetComponent<UILabel>().trueTypeFont, GameObject.Find("BombLabel").GetComponent<UILabel>().trueTypeFont);

		Play("", SystemLanguage.Japanese);
		Assert.Equal("戻る", Label("BackLabel"));

		Play("", SystemLanguage.Russian);
		Assert.Equal("Бомба", Label("BombLabel"));
		Font cyrillic = GameObject.Find("SSSSS").GetComponent<UILabel>().trueTypeFont;
		// In Russian every menu label takes the very Font object of SSSSS.
		Assert.All(labels, label => Assert.Same(cyrillic, GameObject.Find(label).GetComponent<UILabel>().trueTypeFont));
	}

	[Fact]
	public void InJapaneseAWonRoundKeepsTheSignalText ()
	{
		Play("click Bomb\n" + WinBomb, SystemLanguage.Japanese);
		Assert.Equal("BOOM", Label("Result"));
		Assert.InRange(Score(), 177, 205);
	}

	[Fact]
	public void WithMusicOffNothingPlays ()
	{
		Play("click Bomb\n" + WinBomb + "\nclick PauseBut\nclick Yes\nclick Train", SystemLanguage.English, 1);
		Assert.Equal("game_train", Application.loadedLevelName);
		Assert.DoesNotContain("audio: play", output.ToString());
		Assert.DoesNotContain("one-shot", output.ToString());
	}

	[Fact]
	public void EnablingExitInTheMenuQuits ()
	{
		// Enabling Exit runs its scripts' Awake and Start at once, and Run checks for a quit
		// before it reads the next line, so show never prints.
		Play("enable Exit\nshow");
		Assert.Contains("Application.Quit", output.ToString());
		Assert.DoesNotContain("scene:", output.ToString());
	}
}
