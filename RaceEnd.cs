/*
 * Tracks the player's race clock and, when the player's car reaches this finish trigger, works out
 * finishing place, bonuses, experience and cash, shows them on labels and saves them to
 * PlayerPrefs. Update picks the active player car each frame and advances the clock only while
 * that car's RCCCarControllerV2 is enabled. OnTriggerEnter disables that controller at the finish,
 * which freezes the clock and sets racecompleted. Other colliders that enter first raise counter,
 * and counter becomes the place. The once flag limits rewards and saving to a single pass, while
 * the summary labels keep refreshing.
 */
using UnityEngine;
using UnityEngine.UI;

public class RaceEnd : MonoBehaviour {

	public UILabel goodshiftlabel;
	public UILabel perfectshiftlabel;
	public UILabel lateshiftlabel;
	public UILabel leveltimer;
	public UILabel positionlabel;
	public UILabel racetimelabel;
	public UILabel perfectshiftslabel;
	public UILabel goodshiftslabel;
	public UILabel timebonuslabel;
	public UILabel levelbonuslabel;
	public UILabel experiencepointslabel;
	public UILabel totalcashlabel;

	/// <summary>
	/// Number of non-player colliders that entered the finish trigger before the player; 0 becomes
	/// first place and 3 becomes fourth.
	/// </summary>
	private int counter;

	private int playerposition;
	private int playerlevel;
	private int experiencepoints;
	private int cash;

	private float racetime;
	private int perfectshifts;
	private int goodshifts;

	private int timebonus;
	private int levelbonus;
	private int totalexperiencepoints;
	private int totalcash;

	/// <summary>
	/// Public static so other scripts can raise them during the race; Start zeroes them, and the
	/// reward step reads them after the player finishes.
	/// </summary>
	public static int goodshiftscounter;
	public static int perfectshiftscounter;
	public static bool racecompleted;
	
	/// <summary>
	/// Set from outside this script; Update only mirrors each flag onto the visibility of its
	/// matching label every frame.
	/// </summary>
	public static bool goodshift;
	public static bool perfectshift;
	public static bool lateshift;
	
	/// <summary>
	/// Seconds driven so far, growing only while the selected car's controller is enabled.
	/// </summary>
	private float timer;
	private float challangetimer;
	
	public GameObject playercar1;
	public GameObject playercar2;
	public GameObject playercar3;
	public GameObject playercar4;
	public GameObject playercar5;
	
	private GameObject selectedcar;

	/// <summary>
	/// Stays false until the rewards have been added and saved, so the award block runs once even
	/// though racecompleted stays true on every later frame.
	/// </summary>
	private bool once;

	void Start () {
		counter = 0;

		playerposition = 0;

		perfectshifts = 0;
		goodshifts = 0;

		perfectshiftscounter = 0;
		goodshiftscounter = 0;
		
		racecompleted = false;

		goodshift = false;
		perfectshift = false;
		lateshift = false;
		
		// The checks run in order, so if several cars are active the highest-numbered active one
		// ends up selected.
		if(playercar1.activeInHierarchy)
			selectedcar = playercar1;
		if(playercar2.activeInHierarchy)
			selectedcar = playercar2;
		if(playercar3.activeInHierarchy)
			selectedcar = playercar3;
		if(playercar4.activeInHierarchy)
			selectedcar = playercar4;
		if(playercar5.activeInHierarchy)
			selectedcar = playercar5;
	}
	
