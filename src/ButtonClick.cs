/*
 * Routes a click to an action chosen by this GameObject's own name, so the one script can serve
 * every button. Pausing sets FingerDetector.paused, moves the Pause panel into view, hides the
 * pause button and freezes time and audio. The No branch and exitToMenu undo those steps.
 * exitToMenu also stops the current mode's music and loads the menu scene.
 */
using UnityEngine;
using System.Collections.Generic;

public class ButtonClick : MonoBehaviour
{
	static private Dictionary<string, int> bd;
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	/// <summary>
	/// A name matching no branch does nothing.
	/// </summary>
	void OnClick() {
				if (name == "Menu")
		{
						// Time.timeScale and AudioListener.pause are static and survive a scene
						// load, so they are restored here or the next scene would start frozen and
						// silent.
						Time.timeScale = 1;
						AudioListener.pause = false;
						exitToMenu ();
				}
				else if (name == "Replay")
		{
						Application.LoadLevel (Application.loadedLevelName);
						Time.timeScale = 1;
						AudioListener.pause = false;
				}
				else if (name == "ReplayMiss")
		{
			Application.LoadLevel (Application.loadedLevelName);
			Time.timeScale = 1;
			AudioListener.pause = false;
		}
				else if (name == "Yes")
		{
						Time.timeScale = 1;
						AudioListener.pause = false;
						exitToMenu ();
				}
				else if (name == "No")
		{
						Time.timeScale = 1;
						AudioListener.pause = false;
						FingerDetector.paused = false;
						GameObject.Find ("YouLose").transform.localPosition = new Vector3 (0, 1000, 0);
						GameObject.Find ("Pause").transform.localPosition = new Vector3 (0, 700, 0);
						GameObject.Find ("PauseBut").GetComponent<UISprite>().color = new Color (1f, 1f, 1f, 1f);
				}
				else if (name == "PauseBut" && FingerDetector.isPressed == false)
		{
						FingerDetector.paused = true;
						GameObject.Find ("YouLose").transform.localPosition = new Vector3 (0, 1000, 0);
						// A y of -107 shows the Pause panel; the No branch and exitToMenu use 700
						// to hide it.
						GameObject.Find ("Pause").transform.localPosition = new Vector3 (0, -107f, 0);
						// Alpha 0 hides the pause button while paused; alpha 1 shows it again.
						GameObject.Find ("PauseBut").GetComponent<UISprite>().color = new Color (1f, 1f, 1f, 0f);
						Time.timeScale = 0;
						AudioListener.pause = true;
					}
				else if (name == "Bomb" || name == "Voltage" || name == "Train" || name == "Guillotine")
		{
						// The menu's mode buttons: each loads the scene game_ plus its lowercased name.
						MusicMenu.Instance.Stop();
						Application.LoadLevel ("game_" + name.ToLower());
				}
	}
	
	void exitToMenu(){
		FingerDetector.loaded = false;
		FingerDetector.paused = false;
		GameObject.Find ("YouLose").transform.localPosition = new Vector3 (0, 1000, 0);
		GameObject.Find ("Pause").transform.localPosition = new Vector3 (0, 700, 0);
		GameObject.Find ("PauseBut").GetComponent<UISprite>().color = new Color (1f, 1f, 1f, 1f);
		// Only the four game scene names stop a music track; from any other scene the menu loads
		// with its music left playing.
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
		Application.LoadLevel ("menu");
	}
}
