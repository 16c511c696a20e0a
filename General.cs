/*
 * Sets up and runs one race scene from the choices a menu leaves in MainMenu's static fields, and
 * handles the buttons used during and after the race. Start runs once: it turns on the chosen
 * player car and the rival cars for the chosen mode, sets the prize, the timed-challenge limit and
 * the restart cost text, paints the car bodies, and applies the engine and gear upgrade levels
 * stored in PlayerPrefs. Update runs every frame: it refreshes the cash, experience and level
 * display from PlayerPrefs, opens the quit panel on Escape, and ends the race once
 * RaceEnd.racecompleted is set. The button handlers pause, resume, quit, switch cameras and
 * restart, mostly by setting Time.timeScale and playing TweenAlpha tweens forward or in reverse.
 * RestartRaceYes relies on the cash value that Update last read.
 */
using UnityEngine;
using System.Linq;
using UnityEngine.Advertisements;

/// <summary>
/// Every reference below is assigned in the Inspector; a handler that reaches an unassigned one
/// throws. The numbered groups line up with MainMenu's 1-based selections: playercarN goes with
/// selectedcar N, bodycarN with that car, and cpucarchallangesN with selectedchallange N.
/// </summary>
public class General : MonoBehaviour {

	//player cars
	public GameObject playercar1;
	public GameObject playercar2;
	public GameObject playercar3;
	public GameObject playercar4;
	public GameObject playercar5;

	//challange cars
	public GameObject cpucarchallanges1;
	public GameObject cpucarchallanges2;
	public GameObject cpucarchallanges3;
	public GameObject cpucarchallanges4;
	public GameObject cpucarchallanges5;
	public GameObject cpucarchallanges6;
	public GameObject cpucarchallanges7;
	public GameObject cpucarchallanges8;

	//classic cars
	public GameObject cpucarclassic1;
	public GameObject cpucarclassic2;
	public GameObject cpucarclassic3;

	//cars materials
	public GameObject bodycar1;
	public GameObject bodycar2;
	public GameObject bodycar3;
	public GameObject bodycar4;
	public GameObject bodycar5;

	public Material yellow;
	public Material blue;
	public Material red;
	public Material chrome;
	public Material gold;

	//markers
	public GameObject markercar1yellow;
	public GameObject markercar1blue;
	public GameObject markercar1red;
	public GameObject markercar1chrome;
	public GameObject markercar1gold;

	public GameObject markercar2yellow;
	public GameObject markercar2blue;
	public GameObject markercar2red;
	public GameObject markercar2chrome;
	public GameObject markercar2gold;

	public GameObject markercar3yellow;
	public GameObject markercar3blue;
	public GameObject markercar3red;
	public GameObject markercar3chrome;
	public GameObject markercar3gold;

	public GameObject markercar4yellow;
	public GameObject markercar4blue;
	public GameObject markercar4red;
	public GameObject markercar4chrome;
	public GameObject markercar4gold;

	public GameObject markercar5yellow;
	public GameObject markercar5blue;
	public GameObject markercar5red;
	public GameObject markercar5chrome;
	public GameObject markercar5gold;
	
	//cameras
	public GameObject maincamera;
	public GameObject camera1;
	public GameObject camera2;
	public GameObject camera3;
	public GameObject camera4;
	public GameObject camera5;
	public GameObject mapcamera;

	//ui panels
	public UIPanel pausepanel;
	public UIPanel completedpanel;
	public UIPanel controlspanel;
	public UIPanel quitgamepanel;
	public UIPanel restartracepanel;
	public UIPanel topbarpanel;
	
	//sliced sprites
	public UISprite racestats;
	public UISprite racerewards;
	public UISprite playerlevelbar;
	
	//labels
	public UILabel restartgameearnmore;
	public UILabel restartcostlabel;
	public UILabel playerlevellabel;
	public UILabel experiencepointslabel;
	public UILabel cashlabel;
	public UILabel playernamelabel;

	//audio
	private AudioSource[] audiosources;

	//variables
	private int cash;
	private int playerlevel;
	private int experiencepoints;
	private float completetimer = 1f;
	
	/// <summary>
	/// complete latches true once RaceEnd.racecompleted is seen and nothing here clears it. once
	/// makes sure the finish ad and panel tweens run a single time, even though the finish block
	/// runs every frame afterwards.
	/// </summary>
	private bool complete;
	private bool once;

	private float timer;
	private float playerlevelfillamount;

	/// <summary>
	/// Static, so the values outlive this component and carry over between scene loads. That is why
	/// Start zeroes them before a mode can set them. In timed mode both start equal to the limit
	/// for the chosen challenge.
	/// </summary>
	public static float timerchallange;
	public static float timerchallangelimit;

	/// <summary>
	/// Cash prize for the current race. It is 0 in classic mode and otherwise 2000 times the
	/// challenge number, for example 6000 for challenge 3.
	/// </summary>
	public static int winningprize;

