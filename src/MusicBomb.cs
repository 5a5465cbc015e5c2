/*
 * Keeps one music player alive across scene loads and, while music is on, starts its track on any
 * physics step where game_bomb is the loaded scene and nothing is playing.
 */
using UnityEngine;

public class MusicBomb : MonoBehaviour {

	public static MusicBomb Instance
	{
		get {
			if (instance == null) {
				instance = FindObjectOfType(typeof(MusicBomb)) as MusicBomb;
			}
			
			return instance;
		}
	}
	
	void Awake() { 
		// A stored music value of 0, or no stored value at all, turns music on.
		if (PlayerPrefs.GetInt ("music") == 0) {
			musicON = true;
		} else {
			musicON = false;
		}
		if (Instance != this) {
			Destroy(gameObject);
		} else {
			DontDestroyOnLoad(gameObject);
		}
	}

	static bool musicON = true;

	static MusicBomb instance;
	void FixedUpdate () {
		if (musicON) {
			if (!audio.isPlaying) {
				if (Application.loadedLevelName == "game_bomb"){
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
