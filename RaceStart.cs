/*
 * Runs the race intro and countdown. An ad is shown on Start, a character walks to a mark, and the
 * start panel fades in after eight seconds. StartButton switches cameras and plays a 3-2-1-GO
 * count. When the count reaches zero, every player and enemy car controller is enabled, which lets
 * RaceEnd's clock begin running.
 */
using UnityEngine;

public class RaceStart : MonoBehaviour {

	public GameObject playercar1;
	public GameObject playercar2;
	public GameObject playercar3;
	public GameObject playercar4;
	public GameObject playercar5;

	public GameObject enemycar1;
	public GameObject enemycar2;
	public GameObject enemycar3;
	public GameObject enemycar4;
	public GameObject enemycar5;
	public GameObject enemycar6;
	public GameObject enemycar7;
	public GameObject enemycar8;

	public GameObject enemycarclassic1;
	public GameObject enemycarclassic2;
	public GameObject enemycarclassic3;

	public GameObject mapcamera;

	public GameObject girl;
	public GameObject girlpoint;

	public UIPanel controlspanel;
	public UIPanel startpanel;

	public GameObject startcamera;
	public GameObject maincamera;

	public AudioSource go321;
	public UILabel go321label;

	/// <summary>
	/// Intro length in seconds before the start panel appears; timersecond is the countdown length
	/// that StartButton starts.
	/// </summary>
	private float timerfirst = 8f;
	private float timersecond = 3.2F;
	private bool startbuttonbool;
	private bool once;
	/// <summary>
	/// Set once the character has been turned and put into idle, so those steps are not repeated
	/// every frame.
	/// </summary>
	private bool girlatpoint;

	void Start () {
		// Shows an ad and then asks the StartApp wrapper to load another.
		StartApp.StartAppWrapper.showAd();
		StartApp.StartAppWrapper.loadAd();
	}
	
	// Update is called once per frame
	void Update () {

		// Moves the character toward girlpoint at one unit per second until it arrives.
		girl.transform.position = Vector3.MoveTowards(girl.transform.position,girlpoint.transform.position,Time.deltaTime);

		if(timerfirst >= 0)
			timerfirst -= Time.deltaTime;

		// After eight seconds, PlayForward is called every frame to keep the start panel faded in.
		if(timerfirst <= 0){
			startpanel.GetComponent<TweenAlpha>().PlayForward();
			if(!girlatpoint){
				girl.GetComponent<Animation>().Play("idle");
				girl.transform.rotation = girlpoint.transform.rotation;
				girlatpoint = true;
			}
		}

		if(startbuttonbool == true){
			startpanel.GetComponent<TweenAlpha>().PlayReverse();
			if(timersecond >= 0)
				timersecond -= Time.deltaTime;
			// Once the countdown ends, every controller is enabled a single time, so the finish
			// trigger's disable holds.
			if(timersecond <= 0 && !once){
				girl.GetComponent<Animation>().Play("End");
				once = true;
				playercar1.GetComponent<RCCCarControllerV2>().enabled = true;
				playercar2.GetComponent<RCCCarControllerV2>().enabled = true;
				playercar3.GetComponent<RCCCarControllerV2>().enabled = true;
				playercar4.GetComponent<RCCCarControllerV2>().enabled = true;
				playercar5.GetComponent<RCCCarControllerV2>().enabled = true;

				enemycar1.GetComponent<RCCCarControllerV2>().enabled = true;
				enemycar2.GetComponent<RCCCarControllerV2>().enabled = true;
				enemycar3.GetComponent<RCCCarControllerV2>().enabled = true;
				enemycar4.GetComponent<RCCCarControllerV2>().enabled = true;
				enemycar5.GetComponent<RCCCarControllerV2>().enabled = true;
				enemycar6.GetComponent<RCCCarControllerV2>().enabled = true;
				enemycar7.GetComponent<RCCCarControllerV2>().enabled = true;
				enemycar8.GetComponent<RCCCarControllerV2>().enabled = true;

				enemycarclassic1.GetComponent<RCCCarControllerV2>().enabled = true;
				enemycarclassic2.GetComponent<RCCCarControllerV2>().enabled = true;
				enemycarclassic3.GetComponent<RCCCarControllerV2>().enabled = true;
				
				go321label.alpha = 0;
			}
			
			// These bands split the 3.2 s countdown into 3 down to 2.5, 2 down to 1.8, 1 down to
			// 1, then GO; a value exactly on a boundary keeps the previous text.
			if(timersecond < 3.2 && timersecond > 2.5)
				go321label.text ="3";
			if(timersecond < 2.5 && timersecond > 1.8)
				go321label.text ="2";
			if(timersecond < 1.8 && timersecond > 1)
				go321label.text ="1";
			if(timersecond < 1 && timersecond > 0)
				go321label.text ="GO";
			
		}
	}

	/// <summary>
	/// Public entry point for the start action: it switches to the main and map cameras, starts the
	/// countdown audio and label, and sets startbuttonbool so Update begins counting down.
	/// </summary>
	public void StartButton(){

		girl.GetComponent<Animation>().Play("Start");

		startcamera.SetActive(false);
		maincamera.SetActive(true);
		startbuttonbool = true;
		go321.Play();
		controlspanel.GetComponent<TweenAlpha>().PlayForward();
		mapcamera.SetActive(true);	
		go321label.enabled = true;
	}
}