	//functions
	void Start() {
	   
		//initialize variables
	   audiosources= FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
	   // Time.timeScale is not reset by a scene load. Pausing, quitting and finishing all set it
	   // to 0, so a reload after any of them would start frozen without this line.
	   Time.timeScale = 1f;
		
		//for debug
		Debug.Log(MainMenu.selectedchallange);
		
		//no prize...yet
		winningprize = 0;
		timerchallange = 0f;
		timerchallangelimit = 0f;
	
		//activate certain cars
		if (MainMenu.selectedcar == 1){
			playercar1.SetActive(true);
			playercar2.SetActive(false);
			playercar3.SetActive(false);
			playercar4.SetActive(false);
			playercar5.SetActive(false);
		}
		if (MainMenu.selectedcar == 2){
			playercar1.SetActive(false);
			playercar2.SetActive(true);
			playercar3.SetActive(false);
			playercar4.SetActive(false);
			playercar5.SetActive(false);
		}
		if (MainMenu.selectedcar == 3){
			playercar1.SetActive(false);
			playercar2.SetActive(false);
			playercar3.SetActive(true);
			playercar4.SetActive(false);
			playercar5.SetActive(false);
		}
		if (MainMenu.selectedcar == 4){
			playercar1.SetActive(false);
			playercar2.SetActive(false);
			playercar3.SetActive(false);
			playercar4.SetActive(true);
			playercar5.SetActive(false);
		}
		if (MainMenu.selectedcar == 5){
			playercar1.SetActive(false);
			playercar2.SetActive(false);
			playercar3.SetActive(false);
			playercar4.SetActive(false);
			playercar5.SetActive(true);
		}
		
		//activate classic mode cars
		if (MainMenu.selectedmode == 1){
			cpucarclassic1.SetActive(true);
			cpucarclassic2.SetActive(true);
			cpucarclassic3.SetActive(true);
		}
		
		//activate challange mode cars
		if (MainMenu.selectedmode == 2){
			if (MainMenu.selectedchallange == 1){
				cpucarchallanges1.SetActive(true);
				winningprize = 2000;
				restartcostlabel.text = "1000 Cash";
			}
			if (MainMenu.selectedchallange == 2){
				cpucarchallanges2.SetActive(true);
				winningprize = 4000;
				restartcostlabel.text = "2000 Cash";
			}
			if (MainMenu.selectedchallange == 3){
				cpucarchallanges3.SetActive(true);
				winningprize = 6000;
				restartcostlabel.text = "3000 Cash";
			}
			if (MainMenu.selectedchallange == 4){
				cpucarchallanges4.SetActive(true);
				winningprize = 8000;
				restartcostlabel.text = "4000 Cash";
			}
			if (MainMenu.selectedchallange == 5){
				cpucarchallanges5.SetActive(true);
				winningprize = 10000;
				restartcostlabel.text = "5000 Cash";
			}
			if (MainMenu.selectedchallange == 6){
				cpucarchallanges6.SetActive(true);
				winningprize = 12000;
				restartcostlabel.text = "6000 Cash";
			}
			if (MainMenu.selectedchallange == 7){
				cpucarchallanges7.SetActive(true);
				winningprize = 14000;
				restartcostlabel.text = "7000 Cash";
			}
			if (MainMenu.selectedchallange == 8){
				cpucarchallanges8.SetActive(true);
				winningprize = 16000;
				restartcostlabel.text = "8000 Cash";
			}
		}
		
		//activate timed challange cars
		if (MainMenu.selectedmode == 3){
			if (MainMenu.selectedtimechallange == 1){
				timerchallange = 30f;
				timerchallangelimit = 30f;
				winningprize = 2000;
				restartcostlabel.text = "1000 Cash";
			}
			if (MainMenu.selectedtimechallange == 2){
				timerchallange = 28f;
				timerchallangelimit = 28f;
				winningprize = 4000;
				restartcostlabel.text = "2000 Cash";
			}
			if (MainMenu.selectedtimechallange == 3){
				timerchallange = 26f;
				timerchallangelimit = 26f;
				winningprize = 6000;
				restartcostlabel.text = "3000 Cash";
			}
			if (MainMenu.selectedtimechallange == 4){
				timerchallange = 24f;
				timerchallangelimit = 24f;
				winningprize = 8000;
				restartcostlabel.text = "4000 Cash";
			}
			if (MainMenu.selectedtimechallange == 5){
				timerchallange = 22f;
				timerchallangelimit = 22f;
				winningprize = 10000;
				restartcostlabel.text = "5000 Cash";
			}
			if (MainMenu.selectedtimechallange == 6){
				timerchallange = 21f;
				timerchallangelimit = 21f;
				winningprize = 12000;
				restartcostlabel.text = "6000 Cash";
			}
			if (MainMenu.selectedtimechallange == 7){
				timerchallange = 20f;
				timerchallangelimit = 20f;
				winningprize = 14000;
				restartcostlabel.text = "7000 Cash";
			}
			if (MainMenu.selectedtimechallange == 8){
				timerchallange = 19f;
				timerchallangelimit = 19f;
				winningprize = 16000;
				restartcostlabel.text = "8000 Cash";
			}
		}

		//activate car color
		if (MainMenu.selectedcolor == 1){
			bodycar1.GetComponent<Renderer>().material = yellow;
			bodycar2.GetComponent<Renderer>().material = yellow;
			bodycar3.GetComponent<Renderer>().material = yellow;
			bodycar4.GetComponent<Renderer>().material = yellow;
			bodycar5.GetComponent<Renderer>().material = yellow;
			
			markercar1yellow.SetActive(true);
			markercar2yellow.SetActive(true);
			markercar3yellow.SetActive(true);
			markercar4yellow.SetActive(true);
			markercar5yellow.SetActive(true);
			
			markercar1blue.SetActive(false);
			markercar2blue.SetActive(false);
			markercar3blue.SetActive(false);
			markercar4blue.SetActive(false);
			markercar5blue.SetActive(false);
			
			markercar1red.SetActive(false);
			markercar2red.SetActive(false);
			markercar3red.SetActive(false);
			markercar4red.SetActive(false);
			markercar5red.SetActive(false);
			
			markercar1chrome.SetActive(false);
			markercar2chrome.SetActive(false);
			markercar3chrome.SetActive(false);
			markercar4chrome.SetActive(false);
			markercar5chrome.SetActive(false);
			
			markercar1gold.SetActive(false);
			markercar2gold.SetActive(false);
			markercar3gold.SetActive(false);
			markercar4gold.SetActive(false);
			markercar5gold.SetActive(false);
		}
		if (MainMenu.selectedcolor == 2){
			bodycar1.GetComponent<Renderer>().material = blue;
			bodycar2.GetComponent<Renderer>().material = blue;
			bodycar3.GetComponent<Renderer>().material = blue;
			bodycar4.GetComponent<Renderer>().material = blue;
			bodycar5.GetComponent<Renderer>().material = blue;
			
			markercar1blue.SetActive(true);
			markercar2blue.SetActive(true);
			markercar3blue.SetActive(true);
			markercar4blue.SetActive(true);
			markercar5blue.SetActive(true);
			
			markercar1yellow.SetActive(false);
			markercar2yellow.SetActive(false);
			markercar3yellow.SetActive(false);
			markercar4yellow.SetActive(false);
			markercar5yellow.SetActive(false);
			
			markercar1red.SetActive(false);
			markercar2red.SetActive(false);
			markercar3red.SetActive(false);
			markercar4red.SetActive(false);
			markercar5red.SetActive(false);
			
			markercar1chrome.SetActive(false);
			markercar2chrome.SetActive(false);
			markercar3chrome.SetActive(false);
			markercar4chrome.SetActive(false);
			markercar5chrome.SetActive(false);
			
			markercar1gold.SetActive(false);
			markercar2gold.SetActive(false);
			markercar3gold.SetActive(false);
			markercar4gold.SetActive(false);
			markercar5gold.SetActive(false);
		}
		if (MainMenu.selectedcolor == 3){
			bodycar1.GetComponent<Renderer>().material = red;
			bodycar2.GetComponent<Renderer>().material = red;
			bodycar3.GetComponent<Renderer>().material = red;
			bodycar4.GetComponent<Renderer>().material = red;
			bodycar5.GetComponent<Renderer>().material = red;
			
			markercar1red.SetActive(true);
			markercar2red.SetActive(true);
			markercar3red.SetActive(true);
			markercar4red.SetActive(true);
			markercar5red.SetActive(true);
			
			markercar1yellow.SetActive(false);
			markercar2yellow.SetActive(false);
			markercar3yellow.SetActive(false);
			markercar4yellow.SetActive(false);
			markercar5yellow.SetActive(false);
			
			markercar1blue.SetActive(false);
			markercar2blue.SetActive(false);
			markercar3blue.SetActive(false);
			markercar4blue.SetActive(false);
			markercar5blue.SetActive(false);
			
			markercar1chrome.SetActive(false);
			markercar2chrome.SetActive(false);
			markercar3chrome.SetActive(false);
			markercar4chrome.SetActive(false);
			markercar5chrome.SetActive(false);
			
			markercar1gold.SetActive(false);
			markercar2gold.SetActive(false);
			markercar3gold.SetActive(false);
			markercar4gold.SetActive(false);
			markercar5gold.SetActive(false);
		}
		if (MainMenu.selectedcolor == 4){
			bodycar1.GetComponent<Renderer>().material = chrome;
			bodycar2.GetComponent<Renderer>().material = chrome;
			bodycar3.GetComponent<Renderer>().material = chrome;
			bodycar4.GetComponent<Renderer>().material = chrome;
			bodycar5.GetComponent<Renderer>().material = chrome;
			
			markercar1chrome.SetActive(true);
			markercar2chrome.SetActive(true);
			markercar3chrome.SetActive(true);
			markercar4chrome.SetActive(true);
			markercar5chrome.SetActive(true);
			
			markercar1yellow.SetActive(false);
			markercar2yellow.SetActive(false);
			markercar3yellow.SetActive(false);
			markercar4yellow.SetActive(false);
			markercar5yellow.SetActive(false);
			
			markercar1blue.SetActive(false);
			markercar2blue.SetActive(false);
			markercar3blue.SetActive(false);
			markercar4blue.SetActive(false);
			markercar5blue.SetActive(false);
			
			markercar1red.SetActive(false);
			markercar2red.SetActive(false);
			markercar3red.SetActive(false);
			markercar4red.SetActive(false);
			markercar5red.SetActive(false);
			
			markercar1gold.SetActive(false);
			markercar2gold.SetActive(false);
			markercar3gold.SetActive(false);
			markercar4gold.SetActive(false);
			markercar5gold.SetActive(false);
		}
		if (MainMenu.selectedcolor == 5){
			bodycar1.GetComponent<Renderer>().material = gold;
			bodycar2.GetComponent<Renderer>().material = gold;
			bodycar3.GetComponent<Renderer>().material = gold;
			bodycar4.GetComponent<Renderer>().material = gold;
			bodycar5.GetComponent<Renderer>().material = gold;
			
			markercar1gold.SetActive(true);
			markercar2gold.SetActive(true);
			markercar3gold.SetActive(true);
			markercar4gold.SetActive(true);
			markercar5gold.SetActive(true);
			
			markercar1yellow.SetActive(false);
			markercar2yellow.SetActive(false);
			markercar3yellow.SetActive(false);
			markercar4yellow.SetActive(false);
			markercar5yellow.SetActive(false);
			
			markercar1blue.SetActive(false);
			markercar2blue.SetActive(false);
			markercar3blue.SetActive(false);
			markercar4blue.SetActive(false);
			markercar5blue.SetActive(false);
			
			markercar1red.SetActive(false);
			markercar2red.SetActive(false);
			markercar3red.SetActive(false);
			markercar4red.SetActive(false);
			markercar5red.SetActive(false);
			
			markercar1chrome.SetActive(false);
			markercar2chrome.SetActive(false);
			markercar3chrome.SetActive(false);
			markercar4chrome.SetActive(false);
			markercar5chrome.SetActive(false);
		}
		
		//upgrade engines of cars
		if (PlayerPrefs.GetInt("CAR1ENGINE") == 1){
			playercar1.GetComponent<RCCCarControllerV2>().engineTorque = 1000f;
		}
		if (PlayerPrefs.GetInt("CAR1ENGINE") == 2){
			playercar1.GetComponent<RCCCarControllerV2>().engineTorque = 1050f;
		}
		if (PlayerPrefs.GetInt("CAR1ENGINE") == 3){
			playercar1.GetComponent<RCCCarControllerV2>().engineTorque = 1100f;
		}
		if (PlayerPrefs.GetInt("CAR1ENGINE") == 4){
			playercar1.GetComponent<RCCCarControllerV2>().engineTorque = 1150f;
		}
		if (PlayerPrefs.GetInt("CAR1ENGINE") == 5){
			playercar1.GetComponent<RCCCarControllerV2>().engineTorque = 1200f;
		}
		
		if (PlayerPrefs.GetInt("CAR2ENGINE") == 1){
			playercar2.GetComponent<RCCCarControllerV2>().engineTorque = 1300f;
		}
		if (PlayerPrefs.GetInt("CAR2ENGINE") == 2){
			playercar2.GetComponent<RCCCarControllerV2>().engineTorque = 1350f;
		}
		if (PlayerPrefs.GetInt("CAR2ENGINE") == 3){
			playercar2.GetComponent<RCCCarControllerV2>().engineTorque = 1400f;
		}
		if (PlayerPrefs.GetInt("CAR2ENGINE") == 4){
			playercar2.GetComponent<RCCCarControllerV2>().engineTorque = 1450f;
		}
		if (PlayerPrefs.GetInt("CAR2ENGINE") == 5){
			playercar2.GetComponent<RCCCarControllerV2>().engineTorque = 1500f;
		}
		
		if (PlayerPrefs.GetInt("CAR3ENGINE") == 1){
			playercar3.GetComponent<RCCCarControllerV2>().engineTorque = 1600f;
		}
		if (PlayerPrefs.GetInt("CAR3ENGINE") == 2){
			playercar3.GetComponent<RCCCarControllerV2>().engineTorque = 1650f;
		}
		if (PlayerPrefs.GetInt("CAR3ENGINE") == 3){
			playercar3.GetComponent<RCCCarControllerV2>().engineTorque = 1700f;
		}
		if (PlayerPrefs.GetInt("CAR3ENGINE") == 4){
			playercar3.GetComponent<RCCCarControllerV2>().engineTorque = 1750f;
		}
		if (PlayerPrefs.GetInt("CAR3ENGINE") == 5){
			playercar3.GetComponent<RCCCarControllerV2>().engineTorque = 1800f;
		}
		
		// Car 4's torque steps are not even: 2000, 2100, 2150, 2200, 2300.
		if (PlayerPrefs.GetInt("CAR4ENGINE") == 1){
			playercar4.GetComponent<RCCCarControllerV2>().engineTorque = 2000f;
		}
		if (PlayerPrefs.GetInt("CAR4ENGINE") == 2){
			playercar4.GetComponent<RCCCarControllerV2>().engineTorque = 2100f;
		}
		if (PlayerPrefs.GetInt("CAR4ENGINE") == 3){
			playercar4.GetComponent<RCCCarControllerV2>().engineTorque = 2150f;
		}
		if (PlayerPrefs.GetInt("CAR4ENGINE") == 4){
			playercar4.GetComponent<RCCCarControllerV2>().engineTorque = 2200f;
		}
		if (PlayerPrefs.GetInt("CAR4ENGINE") == 5){
			playercar4.GetComponent<RCCCarControllerV2>().engineTorque = 2300f;
		}
	
		// Car 5 jumps 150 between levels 3 and 4 (2600 to 2750), while its other steps are 50.
		if (PlayerPrefs.GetInt("CAR5ENGINE") == 1){
			playercar5.GetComponent<RCCCarControllerV2>().engineTorque = 2500f;
		}
		if (PlayerPrefs.GetInt("CAR5ENGINE") == 2){
			playercar5.GetComponent<RCCCarControllerV2>().engineTorque = 2550f;
		}
		if (PlayerPrefs.GetInt("CAR5ENGINE") == 3){
			playercar5.GetComponent<RCCCarControllerV2>().engineTorque = 2600f;
		}
		if (PlayerPrefs.GetInt("CAR5ENGINE") == 4){
			playercar5.GetComponent<RCCCarControllerV2>().engineTorque = 2750f;
		}
		if (PlayerPrefs.GetInt("CAR5ENGINE") == 5){
			playercar5.GetComponent<RCCCarControllerV2>().engineTorque = 2800f;
		}
		
		//upgrade gears of cars
		if (PlayerPrefs.GetInt("CAR1GEAR") == 1){
			playercar1.GetComponent<RCCCarControllerV2>().maxspeed = 100f;
		}
		if (PlayerPrefs.GetInt("CAR1GEAR") == 2){
			playercar1.GetComponent<RCCCarControllerV2>().maxspeed = 105f;
		}
		if (PlayerPrefs.GetInt("CAR1GEAR") == 3){
			playercar1.GetComponent<RCCCarControllerV2>().maxspeed = 110f;
		}
		if (PlayerPrefs.GetInt("CAR1GEAR") == 4){
			playercar1.GetComponent<RCCCarControllerV2>().maxspeed = 115f;
		}
		if (PlayerPrefs.GetInt("CAR1GEAR") == 5){
			playercar1.GetComponent<RCCCarControllerV2>().maxspeed = 120f;
		}
		
		if (PlayerPrefs.GetInt("CAR2GEAR") == 1){
			playercar2.GetComponent<RCCCarControllerV2>().maxspeed = 130f;
		}
		if (PlayerPrefs.GetInt("CAR2GEAR") == 2){
			playercar2.GetComponent<RCCCarControllerV2>().maxspeed = 135f;
		}
		if (PlayerPrefs.GetInt("CAR2GEAR") == 3){
			playercar2.GetComponent<RCCCarControllerV2>().maxspeed = 140f;
		}
		if (PlayerPrefs.GetInt("CAR2GEAR") == 4){
			playercar2.GetComponent<RCCCarControllerV2>().maxspeed = 145f;
		}
		if (PlayerPrefs.GetInt("CAR2GEAR") == 5){
			playercar2.GetComponent<RCCCarControllerV2>().maxspeed = 150f;
		}
		
		if (PlayerPrefs.GetInt("CAR3GEAR") == 1){
			playercar3.GetComponent<RCCCarControllerV2>().maxspeed = 150f;
		}
		if (PlayerPrefs.GetInt("CAR3GEAR") == 2){
			playercar3.GetComponent<RCCCarControllerV2>().maxspeed = 155f;
		}
		if (PlayerPrefs.GetInt("CAR3GEAR") == 3){
			playercar3.GetComponent<RCCCarControllerV2>().maxspeed = 160f;
		}
		if (PlayerPrefs.GetInt("CAR3GEAR") == 4){
			playercar3.GetComponent<RCCCarControllerV2>().maxspeed = 165f;
		}
		if (PlayerPrefs.GetInt("CAR3GEAR") == 5){
			playercar3.GetComponent<RCCCarControllerV2>().maxspeed = 170f;
		}
		
		// Cars 4 and 5 use uneven gear steps, for example 190 to 210 for car 4 between levels 2
		// and 3.
		if (PlayerPrefs.GetInt("CAR4GEAR") == 1){
			playercar4.GetComponent<RCCCarControllerV2>().maxspeed = 180f;
		}
		if (PlayerPrefs.GetInt("CAR4GEAR") == 2){
			playercar4.GetComponent<RCCCarControllerV2>().maxspeed = 190f;
		}
		if (PlayerPrefs.GetInt("CAR4GEAR") == 3){
			playercar4.GetComponent<RCCCarControllerV2>().maxspeed = 210f;
		}
		if (PlayerPrefs.GetInt("CAR4GEAR") == 4){
			playercar4.GetComponent<RCCCarControllerV2>().maxspeed = 220f;
		}
		if (PlayerPrefs.GetInt("CAR4GEAR") == 5){
			playercar4.GetComponent<RCCCarControllerV2>().maxspeed = 230f;
		}
		
		if (PlayerPrefs.GetInt("CAR5GEAR") == 1){
			playercar5.GetComponent<RCCCarControllerV2>().maxspeed = 200f;
		}
		if (PlayerPrefs.GetInt("CAR5GEAR") == 2){
			playercar5.GetComponent<RCCCarControllerV2>().maxspeed = 210f;
		}
		if (PlayerPrefs.GetInt("CAR5GEAR") == 3){
			playercar5.GetComponent<RCCCarControllerV2>().maxspeed = 230f;
		}
		if (PlayerPrefs.GetInt("CAR5GEAR") == 4){
			playercar5.GetComponent<RCCCarControllerV2>().maxspeed = 240f;
		}
		if (PlayerPrefs.GetInt("CAR5GEAR") == 5){
			playercar5.GetComponent<RCCCarControllerV2>().maxspeed = 250f;
		}

	}
	
