/*
 * Fills the menu's six labels with the localised mode names, then starts the menu music unless the
 * music setting turns it off.
 */
using UnityEngine;

/// <summary>
/// The menu scene's script: Words.Awake has localised the strings by Start.
/// </summary>
public class MenuScript : MonoBehaviour {

	void Start () {
		GameObject.Find("BombLabel").GetComponent<UILabel>().text = Words.bomb;
		GameObject.Find("VoltageLabel").GetComponent<UILabel>().text = Words.circuit;
		GameObject.Find("TrainLabel").GetComponent<UILabel>().text = Words.train;
		GameObject.Find("GuillotineLabel").GetComponent<UILabel>().text = Words.guillotine;
		GameObject.Find("BackLabel").GetComponent<UILabel>().text = Words.back;
		GameObject.Find("ModeLabel").GetComponent<UILabel>().text = Words.selectmode;
		// A setting of 0 means music on, and GetInt gives 0 for a key that was never set.
		if (PlayerPrefs.GetInt ("music") == 0) {
			MusicMenu.Instance.Play();
		}
	}
}
