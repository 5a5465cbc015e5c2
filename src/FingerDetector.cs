/*
 * Runs a hold-and-release reaction round in four scene variants, chosen by the loaded scene name.
 * The player holds a finger on the target, a random delay passes, a signal fires, and the finger
 * must be lifted within a short window after it. Start finds the scene objects and fills the
 * labels. OnPress starts the countdown animation or handles a release, and Counter starts the
 * scene's timer coroutine, which reads the static isPressed flag at set points to decide the
 * outcome. Lifting before the signal is a miss, lifting inside the window scores, and still
 * holding afterwards plays the loss sequence. Update handles Escape for pause and exit.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class FingerDetector : MonoBehaviour {
	
	/// <summary>
	/// Static, and set to the newest instance in Start, so other code can reach the component
	/// without a scene search.
	/// </summary>
	public static FingerDetector instance;
	
	/// <summary>
	/// Most of these are looked up only by the Start method of the scene that uses them, so in
	/// other scenes they stay null.
	/// </summary>
	UITexture bomb, wire, trace, blood, rails;
	UISprite diode, shadow, explosion, eshock, target, beetle;
	UISprite pauseBut;
	UILabel result;
	GameObject youlose;
	GameObject youmiss;
	GameObject counter;
	GameObject description;
	GameObject traktor;
	GameObject blade;
	
	/// <summary>
	/// Copied from OnPress on every press and release. The timer coroutines poll it to choose
	/// between miss, win and loss, and Update ignores Escape while it is true.
	/// </summary>
	public static bool isPressed;
	/// <summary>
	/// Static, so it keeps its value across scene loads. Only exitGame clears it, so Start puts the
	/// description panel at y 115 just once until the menu is reached again.
	/// </summary>
	public static bool loaded;
	/// <summary>
	/// Set true on a miss, which stops digitGeneratorBomb. A win, electricityGenerator and exitGame
	/// set it back to false.
	/// </summary>
	public static bool cancel;
	/// <summary>
	/// Static running total for the current scene. It is reset to zero in Start and raised on each
	/// win.
	/// </summary>
	static int score;
	public static bool paused;
	/// <summary>
	/// False when the system language is Chinese, Korean or Japanese. The win path then leaves the
	/// signal text showing instead of an English praise word.
	/// </summary>
	public static bool cool_words = true;
	
	void Start () {
		pauseBut = GameObject.Find("PauseBut").GetComponent<UISprite>();
		description = GameObject.Find("Description");
		// Cleared here because a static value can still be true from the previous round or scene.
		cancel = false;
		if (loaded == false){
			loaded =  true;
			description.transform.localPosition = new Vector3(0f, 115f, 0f);
		}
		// Reset so the score labels filled in the loadLabels methods match their hard-coded "0".
		score = 0;
		instance = this;
		counter = GameObject.Find("Counter");
		target = GameObject.Find("Target").GetComponent<UISprite>();
		youlose = GameObject.Find("YouLose");
		// Both result panels are parked far above the view. Update treats a y above 100 as hidden.
		youlose.transform.localPosition = new Vector3(0f, 1000f, 0f);
		youmiss = GameObject.Find("YouMiss");
		youmiss.transform.localPosition = new Vector3(0f, 1300f, 0f);
		counter.animation.Play("GetReady");
		diode = GameObject.Find("Diode").GetComponent<UISprite>();

		// Any other scene name gets only the shared setup above.
		switch(Application.loadedLevelName){	
		case "game_bomb":
			StartBomb();
			break;
		case "game_voltage":
			StartVoltage();
			break;
		case "game_train":
			StartTrain();
			break;
		case "game_guillotine":
			StartGuillotine();
			break;
		}
	}
	
	void StartBomb(){
		beetle = GameObject.Find("Beetle").GetComponent<UISprite>();
		explosion = GameObject.Find("Explosion").GetComponent<UISprite>();
		bomb = GameObject.Find("Bomb").GetComponent<UITexture>();
		trace = GameObject.Find("Trace").GetComponent<UITexture>();
		// Grey marks the idle state. Counter turns the diode green for the countdown and the
		// timers turn it red at the signal.
		diode.color = new Color(199f/255f, 199f/255f, 199f/255f, 1);
		result = GameObject.Find("Result").GetComponent<UILabel>();
		cool_words = Application.systemLanguage != SystemLanguage.Chinese && Application.systemLanguage != SystemLanguage.Korean && Application.systemLanguage != SystemLanguage.Japanese;
		loadLabelsBomb();
	}
	
	void StartVoltage(){
		blood = GameObject.Find("Blood").GetComponent<UITexture>();
		shadow = GameObject.Find("Shadow").GetComponent<UISprite>();
		eshock = GameObject.Find("ElectricShock").GetComponent<UISprite>();
		wire = GameObject.Find("Wire").GetComponent<UITexture>();
		result = GameObject.Find("Result").GetComponent<UILabel>();
		cool_words = Application.systemLanguage != SystemLanguage.Chinese && Application.systemLanguage != SystemLanguage.Korean && Application.systemLanguage != SystemLanguage.Japanese;
		loadLabelsVoltage();
	}
	
	void StartTrain(){
		blood = GameObject.Find("Blood").GetComponent<UITexture>();
		result = GameObject.Find("Result").GetComponent<UILabel>();
		rails =  GameObject.Find("Rails").GetComponent<UITexture>();
		cool_words = Application.systemLanguage != SystemLanguage.Chinese && Application.systemLanguage != SystemLanguage.Korean && Application.systemLanguage != SystemLanguage.Japanese;
		loadLabelsTrain();
	}
	
	void StartGuillotine(){
		traktor = GameObject.Find("Traktor");
		// Starts the clip at a random point between 0 and 35 seconds, so it does not always begin
		// at the same frame.
		traktor.animation["TraktorMove"].time = Random.Range(0f, 35f);
		blade = GameObject.Find("Blade");
		wire = GameObject.Find("Wire").GetComponent<UITexture>();
		result = GameObject.Find("Result").GetComponent<UILabel>();
		cool_words = Application.systemLanguage != SystemLanguage.Chinese && Application.systemLanguage != SystemLanguage.Korean && Application.systemLanguage != SystemLanguage.Japanese;
		loadLabelsGuillotine();
	}
	
	void loadLabelsBomb(){
		GameObject.Find("Result").GetComponent<UILabel>().text = Words.ready;
		GameObject.Find("GameMissDescrLabel").GetComponent<UILabel>().text = Words.youmiss;
		GameObject.Find("GameMissLabel").GetComponent<UILabel>().text = Words.gameover;
		GameObject.Find("GameOverLabel").GetComponent<UILabel>().text = Words.gameover;
		GameObject.Find("MenuLabel").GetComponent<UILabel>().text = Words.menu;
		GameObject.Find("NoLabel").GetComponent<UILabel>().text = Words.no;
		GameObject.Find("PauseLabel").GetComponent<UILabel>().text = Words.areyoureally;
		GameObject.Find("ReplayLabel").GetComponent<UILabel>().text = Words.replay;
		GameObject.Find("ReplayMissLabel").GetComponent<UILabel>().text = Words.replay;
		GameObject.Find("ScoreLoseLabel").GetComponent<UILabel>().text = Words.score + "0";
		GameObject.Find("ScoreLabel").GetComponent<UILabel>().text = Words.score + "0";
		GameObject.Find("ScoreMissLabel").GetComponent<UILabel>().text = Words.score + "0";
		GameObject.Find("ScoreBestLabel").GetComponent<UILabel>().text = Words.best + PlayerPrefs.GetInt("bestbomb").ToString();
		GameObject.Find("YesLabel").GetComponent<UILabel>().text = Words.yes;
		GameObject.Find("DescrLabel").GetComponent<UILabel>().text = Words.descriptionBomb;
		// Runs for the lifetime of the component, because the coroutine loops forever.
		StartCoroutine(beetleAniBomb());
	}
	
	void loadLabelsVoltage(){
		// Voltage readout before the first round. TimerVoltage writes the same text again each
		// time it starts.
		GameObject.Find("Result").GetComponent<UILabel>().text = "0 V";
		GameObject.Find("GameMissDescrLabel").GetComponent<UILabel>().text = Words.youmiss;
		GameObject.Find("GameMissLabel").GetComponent<UILabel>().text = Words.gameover;
		GameObject.Find("GameOverLabel").GetComponent<UILabel>().text = Words.gameover;
		GameObject.Find("MenuLabel").GetComponent<UILabel>().text = Words.menu;
		GameObject.Find("NoLabel").GetComponent<UILabel>().text = Words.no;
		GameObject.Find("PauseLabel").GetComponent<UILabel>().text = Words.areyoureally;
		GameObject.Find("ReplayLabel").GetComponent<UILabel>().text = Words.replay;
		GameObject.Find("ReplayMissLabel").GetComponent<UILabel>().text = Words.replay;
		GameObject.Find("ScoreLoseLabel").GetComponent<UILabel>().text = Words.score + "0";
		GameObject.Find("ScoreLabel").GetComponent<UILabel>().text = Words.score + "0";
		GameObject.Find("ScoreMissLabel").GetComponent<UILabel>().text = Words.score + "0";
		GameObject.Find("ScoreBestLabel").GetComponent<UILabel>().text = Words.best + PlayerPrefs.GetInt("bestvoltage").ToString();
		GameObject.Find("YesLabel").GetComponent<UILabel>().text = Words.yes;
		GameObject.Find("DescrLabel").GetComponent<UILabel>().text = Words.descriptionVoltage;
	}
	
	void loadLabelsTrain(){
		// Left empty until TimerTrain writes "0 V" at the start of a round.
		GameObject.Find("Result").GetComponent<UILabel>().text = "";
		GameObject.Find("GameMissDescrLabel").GetComponent<UILabel>().text = Words.youmiss;
		GameObject.Find("GameMissLabel").GetComponent<UILabel>().text = Words.gameover;
		GameObject.Find("GameOverLabel").GetComponent<UILabel>().text = Words.gameover;
		GameObject.Find("MenuLabel").GetComponent<UILabel>().text = Words.menu;
		GameObject.Find("NoLabel").GetComponent<UILabel>().text = Words.no;
		GameObject.Find("PauseLabel").GetComponent<UILabel>().text = Words.areyoureally;
		GameObject.Find("ReplayLabel").GetComponent<UILabel>().text = Words.replay;
		GameObject.Find("ReplayMissLabel").GetComponent<UILabel>().text = Words.replay;
		GameObject.Find("ScoreLoseLabel").GetComponent<UILabel>().text = Words.score + "0";
		GameObject.Find("ScoreLabel").GetComponent<UILabel>().text = Words.score + "0";
		GameObject.Find("ScoreMissLabel").GetComponent<UILabel>().text = Words.score + "0";
		GameObject.Find("ScoreBestLabel").GetComponent<UILabel>().text = Words.best + PlayerPrefs.GetInt("besttrain").ToString();
		GameObject.Find("YesLabel").GetComponent<UILabel>().text = Words.yes;
		GameObject.Find("DescrLabel").GetComponent<UILabel>().text = Words.descriptionTrain;
	}
	
	void loadLabelsGuillotine(){
		GameObject.Find("Result").GetComponent<UILabel>().text = "0 V";
		GameObject.Find("GameMissDescrLabel").GetComponent<UILabel>().text = Words.youmiss;
		GameObject.Find("GameMissLabel").GetComponent<UILabel>().text = Words.gameover;
		GameObject.Find("GameOverLabel").GetComponent<UILabel>().text = Words.gameover;
		GameObject.Find("MenuLabel").GetComponent<UILabel>().text = Words.menu;
		GameObject.Find("NoLabel").GetComponent<UILabel>().text = Words.no;
		GameObject.Find("PauseLabel").GetComponent<UILabel>().text = Words.areyoureally;
		GameObject.Find("ReplayLabel").GetComponent<UILabel>().text = Words.replay;
		GameObject.Find("ReplayMissLabel").GetComponent<UILabel>().text = Words.replay;
		GameObject.Find("ScoreLoseLabel").GetComponent<UILabel>().text = Words.score + "0";
		GameObject.Find("ScoreLabel").GetComponent<UILabel>().text = Words.score + "0";
		GameObject.Find("ScoreMissLabel").GetComponent<UILabel>().text = Words.score + "0";
		GameObject.Find("ScoreBestLabel").GetComponent<UILabel>().text = Words.best + PlayerPrefs.GetInt("bestguillotine").ToString();
		GameObject.Find("YesLabel").GetComponent<UILabel>().text = Words.yes;
		GameObject.Find("DescrLabel").GetComponent<UILabel>().text = Words.descriptionVoltage;
	}
	
	/// <summary>
	/// Every 0.1 s, starts a random beetle clip, but only if the previous clip has finished, so
	/// clips never cut each other off.
	/// </summary>
	IEnumerator beetleAniBomb() {
		float delay = 0.1f;
		int i = 1;
		while (true){
			// Integer Random.Range excludes its upper bound, so i is 1 to 5. A new value is drawn
			// each pass but used only when the beetle is idle.
			i = Random.Range(1, 6);
			yield return new WaitForSeconds(delay);
			if (beetle.animation.isPlaying == false){
				beetle.animation.Play("Beetle" + i);
				// Clips 2 and 4 use sprite beetle1, and clips 1, 3 and 5 use beetle2.
				if (i % 2 == 0){
					beetle.spriteName = "beetle1";
				}
				else {
					beetle.spriteName = "beetle2";
				}
			}
		}
	}
	
	void Update(){
		// Escape is ignored while the finger is down.
		if (Input.GetKeyDown(KeyCode.Escape) && isPressed == false){
			if (youlose.transform.localPosition.y > 100f){
				// The pause toggle needs both result panels hidden and a scene other than the
				// guillotine tutorial. Otherwise Escape leaves for the menu.
				if (youmiss.transform.localPosition.y > 100f && Application.loadedLevelName != "game_guillotine_tutorial"){
					paused = !paused;
					if (paused){
						GameObject.Find("Pause").transform.localPosition = new Vector3(0f, -107f, 0f);
						GameObject.Find("YouLose").transform.localPosition = new Vector3(0f, 1000f, 0f);
						GameObject.Find("Pause").transform.localPosition = new Vector3(0f, -107f, 0f);
						GameObject.Find("PauseBut").GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 0f);
						// A time scale of zero freezes every WaitForSeconds in the timer
						// coroutines, because they wait in scaled time. Resuming sets it back to
						// 1.
						Time.timeScale = 0f;
						AudioListener.pause = true;
					}
					else{
						GameObject.Find("Pause").transform.localPosition = new Vector3(0f, 700f, 0f);
						GameObject.Find("YouLose").transform.localPosition = new Vector3(0f, 1000f, 0f);
						GameObject.Find("Pause").transform.localPosition = new Vector3(0f, 700f, 0f);
						GameObject.Find("PauseBut").GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 1f);
						Time.timeScale = 1f;
						AudioListener.pause = false;
					}
				}
				else{
					// Reached when the miss panel is showing or in the tutorial scene.
					exitGame();
				}
			}
			else{
				// Reached when the lose panel is on screen.
				exitGame();
			}
		}
	}
	
	/// <summary>
	/// isPressed is stored before anything else, because the running timer coroutine reads it on
	/// its next tick.
	/// </summary>
	void OnPress(bool pressed){
		isPressed = pressed;
		// A press only starts the countdown while the SoundBomb audio source is silent. A press
		// during that sound falls into the else branch and is handled like a release.
		if (pressed == true && SoundBomb.instance.audio.isPlaying == false){
			counter.animation.Play("CounterAni");
			target.animation.Stop();
			target.color = new Color(1f, 1f, 1f, 0f);
			// Moves the instructions off screen once play begins.
			description.transform.localPosition = new Vector3(0f, -715f, 0f);
		}
		else{
			switch(Application.loadedLevelName){	
			case "game_bomb":
				diode.color = new Color(199f/255f, 199f/255f, 199f/255f, 1);
				break;
			}
			// Scaling the counter to zero hides it without stopping its animation. The next line
			// checks whether the animation is still running.
			counter.transform.localScale = new Vector3(0f, 0f, 1f);
			// A release while the counter animation is still playing comes before the timer has
			// begun, so it counts as a miss.
			if (counter.animation.isPlaying == true){
				result.text =  "-----";
				youmiss.transform.localPosition = new Vector3(0f, -107f, 0f);
				GameObject.Find("PauseBut").GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 0f);
				cancel = true;
				counter.animation.Stop();
			}
			switch(Application.loadedLevelName){	
			case "game_bomb":
				// At the moment of a winning or losing release, the text still reads "BOOM",
				// because the timer writes praise only after its wait. So only releases before the
				// signal play the cancel sounds.
				if (result.text != "BOOM") {
					SoundBomb.instance.playCancel();
					SoundBomb.instance.playDisappointed();
				}
				break;
			case "game_voltage":
				// The voltage, train and guillotine timers all show "800 V" as their signal text,
				// so all three cases test for it.
				if (result.text != "800 V") {
					SoundBomb.instance.playCancel();
					SoundBomb.instance.playDisappointed();
				}
				break;
			case "game_train":
				if (result.text != "800 V") {
					SoundBomb.instance.playCancel();
					SoundBomb.instance.playDisappointed();
				}
				break;
			case "game_guillotine":
				if (result.text != "800 V") {
					SoundBomb.instance.playCancel();
					SoundBomb.instance.playDisappointed();
				}
				break;
			}
		}
	}

	/// <summary>
	/// Starts the timed part of a round for the current scene. It turns the diode green, and only
	/// the bomb and voltage scenes also start a display generator.
	/// </summary>
	public void Counter(){
		switch(Application.loadedLevelName){	
		case "game_bomb":
			// Starting the generator before the diode turns green does no harm, because it runs
			// until the diode is red.
			StartCoroutine(digitGeneratorBomb());
			diode.color = new Color(0f, 1f, 0f, 1);
			StartCoroutine(TimerBomb());
			break;
		case "game_voltage":
			StartCoroutine(electricityGenerator());
			diode.color = new Color(0f, 1f, 0f, 1);
			StartCoroutine(TimerVoltage());
			break;
		case "game_train":
			diode.color = new Color(0f, 1f, 0f, 1);
			StartCoroutine(TimerTrain());
			break;
		case "game_guillotine":
			diode.color = new Color(0f, 1f, 0f, 1);
			StartCoroutine(TimerGuillotine());
			break;
		}
	}
	
	/// <summary>
	/// The countdown is cnt ticks of 0.1 s, with cnt from 1 to 79, so the signal comes 0.1 to 7.9 s
	/// after the start. For example, cnt 25 gives about 2.5 s.
	/// </summary>
	IEnumerator TimerBomb(){
		int cnt = Random.Range(1, 80);
		float delay = 0.1f;
		SoundBomb.instance.playTimer();
		for (int i = 0; i < cnt; i++){
			// Checked before each wait, so a release is noticed within one tick.
			if (isPressed == false){
				result.text =  "-----";
				youmiss.transform.localPosition = new Vector3(0f, -107f, 0f);
				delay = 0f;
				cancel = true;
				SoundBomb.instance.playCancel();
				SoundBomb.instance.playDisappointed();
				// The pause button is hidden by scaling it to zero.
				pauseBut.transform.localScale = new Vector3(0f, 0f, 0f);
				yield return null;
				break;
			}
			yield return new WaitForSeconds(delay);
		}
		// The finger was still down when the countdown ran out, so the signal fires.
		if (isPressed == true){
			result.text = "BOOM";
			SoundBomb.instance.playEnded();
			diode.color = new Color(1f, 0f, 0f, 1);
			// WaitForSeconds runs in scaled time, so a faster time scale shortens the real window.
			// At a scale of 1.2, the 0.35 s wait lasts about 0.29 s.
			Time.timeScale = Random.Range(1f, 1.2f);
			yield return new WaitForSeconds(0.35f);
			Time.timeScale = 1f;
			// Still held after the window, so this is a loss.
			if (isPressed == true){
				SoundBomb.instance.playExplosion();
				StartCoroutine(explodeBomb());
			}
			else{
				if (cool_words == true){
					// Gives 1 to 7, so every case below is reachable.
					int praise = Random.Range(1, 8);
					switch (praise){
					case 1: 
						result.text = "not bad";
						break;
					case 2: 
						result.text = "done";
						break;
					case 3: 
						result.text = "yeah";
						break;
					case 4: 
						result.text = "master";
						break;
					case 5: 
						result.text = "cool";
						break;
					case 6: 
						result.text = "great";
						break;
					case 7: 
						result.text = "fck yeah";
						break;	
					}
				}
				// Blocks new presses on the bomb until the next GetReady has played.
				bomb.GetComponent<SphereCollider>().enabled = false;
				// Adds 177 to 205 points.
				score += 170 + Random.Range(7, 36);
				// The best score is saved whenever the running score passes it, so it is kept even
				// if a loss comes next.
				if (score > PlayerPrefs.GetInt("bestbomb")){
					PlayerPrefs.SetInt("bestbomb", score);
				}
				GameObject.Find("ScoreLoseLabel").GetComponent<UILabel>().text = Words.score + score.ToString();
				GameObject.Find("ScoreMissLabel").GetComponent<UILabel>().text = Words.score + score.ToString();
				GameObject.Find("ScoreLabel").GetComponent<UILabel>().text = Words.score + score.ToString();
				GameObject.Find("ScoreBestLabel").GetComponent<UILabel>().text = Words.best + PlayerPrefs.GetInt("bestbomb").ToString();
				SoundBomb.instance.playDefused();
				cancel = false;
				yield return new WaitForSeconds(0.8f);
				// The next round is queued only if the counter animation is idle after the 0.8 s
				// pause.
				if (counter.animation.isPlaying == false){
					SoundBomb.instance.playExcellent();
					yield return new WaitForSeconds(1.5f);
					counter.animation.Play("GetReady");
					yield return new WaitForSeconds(0.8f);
					// Presses are allowed again only after GetReady has had 0.8 s to play.
					bomb.GetComponent<SphereCollider>().enabled = true;
				}
			}
		}
	}

	/// <summary>
	/// Same flow as TimerBomb, but the signal is "800 V", a switch animation plays, and a loss
	/// plays the electric shock.
	/// </summary>
	IEnumerator TimerVoltage(){
		int cnt = Random.Range(1, 80);
		float delay = 0.1f;
		SoundBomb.instance.playTimer();
		result.text = "0 V";
		for (int i = 0; i < cnt; i++){
			if (isPressed == false){
				result.text =  "-----";
				youmiss.transform.localPosition = new Vector3(0f, -107f, 0f);
				delay = 0f;
				cancel = true;
				SoundBomb.instance.playCancel();
				SoundBomb.instance.playDisappointed();
				pauseBut.transform.localScale = new Vector3(0f, 0f, 0f);
				yield return null;
				break;
			}
			yield return new WaitForSeconds(delay);
		}
		if (isPressed == true){
			result.text = "800 V";
			SoundBomb.instance.playEnded();
			diode.color = new Color(1f, 0f, 0f, 1);
			// A scale from 0.8 to 1.2 makes the 0.3 s wait last between about 0.375 s and 0.25 s
			// in real time.
			Time.timeScale = Random.Range(0.8f, 1.2f);
			GameObject.Find("BSwitcher").animation.Play("SwitchOnOff");
			yield return new WaitForSeconds(0.3f);
			Time.timeScale = 1f;
			if (isPressed == true){
				// The wire collider is turned off before the shock, so no new round can start
				// during the loss sequence.
				wire.GetComponent<BoxCollider>().enabled = false;
				SoundBomb.instance.playExplosion();
				StartCoroutine(electricShock());
			}
			else{
				if (cool_words == true){
					int praise = Random.Range(1, 8);
					switch (praise){
					case 1: 
						result.text = "not bad";
						break;
					case 2: 
						result.text = "done";
						break;
					case 3: 
						result.text = "yeah";
						break;
					case 4: 
						result.text = "master";
						break;
					case 5: 
						result.text = "cool";
						break;
					case 6: 
						result.text = "great";
						break;
					case 7: 
						result.text = "fck yeah";
						break;	
					}
				}
				wire.GetComponent<BoxCollider>().enabled = false;
				// Voltage, train and guillotine wins each add 147 to 175 points.
				score += 140 + Random.Range(7, 36);
				if (score > PlayerPrefs.GetInt("bestvoltage")){
					PlayerPrefs.SetInt("bestvoltage", score);
				}
				GameObject.Find("ScoreLoseLabel").GetComponent<UILabel>().text = Words.score + score.ToString();
				GameObject.Find("ScoreMissLabel").GetComponent<UILabel>().text = Words.score + score.ToString();
				GameObject.Find("ScoreLabel").GetComponent<UILabel>().text = Words.score + score.ToString();
				GameObject.Find("ScoreBestLabel").GetComponent<UILabel>().text = Words.best + PlayerPrefs.GetInt("bestvoltage").ToString();
				SoundBomb.instance.playDefused();
				cancel = false;
				yield return new WaitForSeconds(0.8f);
				if (counter.animation.isPlaying == false){
					SoundBomb.instance.playExcellent();
					yield return new WaitForSeconds(1.5f);
					counter.animation.Play("GetReady");
					yield return new WaitForSeconds(0.8f);
					wire.GetComponent<BoxCollider>().enabled = true;
				}
			}
		}
	}
	
	/// <summary>
	/// Same flow as the other timers, but the train clip plays and the window has two parts.
	/// </summary>
	IEnumerator TimerTrain(){
		int cnt = Random.Range(1, 80);
		float delay = 0.1f;
		SoundBomb.instance.playTimer();
		result.text = "0 V";
		for (int i = 0; i < cnt; i++){
			if (isPressed == false){
				result.text =  "-----";
				youmiss.transform.localPosition = new Vector3(0f, -107f, 0f);
				delay = 0f;
				cancel = true;
				SoundBomb.instance.playCancel();
				SoundBomb.instance.playDisappointed();
				pauseBut.transform.localScale = new Vector3(0f, 0f, 0f);
				yield return null;
				break;
			}
			yield return new WaitForSeconds(delay);
		}
		if (isPressed == true){
			result.text = "800 V";
			SoundBomb.instance.playEnded();
			diode.color = new Color(1f, 0f, 0f, 1);
			// The first 0.35 s runs at normal speed. The 0.47 s that follows runs at a scale of 1
			// to 1.5. At 1.5 the window totals about 0.35 + 0.31 = 0.66 s.
			yield return new WaitForSeconds(0.35f);
			Time.timeScale = Random.Range(1f, 1.5f);
			GameObject.Find("Train").animation.Play("TrainGo");
			yield return new WaitForSeconds(0.47f);
			Time.timeScale = 1f;
			if (isPressed == true){
				SoundBomb.instance.playExplosion();
				StartCoroutine(trainGO());
			}
			else{
				if (cool_words == true){
					int praise = Random.Range(1, 8);
					switch (praise){
					case 1: 
						result.text = "not bad";
						break;
					case 2: 
						result.text = "done";
						break;
					case 3: 
						result.text = "yeah";
						break;
					case 4: 
						result.text = "master";
						break;
					case 5: 
						result.text = "cool";
						break;
					case 6: 
						result.text = "great";
						break;
					case 7: 
						result.text = "fck yeah";
						break;	
					}
				}
				// The train win path differs from the others: it plays no defused sound.
				rails.GetComponent<BoxCollider>().enabled = false;
				score += 140 + Random.Range(7, 36);
				if (score > PlayerPrefs.GetInt("besttrain")){
					PlayerPrefs.SetInt("besttrain", score);
				}
				GameObject.Find("ScoreLoseLabel").GetComponent<UILabel>().text = Words.score + score.ToString();
				GameObject.Find("ScoreMissLabel").GetComponent<UILabel>().text = Words.score + score.ToString();
				GameObject.Find("ScoreLabel").GetComponent<UILabel>().text = Words.score + score.ToString();
				GameObject.Find("ScoreBestLabel").GetComponent<UILabel>().text = Words.best + PlayerPrefs.GetInt("besttrain").ToString();
				cancel = false;
				yield return new WaitForSeconds(0.8f);
				if (counter.animation.isPlaying == false){
					SoundBomb.instance.playExcellent();
					yield return new WaitForSeconds(1.5f);
					counter.animation.Play("GetReady");
					yield return new WaitForSeconds(0.8f);
					rails.GetComponent<BoxCollider>().enabled = true;
				}
			}
		}
	}
	
	/// <summary>
	/// Same flow as the other timers, but a blade tween replaces the animation clip.
	/// </summary>
	IEnumerator TimerGuillotine(){
		int cnt = Random.Range(1, 80);
		float delay = 0.1f;
		SoundBomb.instance.playTimer();
		result.text = "0 V";
		for (int i = 0; i < cnt; i++){
			if (isPressed == false){
				result.text =  "-----";
				youmiss.transform.localPosition = new Vector3(0f, -107f, 0f);
				delay = 0f;
				cancel = true;
				SoundBomb.instance.playCancel();
				SoundBomb.instance.playDisappointed();
				pauseBut.transform.localScale = new Vector3(0f, 0f, 0f);
				yield return null;
				break;
			}
			yield return new WaitForSeconds(delay);
		}
		if (isPressed == true){
			result.text = "800 V";
			SoundBomb.instance.playEnded();
			diode.color = new Color(1f, 0f, 0f, 1);
			Time.timeScale = Random.Range(1f, 1.2f);
			// The blade falls over 0.4 s, which matches the wait below, so it lands just as the
			// outcome is decided.
			LeanTween.moveLocalY(blade, -185f, 0.4f).setEase(LeanTweenType.easeInSine);
			yield return new WaitForSeconds(0.4f);
			Time.timeScale = 1f;
			// The camera shakes on both outcomes.
			StartCoroutine(Shake());
			if (isPressed == true){
				SoundBomb.instance.playExplosion();
				StartCoroutine(guillotineSlice());
				StartCoroutine(Flash());
			}
			else{
				if (cool_words == true){
					int praise = Random.Range(1, 8);
					switch (praise){
					case 1: 
						result.text = "not bad";
						break;
					case 2: 
						result.text = "done";
						break;
					case 3: 
						result.text = "yeah";
						break;
					case 4: 
						result.text = "master";
						break;
					case 5: 
						result.text = "cool";
						break;
					case 6: 
						result.text = "great";
						break;
					case 7: 
						result.text = "fck yeah";
						break;	
					}
				}
				wire.GetComponent<BoxCollider>().enabled = false;
				score += 140 + Random.Range(7, 36);
				if (score > PlayerPrefs.GetInt("bestguillotine")){
					PlayerPrefs.SetInt("bestguillotine", score);
				}
				GameObject.Find("ScoreLoseLabel").GetComponent<UILabel>().text = Words.score + score.ToString();
				GameObject.Find("ScoreMissLabel").GetComponent<UILabel>().text = Words.score + score.ToString();
				GameObject.Find("ScoreLabel").GetComponent<UILabel>().text = Words.score + score.ToString();
				GameObject.Find("ScoreBestLabel").GetComponent<UILabel>().text = Words.best + PlayerPrefs.GetInt("bestguillotine").ToString();
				SoundBomb.instance.playDefused();
				cancel = false;
				// After a 0.5 s delay, the blade is raised back to 175 over 1.5 s, ready for the
				// next round.
				LeanTween.moveLocalY(blade, 175f, 1.5f).setDelay(0.5f);
				yield return new WaitForSeconds(0.8f);
				if (counter.animation.isPlaying == false){
					SoundBomb.instance.playExcellent();
					yield return new WaitForSeconds(1.5f);
					counter.animation.Play("GetReady");
					yield return new WaitForSeconds(0.8f);
					wire.GetComponent<BoxCollider>().enabled = true;
				}
			}
		}
	}
	
	/// <summary>
	/// Plays explosion frames blow_1 to blow_6, 0.05 s apart. At the third frame it starts the
	/// flash and shows the lose panel.
	/// </summary>
	IEnumerator explodeBomb(){
		SoundBomb.instance.playScream();
		bomb.color = new Color(1f, 1f, 1f, 0f);
		trace.color = new Color(1f, 1f, 1f, 1f);
		for (int i = 1; i < 7; i++){
			explosion.spriteName = "blow_" + i.ToString();
			if (i == 3){
				StartCoroutine(flash());
				youlose.transform.localPosition = new Vector3(0f, -107f, 0f);
				GameObject.Find("PauseBut").GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 0f);
			}
			yield return new WaitForSeconds(0.05f);
		}
	}
	
	/// <summary>
	/// Plays current frames 1 to 5 and then 1 to 6, 0.06 s apart, which is 11 frames or about 0.66
	/// s. The loss is shown partway through the second pass.
	/// </summary>
	IEnumerator electricShock(){
		float delay = 0.06f;
		SoundBomb.instance.playScream();
		for (int i = 1; i < 6; i++){
			eshock.spriteName = "current_" + i.ToString();
			yield return new WaitForSeconds(delay);
		}
		for (int i = 1; i < 7; i++){
			eshock.spriteName = "current_" + i.ToString();
			if (i == 3){
				// Shows the blood texture as opaque black.
				blood.color = new Color(0f, 0f, 0f, 1f);
				youlose.transform.localPosition = new Vector3(0f, -107f, 0f);
				GameObject.Find("PauseBut").GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 0f);
			}
			yield return new WaitForSeconds(delay);
		}
	}
	
	/// <summary>
	/// Shows the loss at the third 0.05 s step and then waits out the remaining steps.
	/// </summary>
	IEnumerator trainGO(){
		SoundBomb.instance.playScream();
		for (int i = 1; i < 7; i++){
			if (i == 3){
				blood.color = new Color(1f, 1f, 1f, 1f);
				// This panel is placed at y 0, while the other loss sequences use -107.
				youlose.transform.localPosition = new Vector3(0f, 0f, 0f);
				GameObject.Find("PauseBut").GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 0f);
			}
			yield return new WaitForSeconds(0.05f);
		}
	}

	/// <summary>
	/// Shows the loss at once, at y -207, and leaves the blade and flash effects to the coroutines
	/// started beside it.
	/// </summary>
	IEnumerator guillotineSlice(){
		SoundBomb.instance.playScream();
		youlose.transform.localPosition = new Vector3(0f, -207f, 0f);
		GameObject.Find("PauseBut").GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 0f);
		yield return null;
	}
	
	/// <summary>
	/// Shows a new random number every 0.2 s.
	/// </summary>
	IEnumerator digitGeneratorBomb() {
		// Opaque red is the colour the timer sets when the signal fires. The digits keep changing
		// until then or until the round is cancelled.
		while (diode.color != Color.red && cancel == false){
			// The upper bound is excluded, so the number is always five digits, from 11111 to
			// 99999.
			result.text = Random.Range(11111, 100000).ToString();
			yield return new WaitForSeconds(0.2f);
		}
	}
	
	/// <summary>
	/// Flickers the shadow alpha between 0.3 and 0.6 every 0.05 s while the finger is down and no
	/// signal has fired.
	/// </summary>
	IEnumerator electricityGenerator() {
		while (diode.color != Color.red && isPressed == true){
			shadow.color = new Color(0f, 0f, 0f, Random.Range(0.3f, 0.6f));
			yield return new WaitForSeconds(0.05f);
		}
		// Keeps flickering for 20 more steps, about 1 s, after the signal or a release.
		for (int i = 0; i < 20; i++){
			shadow.color = new Color(0f, 0f, 0f, Random.Range(0.3f, 0.6f));
			yield return new WaitForSeconds(0.05f);
		}
		shadow.color = new Color(0f, 0f, 0f, 0f);
		// Clears cancel and turns the diode green again once the flicker ends.
		cancel = false;
		diode.color = new Color(0f, 1f, 0f, 1);
	}
	
	/// <summary>
	/// Shows the lose panel and hides the pause button, the same steps the loss sequences take.
	/// </summary>
	void loseGame(){
		youlose.transform.localPosition = new Vector3(0f, -107f, 0f);
		GameObject.Find("PauseBut").GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 0f);
	}
	
	/// <summary>
	/// Turns the Flash sprite fully white, holds it for 0.7 s, then fades it out in 71 steps of
	/// 0.03 s, about 2.1 s.
	/// </summary>
	IEnumerator flash(){
		UISprite flash = GameObject.Find("Flash").GetComponent<UISprite>();
		SoundBomb.instance.playFlash();
		flash.color = new Color(1f, 1f, 1f, 1f);
		yield return new WaitForSeconds(0.7f);
		for (int i = 70; i > -1; i--){
			// i/70 falls from 70/70 = 1 at the first step to 0/70 = 0 at the last, so the sprite
			// ends fully transparent.
			flash.color = new Color(1f, 1f, 1f, i/70f);
			yield return new WaitForSeconds(0.03f);
		}
	}

	/// <summary>
	/// Moves the camera to a random offset of up to 2 units on each axis, 29 times at 0.01 s
	/// intervals.
	/// </summary>
	IEnumerator Shake(){
		Transform cam = GameObject.Find("CameraMain").transform;
		for (int i = 1; i < 30; i++){
			cam.localPosition = new Vector3(Random.Range(-2f, 2f), Random.Range(-2f, 2f), 0f);
			yield return new WaitForSeconds(0.01f);
		}
	}
	
	/// <summary>
	/// A short white pulse: it rises through seven steps from 1/8 to 7/8, then falls in 16 steps
	/// from 1 to 0. Each 0.01 s wait lasts at least one frame.
	/// </summary>
	IEnumerator Flash(){
		UISprite flash = GameObject.Find("Flash").GetComponent<UISprite>();
		for (int i = 1; i < 8; i++){
			flash.color = new Color(1f, 1f, 1f, i/8f);
			yield return new WaitForSeconds(0.01f);
		}
		for (int i = 15; i > -1; i--){
			flash.color = new Color(1f, 1f, 1f, i/15f);
			yield return new WaitForSeconds(0.01f);
		}
	}
	
	/// <summary>
	/// Resets the static flags before loading the menu, because statics survive the scene change. A
	/// pause may have left the time scale at zero and audio paused, so both are undone here.
	/// </summary>
	void exitGame(){
		isPressed = false;
		cancel = false;
		loaded = false;
		GameObject.Find("PauseBut").GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 1f);
		paused = false;
		Time.timeScale = 1f;
		AudioListener.pause = false;
		GameObject.Find("YouLose").transform.localPosition = new Vector3(0f, 1000f, 0f);
		GameObject.Find("Pause").transform.localPosition = new Vector3(0f, 700f, 0f);
		GameObject.Find("PauseBut").GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 1f);
		// Stops the music of the current scene. Other scene names stop no music.
		switch(Application.loadedLevelName){	
		case "game_bomb":
			MusicBomb.Instance.Stop();
			break;
		case "game_voltage":
			MusicVoltage.Instance.Stop();
			break;
		case "game_train":
			MusicTrain.Instance.Stop();
			break;
		case "game_guillotine":
			MusicGuillotine.Instance.Stop();
			break;
		}
		Application.LoadLevel("menu");
	}
}