	/// <summary>
	/// Stops each source captured in Start. Update calls this every frame after the race ends, so
	/// any sound that starts again is stopped on the next frame.
	/// </summary>
	void StopAllAudio(){

		for(int i=0; i<audiosources.Length; i++){
			audiosources[i].Stop();
		}
	}
	/// <summary>
	/// Opens a store page in the system browser through Application.OpenURL; it does not touch the
	/// race state.
	/// </summary>
	public void RevmobButton ()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio+Games");
	}

	/// <summary>
	/// Polls PlayerPrefs every frame instead of caching, so cash changes saved elsewhere, such as
	/// by RestartRaceYes, appear without any extra call.
	/// </summary>
	void Update() {
	   
		//get values from playerprefs
		cash = PlayerPrefs.GetInt ("CASH");
		experiencepoints = PlayerPrefs.GetInt("EXPERIENCEPOINTS");
		playerlevel = PlayerPrefs.GetInt("PLAYERLEVEL");
		playernamelabel.text = PlayerPrefs.GetString("PLAYERNAME");

		//update labels
		cashlabel.text = cash.ToString("0");
		experiencepointslabel.text = experiencepoints.ToString("0");
		playerlevellabel.text = "LV " + playerlevel.ToString("0");
		
		//calculate player level progress bar, then update it
		playerlevelfillamount = experiencepoints/1000f;
		playerlevelbar.fillAmount = playerlevelfillamount;
		
		//if we press the escape key do this...
		if(Input.GetKeyDown(KeyCode.Escape)){
		Time.timeScale = 0f;
		controlspanel.GetComponent<TweenAlpha>().PlayReverse ();
		quitgamepanel.GetComponent<TweenAlpha>().PlayForward ();
		topbarpanel.GetComponent<TweenAlpha>().PlayForward ();
		mapcamera.SetActive(false);
		}
				
		//complete race?
		if (RaceEnd.racecompleted == true){
			complete = true;
		}

		//if complete, do this...
		if (complete){
					
			//show video ad
			if (!once){		
				
				if (Advertisement.IsReady()){
					Advertisement.Show();
				}
				else {
					//show a video ad
					HZVideoAd.show("default");
					HZVideoAd.fetch("default");
				}
					
				controlspanel.GetComponent<TweenAlpha>().PlayReverse();
				completedpanel.GetComponent<TweenAlpha>().PlayForward ();
				racestats.GetComponent<TweenPosition>().PlayForward ();
				racerewards.GetComponent<TweenPosition>().PlayForward ();
				topbarpanel.GetComponent<TweenAlpha>().PlayForward ();
						
				once = true;
			}
			
			// These three steps run every frame after the finish, not just once. They keep the
			// game frozen and silent until a button loads another scene.
			StopAllAudio();
			Time.timeScale = 0f;
			mapcamera.SetActive(false);
		}
	}

	//pause game, show objects
	public void PauseGameButton (){
		
		if (Advertisement.IsReady()){
			Advertisement.Show();
		}
		else {
		    //show a video ad
		    HZVideoAd.show("default");
			HZVideoAd.fetch("default");
		}
		 
		
		Time.timeScale = 0f;
		pausepanel.GetComponent<TweenAlpha>().PlayForward ();
		controlspanel.GetComponent<TweenAlpha>().PlayReverse();
		topbarpanel.GetComponent<TweenAlpha>().PlayForward ();
		mapcamera.SetActive(false);
	}

	//change camera
	public void Changecamera() {
		if (maincamera.activeInHierarchy) {
			maincamera.SetActive(false);
			camera1.SetActive(true);
			camera2.SetActive(true);
			camera3.SetActive(true);
			camera4.SetActive(true);
			camera5.SetActive(true);
		}else {
			maincamera.SetActive(true);
			camera1.SetActive(false);
			camera2.SetActive(false);
			camera3.SetActive(false);
			camera4.SetActive(false);
			camera5.SetActive(false);
		}
	}
	
	//quit game
	public void quitgameyes(){
		Application.Quit();
	}
	
	/// <summary>
	/// Reverses what the Escape key does: the quit panel fades out, the controls return, time runs
	/// again and the map camera comes back on.
	/// </summary>
	public void QuitgameNo(){
		quitgamepanel.GetComponent<TweenAlpha>().PlayReverse ();
		controlspanel.GetComponent<TweenAlpha>().PlayForward();
		Time.timeScale = 1f;
		mapcamera.SetActive(true);
		topbarpanel.GetComponent<TweenAlpha>().PlayReverse ();
	}
	
	//resume game
	public void ResumeGameButton (){
		Time.timeScale = 1f;
		pausepanel.GetComponent<TweenAlpha>().PlayReverse ();
		controlspanel.GetComponent<TweenAlpha>().PlayForward();
		topbarpanel.GetComponent<TweenAlpha>().PlayReverse ();
		mapcamera.SetActive(true);	
	}
	
	//go to main menu
	public void MainMenuButton (){
		Application.LoadLevel(0);
	}
	
	public void AdClickButton (){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.top.traffic.car.racing");
	}
	
	//restart game, show window
	public void RestartGameButton (){
		if (MainMenu.selectedmode == 1){
			Application.LoadLevel(Application.loadedLevel); //restart game in classic
		}else{
			restartracepanel.GetComponent<TweenAlpha>().PlayForward();
			topbarpanel.GetComponent<TweenAlpha>().PlayReverse();
			
			// A panel caught partway through its fade has alpha below 1 and is left as it is.
			if (pausepanel.alpha == 1){
				pausepanel.GetComponent<TweenAlpha>().PlayReverse();										
			}
			if (completedpanel.alpha == 1){
				completedpanel.GetComponent<TweenAlpha>().PlayReverse();										
			}
		}
	}

	/// <summary>
	/// Charges 1000 times the challenge number and then reloads the current scene. cash is the
	/// value from the last Update, and the reduced total is saved before loading, so the new scene
	/// reads the lower amount. In classic mode, or with a selection that matches no branch, nothing
	/// happens.
	/// </summary>
	public void RestartRaceYes(){
		if (MainMenu.selectedmode == 2){
			if (MainMenu.selectedchallange == 1){
				restartcostlabel.text = "1000 Cash";
				
				// Example: with 2500 cash, challenge 2 costs 2000, so 500 is saved and the scene
				// reloads. With 1500 cash, only the earn-more label is enabled and the player
				// stays on the panel.
				if (cash >= 1000){
					cash-=1000;
					PlayerPrefs.SetInt ("CASH", cash);
					Application.LoadLevel(Application.loadedLevel);
				}else{
					restartgameearnmore.enabled = true; //earn more cash
				}
			}
			if (MainMenu.selectedchallange == 2){
				restartcostlabel.text = "2000 Cash";
				
				if (cash >= 2000){
					cash-=2000;
					PlayerPrefs.SetInt ("CASH", cash);
					Application.LoadLevel(Application.loadedLevel);
				}else{
					restartgameearnmore.enabled = true; //earn more cash
				}
			}
			if (MainMenu.selectedchallange == 3){
				restartcostlabel.text = "3000 Cash";
				
				if (cash >= 3000){
					cash-=3000;
					PlayerPrefs.SetInt ("CASH", cash);
					Application.LoadLevel(Application.loadedLevel);
				}else{
					restartgameearnmore.enabled = true; //earn more cash
				}
			}
			if (MainMenu.selectedchallange == 4){
				restartcostlabel.text = "4000 Cash";
				
				if (cash >= 4000){
					cash-=4000;
					PlayerPrefs.SetInt ("CASH", cash);
					Application.LoadLevel(Application.loadedLevel);
				}else{
					restartgameearnmore.enabled = true; //earn more cash
				}
			}
			if (MainMenu.selectedchallange == 5){
				restartcostlabel.text = "5000 Cash";
				
				if (cash >= 5000){
					cash-=5000;
					PlayerPrefs.SetInt ("CASH", cash);
					Application.LoadLevel(Application.loadedLevel);
				}else{
					restartgameearnmore.enabled = true; //earn more cash
				}
			}
			if (MainMenu.selectedchallange == 6){
				restartcostlabel.text = "6000 Cash";
				
				if (cash >= 6000){
					cash-=6000;
					PlayerPrefs.SetInt ("CASH", cash);
					Application.LoadLevel(Application.loadedLevel);
				}else{
					restartgameearnmore.enabled = true; //earn more cash
				}
			}
			if (MainMenu.selectedchallange == 7){
				restartcostlabel.text = "7000 Cash";
				
				if (cash >= 7000){
					cash-=7000;
					PlayerPrefs.SetInt ("CASH", cash);
					Application.LoadLevel(Application.loadedLevel);
				}else{
					restartgameearnmore.enabled = true; //earn more cash
				}
			}
			if (MainMenu.selectedchallange == 8){
				restartcostlabel.text = "8000 Cash";
				
				if (cash >= 8000){
					cash-=8000;
					PlayerPrefs.SetInt ("CASH", cash);
					Application.LoadLevel(Application.loadedLevel);
				}else{
					restartgameearnmore.enabled = true; //earn more cash
				}
			}
		}

		// In timed mode the label is first set to "1000 Cash". Challenges 2 to 8 then overwrite it
		// with their own price, so the final text matches the amount checked below.
		if (MainMenu.selectedmode == 3){
			restartcostlabel.text = "1000 Cash";
			
			if (MainMenu.selectedtimechallange == 1){
				
				if (cash >= 1000){
					cash-=1000;
					PlayerPrefs.SetInt ("CASH", cash);
					Application.LoadLevel(Application.loadedLevel);
				}else{
					restartgameearnmore.enabled = true; //earn more cash
				}
			}
			if (MainMenu.selectedtimechallange == 2){
				restartcostlabel.text = "2000 Cash";
				
				if (cash >= 2000){
					cash-=2000;
					PlayerPrefs.SetInt ("CASH", cash);
					Application.LoadLevel(Application.loadedLevel);
				}else{
					restartgameearnmore.enabled = true; //earn more cash
				}
			}
			if (MainMenu.selectedtimechallange == 3){
				restartcostlabel.text = "3000 Cash";
				
				if (cash >= 3000){
					cash-=3000;
					PlayerPrefs.SetInt ("CASH", cash);
					Application.LoadLevel(Application.loadedLevel);
				}else{
					restartgameearnmore.enabled = true; //earn more cash
				}
			}
			if (MainMenu.selectedtimechallange == 4){
				restartcostlabel.text = "4000 Cash";
				
				if (cash >= 4000){
					cash-=4000;
					PlayerPrefs.SetInt ("CASH", cash);
					Application.LoadLevel(Application.loadedLevel);
				}else{
					restartgameearnmore.enabled = true; //earn more cash
				}
			}
			if (MainMenu.selectedtimechallange == 5){
				restartcostlabel.text = "5000 Cash";
				
				if (cash >= 5000){
					cash-=5000;
					PlayerPrefs.SetInt ("CASH", cash);
					Application.LoadLevel(Application.loadedLevel);
				}else{
					restartgameearnmore.enabled = true; //earn more cash
				}
			}
			if (MainMenu.selectedtimechallange == 6){
				restartcostlabel.text = "6000 Cash";
				
				if (cash >= 6000){
					cash-=6000;
					PlayerPrefs.SetInt ("CASH", cash);
					Application.LoadLevel(Application.loadedLevel);
				}else{
					restartgameearnmore.enabled = true; //earn more cash
				}
			}
			if (MainMenu.selectedtimechallange == 7){
				restartcostlabel.text = "7000 Cash";
				
				if (cash >= 7000){
					cash-=7000;
					PlayerPrefs.SetInt ("CASH", cash);
					Application.LoadLevel(Application.loadedLevel);
				}else{
					restartgameearnmore.enabled = true; //earn more cash
				}
			}
			// Highest timed tier: restarting costs 8000, and the prize set in Start is 16000.
			if (MainMenu.selectedtimechallange == 8){
				restartcostlabel.text = "8000 Cash";
				
				if (cash >= 8000){
					cash-=8000;
					PlayerPrefs.SetInt ("CASH", cash);
					Application.LoadLevel(Application.loadedLevel);
				}else{
					restartgameearnmore.enabled = true; //earn more cash
				}
			}
		}
	}

}