	void Update () {
		if(playercar1.activeInHierarchy)
			selectedcar = playercar1;
		if(playercar2.activeInHierarchy)
			selectedcar = playercar2;
		if(playercar3.activeInHierarchy)
			selectedcar = playercar3;
		if(playercar4.activeInHierarchy)
			selectedcar = playercar4;
		if(playercar5.activeInHierarchy)
			selectedcar = playercar5;

		// Reread every frame, so the reward step starts from the saved totals and adds to them
		// before writing them back.
		experiencepoints = PlayerPrefs.GetInt("EXPERIENCEPOINTS");
		playerlevel = PlayerPrefs.GetInt("PLAYERLEVEL");
		cash = PlayerPrefs.GetInt("CASH");

		if(perfectshift)
			perfectshiftlabel.enabled = true;
		else
			perfectshiftlabel.enabled = false;

		if(goodshift)
			goodshiftlabel.enabled = true;
		else
			goodshiftlabel.enabled = false;

		if(lateshift)
			lateshiftlabel.enabled = true;
		else
			lateshiftlabel.enabled = false;

		// RaceStart enables this controller after its countdown and OnTriggerEnter disables it at
		// the finish, so the clock runs only between those two moments.
		if(selectedcar.GetComponent<RCCCarControllerV2>().enabled == true){
			timer += Time.deltaTime;
			if(General.timerchallange >= 0)
				General.timerchallange -= Time.deltaTime;
			// Mode 3 shows the shrinking challenge time, and every other mode shows the elapsed
			// time, both to one decimal place.
			if(MainMenu.selectedmode != 3)
				leveltimer.text = timer.ToString("F1");
			if(MainMenu.selectedmode == 3)
				leveltimer.text = General.timerchallange.ToString("F1");
		}
			
		if(racecompleted == true){

			if(counter == 0)
				playerposition = 1;
			else if(counter == 1)
				playerposition = 2;
			else if(counter == 2)
				playerposition = 3;
			else if(counter == 3)
				playerposition = 4;

			racetime = timer;
			perfectshifts = perfectshiftscounter;
			goodshifts = goodshiftscounter;

			// Faster times earn bigger bonuses. Each band is worth 10 more than the one above it, up to
			// 90 for any time under 20 s.
			if(racetime >= 35)
				timebonus = 10;
			if(racetime >= 32 && racetime < 35)
				timebonus = 20;
			if(racetime >= 30 && racetime < 32)
				timebonus = 30;
			if(racetime >= 28 && racetime < 30)
				timebonus = 40;
			if(racetime >= 26 && racetime < 28)
				timebonus = 50;
			if(racetime >= 24 && racetime < 26)
				timebonus = 60;
			if(racetime >= 22 && racetime < 24)
				timebonus = 70;
			if(racetime >= 20 && racetime < 22)
				timebonus = 80;
			if(racetime < 20)
				timebonus = 90;
			
			// Example: level 2 gives a level bonus of 20.
			levelbonus = playerlevel*10;

			if(!once){
				// Worked example: 3 perfect shifts, 4 good shifts, a 27.4 s race (time bonus 50)
				// and level 2 give 30 + 20 + 50 + 20 = 120, which is doubled below to 240.
				totalexperiencepoints = perfectshiftscounter*10;
				totalexperiencepoints += goodshiftscounter*5;
				totalexperiencepoints += timebonus;
				totalexperiencepoints += levelbonus;

				// Mode 1 pays by place: 5000, 3000, 1500 or nothing.
				if(MainMenu.selectedmode == 1){

					if(playerposition == 1){
						totalcash += 5000;
						positionlabel.text = "FIRST";
					}
					
					if(playerposition == 2){
						totalcash += 3000;
						positionlabel.text = "SECOND";
					}
					
					if(playerposition == 3){
						totalcash += 1500;
						positionlabel.text = "THIRD";
					}
					
					if(playerposition == 4){
						totalcash += 0;
						positionlabel.text = "FOURTH";
					}

				}

				// Mode 2 pays General.winningprize only for first place.
				if(MainMenu.selectedmode == 2){
					if(playerposition == 1){
						totalcash += General.winningprize;
						positionlabel.text = "FIRST";
					}
					else{
						positionlabel.text = "SECOND";
					}
				}

				if(MainMenu.selectedmode == 3){
					positionlabel.text = "--";
					// Mode 3 pays the prize only if the race time beats General.timerchallangelimit.
					if(racetime < General.timerchallangelimit){
						totalcash += General.winningprize;
					}
				}

				totalexperiencepoints *= 2;
				experiencepointslabel.text = totalexperiencepoints.ToString("0");
				experiencepoints += totalexperiencepoints;
				
				totalcashlabel.text = totalcash.ToString("0");
				cash += totalcash;
				
				// Example: 950 saved points plus 240 earned makes 1190, which leaves 190 and
				// raises the level by one; at most one level is added per race.
				if(experiencepoints > 1000){
					experiencepoints -= 1000;
					playerlevel += 1;
					PlayerPrefs.SetInt("PLAYERLEVEL",playerlevel);
				}
				PlayerPrefs.SetInt("EXPERIENCEPOINTS",experiencepoints);
				
				PlayerPrefs.SetInt("CASH",cash);
				
				once = true;
			}
			
			// These run every frame after the finish, and racetime stays fixed because the
			// disabled controller has stopped the clock.
			racetimelabel.text = racetime.ToString("0");
			perfectshiftslabel.text = perfectshifts.ToString();
			goodshiftslabel.text = goodshifts.ToString("0");
			timebonuslabel.text = timebonus.ToString("0");
			levelbonuslabel.text = levelbonus.ToString("0");	

		}

	}
	
	/// <summary>
	/// A collider tagged PlayerCar ends the race for the player and stops its car; any other
	/// collider that enters first raises counter and moves the player's place down by one.
	/// </summary>
	public void OnTriggerEnter(Collider col){

		if(col.gameObject.tag == "PlayerCar")
		{
			racecompleted = true;
			selectedcar.GetComponent<RCCCarControllerV2>().enabled = false;
			
		}
		else
			counter+=1;
		
	}
}
