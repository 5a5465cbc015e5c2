/*
 * Keeps a single menu music player alive across scene loads; it never starts playback by itself,
 * only when Play or Stop is called.
 */
using UnityEngine;

public class MusicMenu : MonoBehaviour {

	public static MusicMenu Instance
	{
		get {
			if (instance == null) {
				instance = FindObjectOfType(typeof(MusicMenu)) as MusicMenu;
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
		// A later duplicate destroys itself.
		if (Instance != this) {
			Destroy(gameObject);
		} else {
			DontDestroyOnLoad(gameObject);
		}
	}

	static bool musicON = true;

	static MusicMenu instance;

	public void Play () {
		audio.Play ();
	}

	public void Stop () {
		audio.Stop ();
	}
}
