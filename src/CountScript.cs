/*
 * Steps a countdown label: each step plays a SoundBomb clip and sets the UILabel text.
 * startCounter hands control to FingerDetector, and targetShow reveals the Target.
 */
using UnityEngine;

public class CountScript : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void one(){
		SoundBomb.instance.playOne();
		gameObject.GetComponent<UILabel>().text = "1";
	}
	
	void two(){
		SoundBomb.instance.playTwo();
		gameObject.GetComponent<UILabel>().text = "2";
	}
	
	void three(){
		SoundBomb.instance.playThree();
		gameObject.GetComponent<UILabel>().text = "3";
	}

	void go(){
		SoundBomb.instance.playGo();
		gameObject.GetComponent<UILabel>().text = Words.go;
	}
	
	void startCounter(){
		FingerDetector.instance.Counter();
	}
	
	void getready(){
		SoundBomb.instance.playGetready();
		gameObject.GetComponent<UILabel>().text = Words.getready;
	}
	
	void targetShow(){
		GameObject target = GameObject.Find("Target");
		target.GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 1f);
		// TargetMove starts only when no animation is already playing, so a repeated call does not
		// restart it.
		if(target.animation.isPlaying == false)
			target.animation.Play("TargetMove");
	}
}
