/*
 * Plays one-shot sound effects through this object's single AudioSource, which other scripts reach
 * through the static instance that Start assigns. Every play method is skipped when sound is off,
 * a flag read from the same music preference the music players use, and most set full volume
 * first. Several stop the source before playing, which cuts off any effect still sounding.
 */
using UnityEngine;

public class SoundBomb : MonoBehaviour {

	public static SoundBomb instance;
	
	public AudioClip explosion;
	public AudioClip timer;
	public AudioClip defused;
	public AudioClip ended;
	public AudioClip three;
	public AudioClip two;
	public AudioClip one;
	public AudioClip getready;
	public AudioClip go;
	public AudioClip disappointed;
	public AudioClip bloodrain;
	public AudioClip scream;
	public AudioClip excellent;
	public AudioClip flash;

	static bool soundON = true;

	void Start () {
		instance = this;
		if (PlayerPrefs.GetInt ("music") == 0) {
			soundON = true;
		} else {
			soundON = false;
		}
	}
	
	public void playExplosion () {
		if (soundON) {
			// Outside game_train the explosion first cuts off other effects; in game_train it
			// plays over them.
			if (Application.loadedLevelName != "game_train"){
				audio.Stop();
			}
			audio.volume = 1f;
			audio.PlayOneShot (explosion);
		}
	}
	
	public void playTimer () {
		if (soundON) {
			// Only the ticking timer plays at 0.4; playDefused sets no volume, so right after a
			// timer it also plays at 0.4.
			audio.volume = 0.4f;
			audio.PlayOneShot (timer);
		}
	}
	
	public void playDefused () {
		if (soundON) {
			audio.Stop ();
			audio.PlayOneShot (defused);
		}
	}
	
	public void playEnded () {
		if (soundON) {
			audio.Stop ();
			audio.volume = 1f;
			audio.PlayOneShot (ended);
		}
	}

	public void playCancel () {
		if (soundON) {
			// Stops effects and resets the volume without playing a clip.
			audio.Stop ();
			audio.volume = 1f;
		}
	}
	
	public void playOne () {
		if (soundON) {
			audio.volume = 1f;
			audio.PlayOneShot (one);
		}
	}
	
	public void playTwo () {
		if (soundON) {
			audio.volume = 1f;
			audio.PlayOneShot (two);
		}
	}

	public void playThree () {
		if (soundON) {
			audio.volume = 1f;
			audio.PlayOneShot (three);
		}
	}
	
	public void playGetready () {
		if (soundON) {
			audio.volume = 1f;
			audio.PlayOneShot (getready);
		}
	}
	
	public void playGo () {
		if (soundON) {
			audio.volume = 1f;
			audio.PlayOneShot (go);
		}
	}

	public void playDisappointed () {
		if (soundON) {
			audio.volume = 1f;
			audio.PlayOneShot (disappointed);
		}
	}

	public void playBloodrain () {
		if (soundON) {
			audio.volume = 1f;
			audio.PlayOneShot (bloodrain);
		}
	}

	public void playScream () {
		if (soundON) {
			audio.volume = 1f;
			audio.PlayOneShot (scream);
		}
	}

	public void playExcellent () {
		if (soundON) {
			audio.volume = 1f;
			audio.PlayOneShot (excellent);
		}
	}
	

	public void playFlash() {
		if (soundON) {
			audio.volume = 1f;
			audio.PlayOneShot (flash);
		}
	}
}
