/*
 * Keeps one guillotine music object alive across scene loads and, while music is on, restarts its
 * track in any physics step that finds it stopped in game_guillotine.
 */
using UnityEngine;

public class MusicGuillotine : MonoBehaviour {

	public static MusicGuillotine Instance
	{
		get {
			if (instance == null) {
				instance = FindObjectOfType(typeof(MusicGuillotine)) as MusicGuillotine;
			}
			
			return instance;
		}
	}
	
	void Awake() { 
		if (PlayerPrefs.GetInt ("music") == 0) {
			musicON = true;
		} else {
			musicON = false;
		}
		// Instance keeps the first one found, so a copy built by a later load of the scene is
		// destroyed and the kept object goes on playing.
		if (Instance != this) {
			Destroy(gameObject);
		} else {
			DontDestroyOnLoad(gameObject);
		}
	}

	static bool musicON = true;
	static MusicGuillotine instance;
	/// <summary>
	/// Polls every physics step and replays the track only in game_guillotine.
	/// </summary>
	void FixedUpdate () {
		if (musicON) {
			if (!audio.isPlaying) {
				if (Application.loadedLevelName == "game_guillotine"){
					Play();
				}
			}
		}
	}

	public void Play () {
		audio.Play ();
	}

	public void Stop () {
		audio.Stop ();
	}
}
