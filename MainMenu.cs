/*
 * Runs the menu scene of a racing game: a first-run name prompt, a five-car picker with unlock
 * prices, a paint and upgrade shop, a three-mode picker with sixteen paid challenges, a
 * three-track picker that loads a race scene, rewarded ads and a quit dialog. Saved progress lives
 * in PlayerPrefs: CASH, unlock flags, paint flags and part levels from 1 to 5. The cash field is
 * only a working copy that Update reloads every frame. Button handlers change three counters (car,
 * mode, track), five shopforcar flags and PlayerPrefs keys, and Update redraws labels, locks,
 * bars, tweens and cameras from that state each frame. The expected path is PlayGame,
 * SelectCarButton, then SelectModeButton or a challenge button, then SelectTrackButton, which
 * leaves the picks in static fields and loads a scene by build index.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

/// <summary>
/// The public methods take no arguments and return nothing, so they fit button callbacks. Apart
/// from ShowAD, HeyzapAD and the five CarNShop methods, none of them is called from inside this
/// class. The many public object references are expected to be assigned in the Inspector, because
/// the class never looks any of them up itself.
/// </summary>
public class MainMenu : MonoBehaviour {
	
	/// <summary>
	/// The navigation handlers switch these cameras on and off in pairs as the screen changes. For
	/// example, PlayGame turns on carselectioncamera, and SelectCarButton swaps it for maincamera
	/// when moving on to mode selection.
	/// </summary>
	public GameObject maincamera;
	public GameObject carselectioncamera;
	/// <summary>
	/// ShopButton enables only the shop camera that matches carcounter, so shopcameracar3 shows
	/// when carcounter is 2. BackToCarSelectionFromShop turns all five off again.
	/// </summary>
	public GameObject shopcameracar1;
	public GameObject shopcameracar2;
	public GameObject shopcameracar3;
	public GameObject shopcameracar4;
	public GameObject shopcameracar5;
	/// <summary>
	/// A chosen mode or challenge turns this camera on in place of maincamera.
	/// BackToModeSelectionFromTrackSelection reverses that swap.
	/// </summary>
	public GameObject trackselectioncamera;
	
	/// <summary>
	/// For each trackcounter value, Update activates one of these three scene objects and
	/// deactivates the other two: forest for 0, desert for 1 and city for 2.
	/// </summary>
	public GameObject trackDesert;
	public GameObject trackForest;
	public GameObject trackCity;
	public GameObject car1;
	public GameObject car2;
	public GameObject car3;
	public GameObject car4;
	public GameObject car5;
	/// <summary>
	/// These are the target transforms the car-selection camera eases toward. Point N is used when
	/// carcounter is N − 1, so carcounter 0 aims at carselectionpoint1.
	/// </summary>
	public GameObject carselectionpoint1;
	public GameObject carselectionpoint2;
	public GameObject carselectionpoint3;
	public GameObject carselectionpoint4;
	public GameObject carselectionpoint5;
	/// <summary>
	/// Screens are switched through each panel's TweenAlpha. The code plays it forward on the panel
	/// being entered and in reverse on the panel being left, as in PlayGame, which reverses
	/// mainmenupanel and forwards carselectionpanel.
	/// </summary>
	public UIPanel mainmenupanel;
	public UIPanel carselectionpanel;
	public UIPanel shoppanel;
	public UIPanel modeselectionpanel;
	public UIPanel trackselectionpanel;
	public UIPanel quitgamepanel;
	public UIPanel topmenubarpanel;
	/// <summary>
	/// This panel and playerinput are always shown or hidden together: in Start, in Update while
	/// FBHandler.loggedin is true, and in PlayerNameSubmitButton.
	/// </summary>
	public GameObject inputnamepanel;
	/// <summary>
	/// Update activates modechallangesenabled only when modecounter is 1, and modetimetrailenabled
	/// only when modecounter is 2. At mode 0 both are inactive.
	/// </summary>
	public GameObject modechallangesenabled;
	public GameObject modetimetrailenabled;
	public UISprite playerinput;
	/// <summary>
	/// These mode and track tiles each carry a TweenPosition. Update plays the tween in reverse on
	/// the selected tile and forward on the others, once per change of counter.
	/// </summary>
	public UISprite modeclassic;
	public UISprite modechallanges;
	public UISprite modetimetrail;
	public UISprite trackdesertsprite;
	public UISprite trackforestsprite;
	public UISprite trackcitysprite;
	/// <summary>
	/// The fill is set every frame to experiencepoints / 1000, so 1000 or more XP shows a full bar.
	/// </summary>
	public UISprite playerlevelbar;
	/// <summary>
	/// Update hides the previous arrow at index 0 and the next arrow at the last index for cars,
	/// modes and tracks. These are the only limits on the counters.
	/// </summary>
	public UISprite nextcarsprite;
	public UISprite previouscarsprite;
	public UISprite nextmodesprite;
	public UISprite previousmodesprite;
	public UISprite nexttracksprite;
	public UISprite previoustracksprite;
	/// <summary>
	/// The car stat bars are zeroed by NextCarButton and PreviousCarButton, then raised by Update
	/// toward the viewed car's target values.
	/// </summary>
	public UISprite cardetailsspeedfillbar;
	public UISprite cardetailsaccfillbar;
	public UISprite cardetsilsgearsfillbar;
	public UISprite cardetailsgripfillbar;
	/// <summary>
	/// The upgrade bars show the part level in steps of 0.2, from 0.2 at level 1 to 1.0 at level 5.
	/// The CarNShop methods write them.
	/// </summary>
	public UISprite engineupgradebar;
	public UISprite suspensionupgradebar;
	public UISprite gearupgradebar;
	public UISprite tyreupgradebar;
	/// <summary>
	/// The CarNShop methods turn an upgrade button and its label on at level 1 and off at level 5.
	/// </summary>
	public UISprite engineupgradebutton;
	public UISprite suspensionupgradebutton;
	public UISprite gearupgradebutton;
	public UISprite tyreupgradebutton;
	public UISprite cardetailsbackground;
	/// <summary>
	/// The lock sprite and price label show while the viewed car lacks its CARnUNLOCK key. Car 1
	/// has no such key and is never shown locked.
	/// </summary>
	public UISprite carselectionlock;
	/// <summary>
	/// Each paint lock and its price label are shown until the matching colour key for the car in
	/// the shop reads 1. Update checks this every frame.
	/// </summary>
	public UISprite shopcolorredlock;
	public UISprite shopcolorbluelock;
	public UISprite shopcolorchromelock;
	public UISprite shopcolorgoldlock;
	public UISprite modeselectionlock;
	public UISprite trackselectionlock;
	/// <summary>
	/// PlayerNameSubmitButton saves this label's current text as PLAYERNAME.
	/// </summary>
	public UILabel playernamelabel;
	public UILabel topbarplayername;
	/// <summary>
	/// Each cost label shows the price of the next upgrade step, which is exactly what the matching
	/// upgrade button charges at that level.
	/// </summary>
	public UILabel carenginecost;
	public UILabel cargearcost;
	public UILabel carsuspensioncost;
	public UILabel cartyrecost;
	/// <summary>
	/// The car name and spec labels are rewritten every frame from fixed strings for the current
	/// carcounter.
	/// </summary>
	public UILabel carselectioncarname;
	public UILabel cardetailsenginetype;
	public UILabel cardetailscylinders;
	public UILabel cardetailsgears;
	public UILabel cardetailspiston;
	public UILabel cardetailsvalve;
	public UILabel cardetailstorque;
	public UILabel cardetailscompressionratio;
	public UILabel cardetailsbore;
	/// <summary>
	/// The BoxCollider on this label is what makes the shop reachable from car selection. Update
	/// enables it only when the viewed car is owned.
	/// </summary>
	public UILabel carselectionshoplabel;
	/// <summary>
	/// Any purchase handler that finds too little cash enables one of these earn-more labels.
	/// Update's shared countdown hides it again.
	/// </summary>
	public UILabel carselectionearnmorecashlabel;
	public UILabel carselectionpricelabel;
	/// <summary>
	/// Update sets the text to "NEXT" or "UNLOCK". SelectCarButton compares against those exact
	/// strings, so changing the wording in one place breaks the other.
	/// </summary>
	public UILabel carselectionnextlabel;
	public UILabel shopearnmorelabel;
	public UILabel shopcarnamelabel;
	/// <summary>
	/// Update writes this as "LV " plus PLAYERLEVEL, for example "LV 1" for a new player.
	/// </summary>
	public UILabel playerlevellabel;
	public UILabel experiencepointslabel;
	public UILabel cashlabel;
	public UILabel upgradeenginelabel;
	public UILabel upgradesuspensionlabel;
	public UILabel upgradetyrelabel;
	public UILabel upgradegearlabel;
	/// <summary>
	/// Each paint price label is hidden together with its lock once that colour is owned for the
	/// car in the shop.
	/// </summary>
	public UILabel redcolorprice;
	public UILabel bluecolorprice;
	public UILabel chromecolorprice;
	public UILabel goldcolorprice;
	public UILabel modeselectionearnmore;
	public UILabel trackselectionearnmore;
	/// <summary>
	/// Update writes "NEXT" or "UNLOCK" into the mode next label. SelectModeButton compares against
	/// the "UNLOCK" string.
	/// </summary>
	public UILabel modeselectionpricelabel;
	public UILabel modeselectionnextlabel;
	
	/// <summary>
	/// Update writes "RACE" or "UNLOCK" into the track next label. SelectTrackButton branches on
	/// both exact strings.
	/// </summary>
	public UILabel trackselectionpricelabel;
	public UILabel trackselectionnextlabel;

	/// <summary>
	/// carcounter indexes the five cars from 0 to 4. Update's car block, ShopButton and
	/// SelectCarButton all branch on it, and selectedcar becomes carcounter + 1.
	/// </summary>
	int carcounter;
	/// <summary>
	/// modecounter is 0 for classic, 1 for challenges and 2 for time trial. The next and previous
	/// mode buttons change it.
	/// </summary>
	int modecounter;
	/// <summary>
	/// trackcounter is 0 for forest, 1 for desert and 2 for city. SelectTrackButton loads build
	/// index trackcounter + 2.
	/// </summary>
	int trackcounter;
	/// <summary>
	/// A shopforcar flag marks which car the shop is showing. ShopButton sets it, and
	/// BackToCarSelectionFromShop clears all five. Update, the colour buttons and the upgrade
	/// buttons each act on every flag that is true.
	/// </summary>
	bool shopforcar1;
	bool shopforcar2;
	bool shopforcar3;
	bool shopforcar4;
	bool shopforcar5;
	/// <summary>
	/// changemode and changetrack are latches. False means the tile tweens still have to play for
	/// the current counter, and Update sets them to true after playing.
	/// </summary>
	bool changemode;
	bool changetrack;
	
	int playerlevel;
	int experiencepoints;
	/// <summary>
	/// This is the working copy of the CASH key. Purchase handlers test and subtract it, then write
	/// it back with SetInt("CASH").
	/// </summary>
	int cash;
	float playerlevelfillamount;
	
	/// <summary>
	/// once guards the HZIncentivizedAd listener so that a single request shows at most one ad
	/// automatically. HeyzapAD resets it to false.
	/// </summary>
	bool once;
	/// <summary>
	/// QuitGame sets this flag to true. QuitGameNO reads it to decide whether the main menu panel
	/// should fade back in.
	/// </summary>
	bool quitfrommainmenu;
	
	/// <summary>
	/// The colour buttons swap the Renderer material on the shop object for the car whose
	/// shopforcar flag is true.
	/// </summary>
	public GameObject shopcar1object;
	public GameObject shopcar2object;
	public GameObject shopcar3object;
	public GameObject shopcar4object;
	public GameObject shopcar5object;
	/// <summary>
	/// These five materials match selectedcolor: yellow 1, blue 2, red 3, chrome 4 and gold 5.
	/// </summary>
	public Material yellowColor;
	public Material redColor;
	public Material blueColor;
	public Material chromeColor;
	public Material goldColor;
	
	/// <summary>
	/// These are the stat bar targets for each car. From car 1 to car 5, speed, gears and grip rise
	/// by 0.1 per car and acceleration by 0.05.
	/// </summary>
	float car1speedfillbarvalue=0.5f;
	float car1accfillbarvalue=0.55f;
	float car1gearsfillbarvalue=0.4f;
	float car1gripfillbarvalue=0.2f;
	float car2speedfillbarvalue=0.6f;
	float car2accfillbarvalue=0.6f;
	float car2gearsfillbarvalue=0.5f;
	float car2gripfillbarvalue=0.3f;
	float car3speedfillbarvalue=0.7f;
	float car3accfillbarvalue=0.65f;
	float car3gearsfillbarvalue=0.6f;
	float car3gripfillbarvalue=0.4f;
	float car4speedfillbarvalue=0.8f;
	float car4accfillbarvalue=0.7f;
	float car4gearsfillbarvalue=0.7f;
	float car4gripfillbarvalue=0.5f;
	float car5speedfillbarvalue=0.9f;
	float car5accfillbarvalue=0.75f;
	float car5gearsfillbarvalue=0.8f;
	float car5gripfillbarvalue=0.6f;
	
	/// <summary>
	/// These are static so they survive Application.LoadLevel into the race scene. selectedcar runs
	/// from 1 to 5, selectedmode is 1 classic, 2 challenges or 3 time trial, selectedtrack runs
	/// from 1 to 3, the two challenge fields from 1 to 8, and selectedcolor from 1 to 5. Nothing
	/// here resets them, so each value stays until the next choice of its kind overwrites it.
	/// </summary>
	public static int selectedcar;
	public static int selectedmode;
	public static int selectedtrack;
	public static int selectedchallange;
	public static int selectedtimechallange;
	public static int selectedcolor;
	/// <summary>
	/// earnmoretimer holds seconds of scaled time. It starts at 1 and is put back to 1 each time an
	/// earn-more label is hidden.
	/// </summary>
	float earnmoretimer=1f;
	
	// Use this for initialization
	void Start ()
	{
		// The time scale is reset because the quit dialog sets it to 0. Returning to this scene
		// from a paused state would otherwise leave time frozen, which also stops the delta-time
		// lerps and timers.
		Time.timeScale = 1;
		// USERNAME equals 1 marks a returning player. On the first run it is missing, so GetInt
		// returns 0 and the defaults below are written. Every part of every car starts at level 1
		// with 2000 cash, 200 XP and level 1.
		if(PlayerPrefs.GetInt ("USERNAME") != 1)
		{
			// A new player gets the typing widget and its panel. The top bar reads GUEST until
			// PlayerNameSubmitButton or a logged-in FBHandler replaces it.
			playerinput.enabled = true;
			inputnamepanel.SetActive(true);
			topbarplayername.text = "GUEST";
			// Level 1 has to be written here because the upgrade and shop code only recognises
			// levels 1 to 5. Without this step, a missing key would read 0 and no upgrade branch
			// would ever run.
			PlayerPrefs.SetInt ("CAR1ENGINE", 1);
			PlayerPrefs.SetInt ("CAR1SUSPENSION", 1);
			PlayerPrefs.SetInt ("CAR1TYRE", 1);
			PlayerPrefs.SetInt ("CAR1GEAR", 1);
			
			PlayerPrefs.SetInt ("CAR2ENGINE", 1);
			PlayerPrefs.SetInt ("CAR2SUSPENSION", 1);
			PlayerPrefs.SetInt ("CAR2TYRE", 1);
			PlayerPrefs.SetInt ("CAR2GEAR", 1);
			
			PlayerPrefs.SetInt ("CAR3ENGINE", 1);
			PlayerPrefs.SetInt ("CAR3SUSPENSION", 1);
			PlayerPrefs.SetInt ("CAR3TYRE", 1);
			PlayerPrefs.SetInt ("CAR3GEAR", 1);
			
			PlayerPrefs.SetInt ("CAR4ENGINE", 1);
			PlayerPrefs.SetInt ("CAR4SUSPENSION", 1);
			PlayerPrefs.SetInt ("CAR4TYRE", 1);
			PlayerPrefs.SetInt ("CAR4GEAR", 1);
			
			PlayerPrefs.SetInt ("CAR5ENGINE", 1);
			PlayerPrefs.SetInt ("CAR5SUSPENSION", 1);
			PlayerPrefs.SetInt ("CAR5TYRE", 1);
			PlayerPrefs.SetInt ("CAR5GEAR", 1);
			
			// The starting balances are written before the cash field is loaded at the end of
			// Start, so a new player's first frame shows 2000 cash, 200 XP and "LV 1".
			PlayerPrefs.SetInt ("CASH", 2000);
			PlayerPrefs.SetInt ("EXPERIENCEPOINTS", 200);
			PlayerPrefs.SetInt ("PLAYERLEVEL", 1);
		}
		
		else
		{
			// A returning player keeps every saved key, because the default block above runs only
			// when USERNAME is not 1. The top bar shows the saved PLAYERNAME.
			playerinput.enabled = false;
			inputnamepanel.SetActive(false);
			topbarplayername.text = PlayerPrefs.GetString("PLAYERNAME");
		}
		
		// Each visit to the scene starts at the first car, the classic mode and the forest track,
		// whatever was chosen last time.
		carcounter = 0;
		modecounter = 0;
		trackcounter = 0;
		// The car details background is drawn at half opacity.
		cardetailsbackground.alpha = 0.5f;
		
		// These start the unselected mode and track tiles off to the side. Update then plays the
		// selected tile in reverse, back into view.
		modetimetrail.GetComponent<TweenPosition>().PlayForward();
		modechallanges.GetComponent<TweenPosition>().PlayForward();
		trackcitysprite.GetComponent<TweenPosition>().PlayForward();
		trackdesertsprite.GetComponent<TweenPosition>().PlayForward();
		
		// These values are read after the first-run defaults above, so a new player starts with
		// the seeded 2000 cash rather than 0.
		cash = PlayerPrefs.GetInt ("CASH");
		experiencepoints = PlayerPrefs.GetInt ("EXPERIENCEPOINTS");
		playerlevel = PlayerPrefs.GetInt ("PLAYERLEVEL");
	}
	
	// Update is called once per frame
	void Update ()
	{

		// This runs every frame while logged in, so the Facebook name overrides any typed name. It
		// also marks USERNAME so the name panel stays hidden on later starts.
		if(FBHandler.loggedin)
		{
			// Writing USERNAME here also means the next Start takes the returning-player branch
			// and skips the first-run defaults, even if no name was ever typed.
			playerinput.enabled = false;
			inputnamepanel.SetActive(false);
			topbarplayername.text = FBHandler.username;
			PlayerPrefs.SetInt ("USERNAME", 1);
		}
		 
		// Escape opens the quit dialog and pauses time. Only QuitGameNO restores the time scale.
		if (Input.GetKeyDown (KeyCode.Escape))
		{
			quitgamepanel.GetComponent<TweenAlpha>().PlayForward();
			Time.timeScale = 0;
		}
		
		// The field is reloaded from PlayerPrefs every frame, so the saved CASH value is the
		// single source of truth. Any purchase has to call SetInt("CASH") before the frame ends,
		// or its change is lost.
		cash = PlayerPrefs.GetInt ("CASH");
		// The cash label reads CASH directly, so it shows the same value just loaded into cash.
		cashlabel.text = PlayerPrefs.GetInt ("CASH").ToString();
		
		// The XP number is read from PlayerPrefs each frame, unlike the bar below.
		experiencepointslabel.text = PlayerPrefs.GetInt ("EXPERIENCEPOINTS").ToString();
		
		playerlevellabel.text = "LV "+PlayerPrefs.GetInt ("PLAYERLEVEL").ToString();
		
		// Level progress equals experience divided by 1000. For example, 200 XP gives a fill of
		// 0.2. The divisor is a float so the division is done in floating point; int/int would
		// truncate to 0 for anything under 1000.
		// This uses the experiencepoints value read once in Start, not the value read from
		// PlayerPrefs each frame, so the bar does not follow changes to XP made while the menu is
		// open.
		playerlevelfillamount = experiencepoints/1000f;
		playerlevelbar.fillAmount = playerlevelfillamount;
		
		// One earnmoretimer is shared by all four "earn more" labels. Each label that is enabled
		// subtracts deltaTime in the same frame, so two visible labels would run the timer down
		// twice as fast. The value resets to 1 second after a label hides.
		if(shopearnmorelabel.enabled){
			// This counts down about one second of shown time. When the timer crosses zero, the
			// label hides and the timer resets to 1 for the next message.
			if(earnmoretimer>=0)
			{
				// Time.deltaTime is scaled, so while Escape has set timeScale to 0 the countdown
				// stops and a visible earn-more label stays on screen.
				earnmoretimer-=Time.deltaTime;
			}
			if(earnmoretimer<=0)
			{
				earnmoretimer=1;
				shopearnmorelabel.enabled = false;
			}
		}
	
		// The car-selection earn-more label uses the same countdown and shares earnmoretimer.
		if(carselectionearnmorecashlabel.enabled){
			if(earnmoretimer>=0)
			{
				earnmoretimer-=Time.deltaTime;
			}
			if(earnmoretimer<=0)
			{
				earnmoretimer=1;
				carselectionearnmorecashlabel.enabled = false;
			}
		}

		// The mode-selection earn-more label counts down on the same shared timer.
		if(modeselectionearnmore.enabled){
			if(earnmoretimer>=0)
			{
				earnmoretimer-=Time.deltaTime;
			}
			if(earnmoretimer<=0)
			{
				earnmoretimer=1;
				modeselectionearnmore.enabled = false;
			}
		}

		// The track-selection earn-more label also uses the shared timer. It is shown when
		// SelectTrackButton cannot pay for a track.
		if(trackselectionearnmore.enabled){
			if(earnmoretimer>=0)
			{
				earnmoretimer-=Time.deltaTime;
			}
			if(earnmoretimer<=0)
			{
				earnmoretimer=1;
				trackselectionearnmore.enabled = false;
			}
		}
		// This refreshes the shop each frame for the car being viewed, so the bars, costs and
		// colour locks follow a purchase immediately.
		if(shopforcar1)
		{
			// Car1Shop sets the four upgrade bars, cost labels and buttons from the CAR1 part
			// levels. It runs every frame while the shop shows car 1.
			Car1Shop();
			
			// The shop title is rewritten each frame to match the car being viewed.
			shopcarnamelabel.text = "SALEEN S7";
			// A paint key equal to 1 means that colour is owned for this car. An owned colour
			// hides both its lock and its price. Keys are per car, so buying red for car 1 does
			// not unlock red for car 2.
			if(PlayerPrefs.GetInt("REDCOLORCAR1") == 1)
			{
				shopcolorredlock.enabled = false;
				redcolorprice.enabled = false;
			}
			else
			{
				shopcolorredlock.enabled = true;
				redcolorprice.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("BLUECOLORCAR1") == 1)
			{
				shopcolorbluelock.enabled = false;
				bluecolorprice.enabled = false;
			}
			else
			{
				shopcolorbluelock.enabled = true;
				bluecolorprice.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("CHROMECOLORCAR1") == 1)
			{
				shopcolorchromelock.enabled = false;
				chromecolorprice.enabled = false;
			}
			else
			{
				shopcolorchromelock.enabled = true;
				chromecolorprice.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("GOLDCOLORCAR1") == 1)
			{
				shopcolorgoldlock.enabled = false;
				goldcolorprice.enabled = false;
			}
			else
			{
				shopcolorgoldlock.enabled = true;
				goldcolorprice.enabled = true;
			}
			
		}
		
		// The car 2 shop refresh follows the same pattern as car 1, but reads CAR2 part levels
		// through Car2Shop and the CAR2 paint keys.
		if(shopforcar2)
		{
			Car2Shop();
			
			shopcarnamelabel.text = "MACLAREN F1";
			
			if(PlayerPrefs.GetInt("REDCOLORCAR2") == 1)
			{
				shopcolorredlock.enabled = false;
				redcolorprice.enabled = false;
			}
			else
			{
				shopcolorredlock.enabled = true;
				redcolorprice.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("BLUECOLORCAR2") == 1)
			{
				shopcolorbluelock.enabled = false;
				bluecolorprice.enabled = false;
			}
			else
			{
				shopcolorbluelock.enabled = true;
				bluecolorprice.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("CHROMECOLORCAR2") == 1)
			{
				shopcolorchromelock.enabled = false;
				chromecolorprice.enabled = false;
			}
			else
			{
				shopcolorchromelock.enabled = true;
				chromecolorprice.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("GOLDCOLORCAR2") == 1)
			{
				shopcolorgoldlock.enabled = false;
				goldcolorprice.enabled = false;
			}
			else
			{
				shopcolorgoldlock.enabled = true;
				goldcolorprice.enabled = true;
			}
			
		}
		
		// The car 3 shop refresh follows the same pattern with Car3Shop and the CAR3 paint keys.
		if(shopforcar3)
		{
			Car3Shop();
			
			shopcarnamelabel.text = "CHEVROLET CAMARO";
			
			if(PlayerPrefs.GetInt("REDCOLORCAR3") == 1)
			{
				shopcolorredlock.enabled = false;
				redcolorprice.enabled = false;
			}
			else
			{
				shopcolorredlock.enabled = true;
				redcolorprice.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("BLUECOLORCAR3") == 1)
			{
				shopcolorbluelock.enabled = false;
				bluecolorprice.enabled = false;
			}
			else
			{
				shopcolorbluelock.enabled = true;
				bluecolorprice.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("CHROMECOLORCAR3") == 1)
			{
				shopcolorchromelock.enabled = false;
				chromecolorprice.enabled = false;
			}
			else
			{
				shopcolorchromelock.enabled = true;
				chromecolorprice.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("GOLDCOLORCAR3") == 1)
			{
				shopcolorgoldlock.enabled = false;
				goldcolorprice.enabled = false;
			}
			else
			{
				shopcolorgoldlock.enabled = true;
				goldcolorprice.enabled = true;
			}
			
		}
		
		// The car 4 shop refresh follows the same pattern with Car4Shop and the CAR4 paint keys.
		if(shopforcar4)
		{
			Car4Shop();
			
			shopcarnamelabel.text = "PAKANI ZONDA";
			
			if(PlayerPrefs.GetInt("REDCOLORCAR4") == 1)
			{
				shopcolorredlock.enabled = false;
				redcolorprice.enabled = false;
			}
			else
			{
				shopcolorredlock.enabled = true;
				redcolorprice.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("BLUECOLORCAR4") == 1)
			{
				shopcolorbluelock.enabled = false;
				bluecolorprice.enabled = false;
			}
			else
			{
				shopcolorbluelock.enabled = true;
				bluecolorprice.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("CHROMECOLORCAR4") == 1)
			{
				shopcolorchromelock.enabled = false;
				chromecolorprice.enabled = false;
			}
			else
			{
				shopcolorchromelock.enabled = true;
				chromecolorprice.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("GOLDCOLORCAR4") == 1)
			{
				shopcolorgoldlock.enabled = false;
				goldcolorprice.enabled = false;
			}
			else
			{
				shopcolorgoldlock.enabled = true;
				goldcolorprice.enabled = true;
			}
			
		}
		
		// The car 5 shop refresh follows the same pattern with Car5Shop and the CAR5 paint keys.
		if(shopforcar5)
		{
			Car5Shop();
			
			shopcarnamelabel.text = "ASTON MARTIN";
			
			if(PlayerPrefs.GetInt("REDCOLORCAR5") == 1)
			{
				shopcolorredlock.enabled = false;
				redcolorprice.enabled = false;
			}
			else
			{
				shopcolorredlock.enabled = true;
				redcolorprice.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("BLUECOLORCAR5") == 1)
			{
				shopcolorbluelock.enabled = false;
				bluecolorprice.enabled = false;
			}
			else
			{
				shopcolorbluelock.enabled = true;
				bluecolorprice.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("CHROMECOLORCAR5") == 1)
			{
				shopcolorchromelock.enabled = false;
				chromecolorprice.enabled = false;
			}
			else
			{
				shopcolorchromelock.enabled = true;
				chromecolorprice.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("GOLDCOLORCAR5") == 1)
			{
				shopcolorgoldlock.enabled = false;
				goldcolorprice.enabled = false;
			}
			else
			{
				shopcolorgoldlock.enabled = true;
				goldcolorprice.enabled = true;
			}
		}

		// carcounter runs from 0 to 4. The previous and next arrows are hidden at the ends, which
		// is the only thing that keeps the counter in range; the Next and Previous handlers do not
		// clamp it.
		if(carcounter==0)
		{
			carselectioncarname.text = "SALEEN S7";
			// At the first car only the next arrow shows, so PreviousCarButton cannot be reached
			// from here.
			previouscarsprite.enabled = false;
			nextcarsprite.enabled = true;
			// Lerping with deltaTime × 5 each frame moves the camera about 5/60 of the remaining
			// distance per frame at 60 fps. The camera eases in and approaches the target without
			// ever landing exactly on it.
			carselectioncamera.transform.position = Vector3.Lerp(carselectioncamera.transform.position, carselectionpoint1.transform.position, Time.deltaTime * 5);
			carselectioncamera.transform.rotation = Quaternion.Lerp(carselectioncamera.transform.rotation, carselectionpoint1.transform.rotation, Time.deltaTime * 5);
			// The stat bars climb by 0.05 per frame until they reach the car's value.
			// NextCarButton and PreviousCarButton reset them to 0 so they animate again. A bar can
			// overshoot by up to 0.05, for example ending at 0.55 for a target of 0.5 that is not
			// reached exactly.
			if(cardetailsaccfillbar.fillAmount < car1accfillbarvalue)
				cardetailsaccfillbar.fillAmount+=0.05f;
			if(cardetailsspeedfillbar.fillAmount < car1speedfillbarvalue)
				cardetailsspeedfillbar.fillAmount+=0.05f;
			if(cardetailsgripfillbar.fillAmount < car1gripfillbarvalue)
				cardetailsgripfillbar.fillAmount+=0.05f;
			if(cardetsilsgearsfillbar.fillAmount < car1gearsfillbarvalue)
				cardetsilsgearsfillbar.fillAmount+=0.05f;
			
			// The spec strings are fixed display text per car. No PlayerPrefs value or upgrade
			// level changes them.
			cardetailsenginetype.text = "ENGINE: TWIN CAM";
			cardetailscylinders.text = "CYLINDERS: 3";
			cardetailsgears.text = "GEARS: 6";
			cardetailspiston.text = "PISTON: 1200";
			cardetailsvalve.text = "VALVE: DOHC 12";
			cardetailstorque.text = "TORQUE: 90/3500";
			cardetailscompressionratio.text = "COMPRESSION: 10.0";
			cardetailsbore.text = "BORE: 73x79.5";
			// Car 1 has no unlock key and is always available. The shop collider is on so the
			// paint and upgrade shop can be opened.
			carselectionshoplabel.GetComponent<BoxCollider>().enabled = true;
			
			carselectionlock.enabled = false;
			carselectionpricelabel.enabled = false;
			carselectionnextlabel.text="NEXT";

		}
		// Cars 2 to 5 follow one pattern: the camera eases to the car's selection point, the bars
		// rise toward its targets, its spec text is written, and then CARnUNLOCK decides between
		// the owned layout and the locked layout.
		if(carcounter==1)
		{
			carselectioncarname.text = "MACLAREN F1";
			
			previouscarsprite.enabled = true;
			nextcarsprite.enabled = true;
			// The camera moves toward carselectionpoint2 with the same delta-time lerp used for
			// car 1.
			carselectioncamera.transform.position = Vector3.Lerp(carselectioncamera.transform.position, carselectionpoint2.transform.position, Time.deltaTime * 5);
			carselectioncamera.transform.rotation = Quaternion.Lerp(carselectioncamera.transform.rotation, carselectionpoint2.transform.rotation, Time.deltaTime * 5);
			if(cardetailsaccfillbar.fillAmount < car2accfillbarvalue)
				cardetailsaccfillbar.fillAmount+=0.05f;
			if(cardetailsspeedfillbar.fillAmount < car2speedfillbarvalue)
				cardetailsspeedfillbar.fillAmount+=0.05f;
			if(cardetailsgripfillbar.fillAmount < car2gripfillbarvalue)
				cardetailsgripfillbar.fillAmount+=0.05f;
			if(cardetsilsgearsfillbar.fillAmount < car2gearsfillbarvalue)
				cardetsilsgearsfillbar.fillAmount+=0.05f;
			
			cardetailsenginetype.text = "ENGINE: INTAKE STROKE";
			cardetailscylinders.text = "CYLINDERS: 3";
			cardetailsgears.text = "GEARS: 6";
			cardetailspiston.text = "PISTON: 1600";
			cardetailsvalve.text = "VALVE: DOHC 16";
			cardetailstorque.text = "TORQUE: 90/3800";
			cardetailscompressionratio.text = "COMPRESSION: 10.0";
			cardetailsbore.text = "BORE: 74x80";
			// When a car is locked, the shop collider is turned off so a car that is not owned
			// cannot be painted or upgraded. The next label changes to "UNLOCK", which
			// SelectCarButton reads to choose between buying the car and proceeding.
			if(PlayerPrefs.GetInt ("CAR2UNLOCK") == 1)
			{
				carselectionshoplabel.GetComponent<BoxCollider>().enabled = true;
			
				carselectionlock.enabled = false;
				carselectionpricelabel.enabled = false;
				carselectionnextlabel.text="NEXT";
			}
			else
			{
				carselectionshoplabel.GetComponent<BoxCollider>().enabled = false;
			
				carselectionlock.enabled = true;
				carselectionpricelabel.enabled = true;
				// This price text must agree with the amount checked in SelectCarButton: 20000 for
				// car 2, 30000, 40000 and 50000 for the next cars.
				carselectionpricelabel.text = "Unlock for 20,000 Cash.";
				carselectionnextlabel.text = "UNLOCK";
			}
		}
		// Car 3 uses carselectionpoint3 and the car 3 targets, and costs 30,000 while CAR3UNLOCK
		// is not 1.
		if(carcounter==2)
		{
			carselectioncarname.text = "CHEVROLET CAMARO";
			previouscarsprite.enabled = true;
			nextcarsprite.enabled = true;
			carselectioncamera.transform.position = Vector3.Lerp(carselectioncamera.transform.position, carselectionpoint3.transform.position, Time.deltaTime * 5);
			carselectioncamera.transform.rotation = Quaternion.Lerp(carselectioncamera.transform.rotation, carselectionpoint3.transform.rotation, Time.deltaTime * 5);
			if(cardetailsaccfillbar.fillAmount < car3accfillbarvalue)
				cardetailsaccfillbar.fillAmount+=0.05f;
			if(cardetailsspeedfillbar.fillAmount < car3speedfillbarvalue)
				cardetailsspeedfillbar.fillAmount+=0.05f;
			if(cardetailsgripfillbar.fillAmount < car3gripfillbarvalue)
				cardetailsgripfillbar.fillAmount+=0.05f;
			if(cardetsilsgearsfillbar.fillAmount < car3gearsfillbarvalue)
				cardetsilsgearsfillbar.fillAmount+=0.05f;
			
			cardetailsenginetype.text = "ENGINE: COMPRESSION";
			cardetailscylinders.text = "CYLINDERS: 4";
			cardetailsgears.text = "GEARS: 6";
			cardetailspiston.text = "PISTON: 2100";
			cardetailsvalve.text = "VALVE: DOHC 16";
			cardetailstorque.text = "TORQUE: 80/4000";
			cardetailscompressionratio.text = "COMPRESSION: 11.7";
			cardetailsbore.text = "BORE: 74x80";
			// When CAR3UNLOCK is 1, the car is treated as owned: the shop collider is on, the lock
			// is hidden and the label reads NEXT.
			if(PlayerPrefs.GetInt ("CAR3UNLOCK") == 1)
			{
				carselectionshoplabel.GetComponent<BoxCollider>().enabled = true;
			
				carselectionlock.enabled = false;
				carselectionpricelabel.enabled = false;
				carselectionnextlabel.text="NEXT";
			}
			else
			{
				carselectionshoplabel.GetComponent<BoxCollider>().enabled = false;
			
				carselectionlock.enabled = true;
				carselectionpricelabel.enabled = true;
				carselectionpricelabel.text = "Unlock for 30,000 Cash.";
				carselectionnextlabel.text = "UNLOCK";
			}
		}
		// Car 4 uses carselectionpoint4 and the car 4 targets, and costs 40,000 while CAR4UNLOCK
		// is not 1.
		if(carcounter==3)
		{
			carselectioncarname.text = "PAKANI ZONDA";
			previouscarsprite.enabled = true;
			nextcarsprite.enabled = true;
			carselectioncamera.transform.position = Vector3.Lerp(carselectioncamera.transform.position, carselectionpoint4.transform.position, Time.deltaTime * 5);
			carselectioncamera.transform.rotation = Quaternion.Lerp(carselectioncamera.transform.rotation, carselectionpoint4.transform.rotation, Time.deltaTime * 5);
			if(cardetailsaccfillbar.fillAmount < car4accfillbarvalue)
				cardetailsaccfillbar.fillAmount+=0.05f;
			if(cardetailsspeedfillbar.fillAmount < car4speedfillbarvalue)
				cardetailsspeedfillbar.fillAmount+=0.05f;
			if(cardetailsgripfillbar.fillAmount < car4gripfillbarvalue)
				cardetailsgripfillbar.fillAmount+=0.05f;
			if(cardetsilsgearsfillbar.fillAmount < car4gearsfillbarvalue)
				cardetsilsgearsfillbar.fillAmount+=0.05f;
			
			cardetailsenginetype.text = "ENGINE: COMBUSTION";
			cardetailscylinders.text = "CYLINDERS: 4";
			cardetailsgears.text = "GEARS: 6";
			cardetailspiston.text = "PISTON: 2600";
			cardetailsvalve.text = "VALVE: DOHC 20";
			cardetailstorque.text = "TORQUE: 90/4200";
			cardetailscompressionratio.text = "COMPRESSION: 9.8";
			cardetailsbore.text = "BORE: 75x84";
			if(PlayerPrefs.GetInt ("CAR4UNLOCK") == 1)
			{
				carselectionshoplabel.GetComponent<BoxCollider>().enabled = true;
			
				carselectionlock.enabled = false;
				carselectionpricelabel.enabled = false;
				carselectionnextlabel.text="NEXT";
			}
			else
			{
				carselectionshoplabel.GetComponent<BoxCollider>().enabled = false;
			
				carselectionlock.enabled = true;
				carselectionpricelabel.enabled = true;
				carselectionpricelabel.text = "Unlock for 40,000 Cash.";
				carselectionnextlabel.text = "UNLOCK";
			}
		}
		// Car 5 is the last index, so the next arrow is hidden here. It costs 50,000 while
		// CAR5UNLOCK is not 1.
		if(carcounter==4)
		{
			carselectioncarname.text = "ASTON MARTIN 550-Z";
			previouscarsprite.enabled = true;
			nextcarsprite.enabled = false;
			carselectioncamera.transform.position = Vector3.Lerp(carselectioncamera.transform.position, carselectionpoint5.transform.position, Time.deltaTime * 5);
			carselectioncamera.transform.rotation = Quaternion.Lerp(carselectioncamera.transform.rotation, carselectionpoint5.transform.rotation, Time.deltaTime * 5);
			if(cardetailsaccfillbar.fillAmount < car5accfillbarvalue)
				cardetailsaccfillbar.fillAmount+=0.05f;
			if(cardetailsspeedfillbar.fillAmount < car5speedfillbarvalue)
				cardetailsspeedfillbar.fillAmount+=0.05f;
			if(cardetailsgripfillbar.fillAmount < car5gripfillbarvalue)
				cardetailsgripfillbar.fillAmount+=0.05f;
			if(cardetsilsgearsfillbar.fillAmount < car5gearsfillbarvalue)
				cardetsilsgearsfillbar.fillAmount+=0.05f;
			
			cardetailsenginetype.text = "ENGINE: EXAUST STROKE";
			cardetailscylinders.text = "CYLINDERS: 5";
			cardetailsgears.text = "GEARS: 6";
			cardetailspiston.text = "PISTON: 3100";
			cardetailsvalve.text = "VALVE: DOHC 20";
			cardetailstorque.text = "TORQUE: 90/5000";
			cardetailscompressionratio.text = "COMPRESSION: 15.0";
			cardetailsbore.text = "BORE: 74x80";
			
			// The car 5 unlock check follows the same owned and locked layouts as cars 2 to 4.
			if(PlayerPrefs.GetInt ("CAR5UNLOCK") == 1)
			{
				carselectionshoplabel.GetComponent<BoxCollider>().enabled = true;
			
				carselectionlock.enabled = false;
				carselectionpricelabel.enabled = false;
				carselectionnextlabel.text="NEXT";
			}
			else
			{
				carselectionshoplabel.GetComponent<BoxCollider>().enabled = false;
			
				carselectionlock.enabled = true;
				carselectionpricelabel.enabled = true;
				carselectionpricelabel.text = "Unlock for 50,000 Cash.";
				carselectionnextlabel.text = "UNLOCK";
			}
		}
		
		//Mode selection
		
		if(modecounter==0)
		{
			// Classic is the first mode, so only the next arrow is shown.
			nextmodesprite.enabled = true;
			previousmodesprite.enabled = false;
			// Both challenge-list objects are turned off for classic, which leaves only
			// SelectModeButton as a way forward.
			modechallangesenabled.SetActive(false);
			modetimetrailenabled.SetActive(false);
			// changemode makes the tile tweens play once per change of mode rather than restarting
			// every frame. The Next and Previous mode buttons clear it.
			if(!changemode){
			// The classic tile plays in reverse to come into view, while the other two play
			// forward out of view. The same pattern applies to every mode and track.
			modeclassic.GetComponent<TweenPosition>().PlayReverse();
			modetimetrail.GetComponent<TweenPosition>().PlayForward();
			modechallanges.GetComponent<TweenPosition>().PlayForward();
			changemode = true;
			}
			// Classic has no unlock key and never shows a lock or a price.
			modeselectionlock.enabled = false;
			modeselectionpricelabel.enabled = false;
			// Only this classic branch turns modeselectionnextlabel back on. The challenges and
			// time-trial branches change its text but not whether it is enabled.
			modeselectionnextlabel.enabled = true;
			modeselectionnextlabel.text = "NEXT";
			
		}
		
		// Challenges is the middle mode, so both arrows show and the challenge list is activated.
		if(modecounter==1)
		{
			nextmodesprite.enabled = true;
			previousmodesprite.enabled = true;
			// modechallangesenabled is active here whether or not the mode is owned. The challenge
			// buttons themselves check MODECHALLANGES before charging.
			modechallangesenabled.SetActive(true);
			modetimetrailenabled.SetActive(false);
			if(!changemode){
			modeclassic.GetComponent<TweenPosition>().PlayForward();
			modetimetrail.GetComponent<TweenPosition>().PlayForward();
			modechallanges.GetComponent<TweenPosition>().PlayReverse();
			changemode = true;
			}
			
			// The challenges mode stays locked until MODECHALLANGES is 1, which is set by
			// SelectModeButton for 10000.
			if(PlayerPrefs.GetInt("MODECHALLANGES") != 1)
			{
				modeselectionlock.enabled = true;
				modeselectionpricelabel.enabled = true;
				modeselectionnextlabel.text = "UNLOCK";
				modeselectionpricelabel.text = "Unlock for 10,000 cash.";
			}
			else
			{
				modeselectionlock.enabled = false;
				modeselectionpricelabel.enabled = false;
				modeselectionnextlabel.text = "NEXT";
			}
			
		}
		
		// Time trial is the last mode, so the next arrow is hidden and only the time-challenge
		// list is active.
		if(modecounter==2)
		{
			nextmodesprite.enabled = false;
			previousmodesprite.enabled = true;
			modechallangesenabled.SetActive(false);
			modetimetrailenabled.SetActive(true);
			if(!changemode){
			modeclassic.GetComponent<TweenPosition>().PlayForward();
			modetimetrail.GetComponent<TweenPosition>().PlayReverse();
			modechallanges.GetComponent<TweenPosition>().PlayForward();
			changemode = true;
			}
			// The time-trial mode stays locked until MODETIMETRAIL is 1, bought for 20000.
			if(PlayerPrefs.GetInt("MODETIMETRAIL") != 1)
			{
				modeselectionlock.enabled = true;
				modeselectionpricelabel.enabled = true;
				modeselectionnextlabel.text = "UNLOCK";
				modeselectionpricelabel.text = "Unlock for 20,000 cash.";
			}
			else
			{
				modeselectionlock.enabled = false;
				modeselectionpricelabel.enabled = false;
				modeselectionnextlabel.text = "NEXT";
			}		
		}
		
		//Track selection
		
		if(trackcounter==0)
		{
			// Forest is the first track, so the previous arrow is hidden and only the forest scene
			// object is active.
			nexttracksprite.enabled = true;
			previoustracksprite.enabled = false;
			trackCity.SetActive(false);
			trackDesert.SetActive(false);
			trackForest.SetActive(true);
			// Each track branch plays its tile tweens once per change of trackcounter, using the
			// same latch pattern as the modes.
			if(!changetrack){
			trackforestsprite.GetComponent<TweenPosition>().PlayReverse();
			trackcitysprite.GetComponent<TweenPosition>().PlayForward();
			trackdesertsprite.GetComponent<TweenPosition>().PlayForward();
			changetrack = true;
			}
			trackselectionlock.enabled = false;
			trackselectionpricelabel.enabled = false;
			// The forest track is always open, so its button reads RACE. SelectTrackButton uses
			// that text to load the scene.
			trackselectionnextlabel.text = "RACE";
			
		}
		
		// Desert is the middle track, so both arrows show.
		if(trackcounter==1)
		{
			nexttracksprite.enabled = true;
			previoustracksprite.enabled = true;
			trackCity.SetActive(false);
			trackDesert.SetActive(true);
			trackForest.SetActive(false);
			if(!changetrack){
			trackforestsprite.GetComponent<TweenPosition>().PlayForward();
			trackcitysprite.GetComponent<TweenPosition>().PlayForward();
			trackdesertsprite.GetComponent<TweenPosition>().PlayReverse();
			changetrack = true;
			}
			// The desert track opens when TRACKDESERT is 1, bought for 40000. The city track opens
			// when TRACKCITY is 1, bought for 80000.
			if(PlayerPrefs.GetInt("TRACKDESERT") != 1)
			{
				trackselectionlock.enabled = true;
				trackselectionpricelabel.enabled = true;
				trackselectionnextlabel.text = "UNLOCK";
				trackselectionpricelabel.text = "Unlock for 40,000 cash.";
			}
			else
			{
				trackselectionlock.enabled = false;
				trackselectionpricelabel.enabled = false;
				trackselectionnextlabel.text = "RACE";
			}
			
		}
		
		// City is the last track, so the next arrow is hidden and the city scene object is
		// activated.
		if(trackcounter==2)
		{
			nexttracksprite.enabled = false;
			previoustracksprite.enabled = true;
			trackCity.SetActive(true);
			trackDesert.SetActive(false);
			trackForest.SetActive(false);
			if(!changetrack){
			trackforestsprite.GetComponent<TweenPosition>().PlayForward();
			trackcitysprite.GetComponent<TweenPosition>().PlayReverse();
			trackdesertsprite.GetComponent<TweenPosition>().PlayForward();
			changetrack = true;
			}
			// While TRACKCITY is not 1, the city track shows the lock and the 80,000 price, and
			// the button reads UNLOCK.
			if(PlayerPrefs.GetInt("TRACKCITY") != 1)
			{
				trackselectionlock.enabled = true;
				trackselectionpricelabel.enabled = true;
				trackselectionnextlabel.text = "UNLOCK";
				trackselectionpricelabel.text = "Unlock for 80,000 cash.";
			}
			else
			{
				trackselectionlock.enabled = false;
				trackselectionpricelabel.enabled = false;
				trackselectionnextlabel.text = "RACE";
			}
			
		}
	}
	
	//challanges mode

	public void selectchallange1()
	{
		// Challenge 1 is ignored until the challenges mode is unlocked. Each entry charges cash
		// equal to 1000 × the challenge number, then moves on to track selection with selectedmode
		// set to 2.
		if(PlayerPrefs.GetInt("MODECHALLANGES") == 1)
		{	
			// If there is not enough cash, nothing is spent and the earn-more label is shown for
			// about a second by the timer in Update.
			if(cash>=1000){
				// The cash tested here is the value Update loaded from CASH this frame. With 2500
				// cash, entry leaves 1500, which is saved at once.
				cash-=1000;
				PlayerPrefs.SetInt("CASH", cash);
				// The mode screen fades out and the track screen fades in. The camera swap below
				// is the same one SelectModeButton makes for classic.
				modeselectionpanel.GetComponent<TweenAlpha>().PlayReverse();
				trackselectionpanel.GetComponent<TweenAlpha>().PlayForward();
				// These are static fields, so the choice survives the scene load in
				// SelectTrackButton for the race scene to read.
				selectedchallange = 1;
				selectedmode = 2;
				maincamera.SetActive(false);
				trackselectioncamera.SetActive(true);
			}
			else
				modeselectionearnmore.enabled = true;
		}
	}
	/// <summary>
	/// Challenge 2 works like challenge 1 but charges 2000 and sets selectedchallange to 2.
	/// </summary>
	public void selectchallange2()
	{
		if(PlayerPrefs.GetInt("MODECHALLANGES") == 1)
		{	
			if(cash>=2000){
				cash-=2000;
				PlayerPrefs.SetInt("CASH", cash);
				modeselectionpanel.GetComponent<TweenAlpha>().PlayReverse();
				trackselectionpanel.GetComponent<TweenAlpha>().PlayForward();
				selectedchallange = 2;
				selectedmode = 2;
				maincamera.SetActive(false);
				trackselectioncamera.SetActive(true);
			}
			else
				modeselectionearnmore.enabled = true;
		}
	}
	/// <summary>
	/// Challenge 3 charges 3000 and sets selectedchallange to 3. Without MODECHALLANGES it does
	/// nothing, not even the earn-more label.
	/// </summary>
	public void selectchallange3()
	{
		if(PlayerPrefs.GetInt("MODECHALLANGES") == 1)
		{	
			if(cash>=3000){
				cash-=3000;
				PlayerPrefs.SetInt("CASH", cash);
				modeselectionpanel.GetComponent<TweenAlpha>().PlayReverse();
				trackselectionpanel.GetComponent<TweenAlpha>().PlayForward();
				selectedchallange = 3;
				selectedmode = 2;
				maincamera.SetActive(false);
				trackselectioncamera.SetActive(true);
			}
			else
				modeselectionearnmore.enabled = true;
		}
	}
	/// <summary>
	/// Challenge 4 charges 4000 and sets selectedchallange to 4. Otherwise it is the same as
	/// challenge 1.
	/// </summary>
	public void selectchallange4()
	{
		if(PlayerPrefs.GetInt("MODECHALLANGES") == 1)
		{	
			if(cash>=4000){
				cash-=4000;
				PlayerPrefs.SetInt("CASH", cash);
				modeselectionpanel.GetComponent<TweenAlpha>().PlayReverse();
				trackselectionpanel.GetComponent<TweenAlpha>().PlayForward();
				selectedchallange = 4;
				selectedmode = 2;
				maincamera.SetActive(false);
				trackselectioncamera.SetActive(true);
			}
			else
				modeselectionearnmore.enabled = true;
		}
	}
	/// <summary>
	/// Challenge 5 charges 5000 and sets selectedchallange to 5.
	/// </summary>
	public void selectchallange5()
	{
		if(PlayerPrefs.GetInt("MODECHALLANGES") == 1)
		{	
			if(cash>=5000){
				cash-=5000;
				PlayerPrefs.SetInt("CASH", cash);
				modeselectionpanel.GetComponent<TweenAlpha>().PlayReverse();
				trackselectionpanel.GetComponent<TweenAlpha>().PlayForward();
				selectedchallange = 5;
				selectedmode = 2;
				maincamera.SetActive(false);
				trackselectioncamera.SetActive(true);
			}
			else
				modeselectionearnmore.enabled = true;
		}
	}
	/// <summary>
	/// Challenge 6 charges 6000 and sets selectedchallange to 6.
	/// </summary>
	public void selectchallange6()
	{
		if(PlayerPrefs.GetInt("MODECHALLANGES") == 1)
		{	
			if(cash>=6000){
				cash-=6000;
				PlayerPrefs.SetInt("CASH", cash);
				modeselectionpanel.GetComponent<TweenAlpha>().PlayReverse();
				trackselectionpanel.GetComponent<TweenAlpha>().PlayForward();
				selectedchallange = 6;
				selectedmode = 2;
				maincamera.SetActive(false);
				trackselectioncamera.SetActive(true);
			}
			else
				modeselectionearnmore.enabled = true;
		}
	}
	/// <summary>
	/// Challenge 7 charges 7000 and sets selectedchallange to 7.
	/// </summary>
	public void selectchallange7()
	{
		if(PlayerPrefs.GetInt("MODECHALLANGES") == 1)
		{	
			if(cash>=7000){
				cash-=7000;
				PlayerPrefs.SetInt("CASH", cash);
				modeselectionpanel.GetComponent<TweenAlpha>().PlayReverse();
				trackselectionpanel.GetComponent<TweenAlpha>().PlayForward();
				selectedchallange = 7;
				selectedmode = 2;
				maincamera.SetActive(false);
				trackselectioncamera.SetActive(true);
			}
			else
				modeselectionearnmore.enabled = true;
		}
	}
	/// <summary>
	/// Challenge 8 charges 8000 and sets selectedchallange to 8, the highest entry price of the
	/// challenge series.
	/// </summary>
	public void selectchallange8()
	{
		if(PlayerPrefs.GetInt("MODECHALLANGES") == 1)
		{	
			if(cash>=8000){
				cash-=8000;
				PlayerPrefs.SetInt("CASH", cash);
				modeselectionpanel.GetComponent<TweenAlpha>().PlayReverse();
				trackselectionpanel.GetComponent<TweenAlpha>().PlayForward();
				selectedchallange = 8;
				selectedmode = 2;
				maincamera.SetActive(false);
				trackselectioncamera.SetActive(true);
			}
			else
				modeselectionearnmore.enabled = true;
		}
	}
	
	//challanges time trail
	
	public void selecttimechallange1()
	{
		// Time challenge 1 needs MODETIMETRAIL. It uses the same 1000 × n entry price as the
		// challenges and sets selectedmode to 3.
		if(PlayerPrefs.GetInt("MODETIMETRAIL") == 1)
		{	
			// Cash is checked against the in-memory copy and written back before the screen
			// changes. Not enough cash leaves both cash and the screen unchanged and only shows
			// the earn-more label.
			if(cash>=1000){
				cash-=1000;
				PlayerPrefs.SetInt("CASH", cash);
				modeselectionpanel.GetComponent<TweenAlpha>().PlayReverse();
				trackselectionpanel.GetComponent<TweenAlpha>().PlayForward();
				selectedtimechallange = 1;
				selectedmode = 3;
				maincamera.SetActive(false);
				trackselectioncamera.SetActive(true);
			}
			else
				modeselectionearnmore.enabled = true;
		}
	}
	/// <summary>
	/// Time challenge 2 charges 2000 and sets selectedtimechallange to 2. It needs MODETIMETRAIL to
	/// be 1.
	/// </summary>
	public void selecttimechallange2()
	{
		if(PlayerPrefs.GetInt("MODETIMETRAIL") == 1)
		{	
			if(cash>=2000){
				cash-=2000;
				PlayerPrefs.SetInt("CASH", cash);
				modeselectionpanel.GetComponent<TweenAlpha>().PlayReverse();
				trackselectionpanel.GetComponent<TweenAlpha>().PlayForward();
				selectedtimechallange = 2;
				selectedmode = 3;
				maincamera.SetActive(false);
				trackselectioncamera.SetActive(true);
			}
			else
				modeselectionearnmore.enabled = true;
		}
	}
	/// <summary>
	/// Time challenge 3 charges 3000 and sets selectedtimechallange to 3.
	/// </summary>
	public void selecttimechallange3()
	{
		if(PlayerPrefs.GetInt("MODETIMETRAIL") == 1)
		{	
			if(cash>=3000){
				cash-=3000;
				PlayerPrefs.SetInt("CASH", cash);
				modeselectionpanel.GetComponent<TweenAlpha>().PlayReverse();
				trackselectionpanel.GetComponent<TweenAlpha>().PlayForward();
				selectedtimechallange = 3;
				selectedmode = 3;
				maincamera.SetActive(false);
				trackselectioncamera.SetActive(true);
			}
			else
				modeselectionearnmore.enabled = true;
		}
	}
	/// <summary>
	/// Time challenge 4 charges 4000 and sets selectedtimechallange to 4.
	/// </summary>
	public void selecttimechallange4()
	{
		if(PlayerPrefs.GetInt("MODETIMETRAIL") == 1)
		{	
			if(cash>=4000){
				cash-=4000;
				PlayerPrefs.SetInt("CASH", cash);
				modeselectionpanel.GetComponent<TweenAlpha>().PlayReverse();
				trackselectionpanel.GetComponent<TweenAlpha>().PlayForward();
				selectedtimechallange = 4;
				selectedmode = 3;
				maincamera.SetActive(false);
				trackselectioncamera.SetActive(true);
			}
			else
				modeselectionearnmore.enabled = true;
		}
	}
	/// <summary>
	/// Time challenge 5 charges 5000 and sets selectedtimechallange to 5.
	/// </summary>
	public void selecttimechallange5()
	{
		if(PlayerPrefs.GetInt("MODETIMETRAIL") == 1)
		{	
			if(cash>=5000){
				cash-=5000;
				PlayerPrefs.SetInt("CASH", cash);
				modeselectionpanel.GetComponent<TweenAlpha>().PlayReverse();
				trackselectionpanel.GetComponent<TweenAlpha>().PlayForward();
				selectedtimechallange = 5;
				selectedmode = 3;
				maincamera.SetActive(false);
				trackselectioncamera.SetActive(true);
			}
			else
				modeselectionearnmore.enabled = true;
		}
	}
	/// <summary>
	/// Time challenge 6 charges 6000 and sets selectedtimechallange to 6.
	/// </summary>
	public void selecttimechallange6()
	{
		if(PlayerPrefs.GetInt("MODETIMETRAIL") == 1)
		{	
			if(cash>=6000){
				cash-=6000;
				PlayerPrefs.SetInt("CASH", cash);
				modeselectionpanel.GetComponent<TweenAlpha>().PlayReverse();
				trackselectionpanel.GetComponent<TweenAlpha>().PlayForward();
				selectedtimechallange = 6;
				selectedmode = 3;
				maincamera.SetActive(false);
				trackselectioncamera.SetActive(true);
			}
			else
				modeselectionearnmore.enabled = true;
		}
	}
	/// <summary>
	/// Time challenge 7 charges 7000 and sets selectedtimechallange to 7.
	/// </summary>
	public void selecttimechallange7()
	{
		if(PlayerPrefs.GetInt("MODETIMETRAIL") == 1)
		{	
			if(cash>=7000){
				cash-=7000;
				PlayerPrefs.SetInt("CASH", cash);
				modeselectionpanel.GetComponent<TweenAlpha>().PlayReverse();
				trackselectionpanel.GetComponent<TweenAlpha>().PlayForward();
				selectedtimechallange = 7;
				selectedmode = 3;
				maincamera.SetActive(false);
				trackselectioncamera.SetActive(true);
			}
			else
				modeselectionearnmore.enabled = true;
		}
	}
	/// <summary>
	/// Time challenge 8 charges 8000 and sets selectedtimechallange to 8, the highest time-trial
	/// entry price.
	/// </summary>
	public void selecttimechallange8()
	{
		if(PlayerPrefs.GetInt("MODETIMETRAIL") == 1)
		{	
			if(cash>=8000){
				cash-=8000;
				PlayerPrefs.SetInt("CASH", cash);
				modeselectionpanel.GetComponent<TweenAlpha>().PlayReverse();
				trackselectionpanel.GetComponent<TweenAlpha>().PlayForward();
				selectedtimechallange = 8;
				selectedmode = 3;
				maincamera.SetActive(false);
				trackselectioncamera.SetActive(true);
			}
			else
				modeselectionearnmore.enabled = true;
		}
	}
	
	//main menu common button right side code
	
	public void SelectModeButton()
	{		
		// Mode 0 is classic and free, and it maps to selectedmode 1. The challenges and time-trial
		// modes are entered through their own challenge buttons, not through this one.
		if(modecounter==0)
		{	
			// The label is switched on so the mode screen shows it if the player comes back from
			// track selection.
			modeselectionnextlabel.enabled = true;
			modeselectionpanel.GetComponent<TweenAlpha>().PlayReverse();
			trackselectionpanel.GetComponent<TweenAlpha>().PlayForward();
			maincamera.SetActive(false);
			trackselectioncamera.SetActive(true);
			// selectedmode is 1 for classic, against 2 and 3 set by the challenge and
			// time-challenge buttons.
			selectedmode = 1;
		}
		
		// The label text is used as the lock state. It reads "UNLOCK" only when Update found the
		// mode locked, so an owned mode never charges again.
		if(modecounter==1 && modeselectionnextlabel.text=="UNLOCK" )
		{
			// With 12000 cash the check passes, 2000 remains, and that balance is saved before
			// MODECHALLANGES is set to 1. With 9000 cash nothing is written and the earn-more
			// label appears.
			if(cash>=10000){
				cash-=10000;
				PlayerPrefs.SetInt("CASH", cash);
				PlayerPrefs.SetInt("MODECHALLANGES", 1);
				// Hiding the label stops a second click in the same frame window from paying
				// twice. Update shows the label again on the next frame.
				modeselectionnextlabel.enabled = false;
			}
			else
				modeselectionearnmore.enabled = true;
		}
		
		if(modecounter==2 && modeselectionnextlabel.text=="UNLOCK" )
		{
			// With 25000 cash, unlocking time trial leaves 5000. Only the unlock happens here; an
			// owned time-trial mode makes this method do nothing, and play starts from a
			// time-challenge button.
			if(cash>=20000){
				cash-=20000;
				PlayerPrefs.SetInt("CASH", cash);
				PlayerPrefs.SetInt("MODETIMETRAIL", 1);
				modeselectionnextlabel.enabled = false;
			}
			else
				modeselectionearnmore.enabled = true;
		}
	}
	
	public void SelectTrackButton()
	{
		// Track 0 is always raced. The scene indices 2, 3 and 4 are build indices for the forest,
		// desert and city tracks and have to match the scene order in the build settings.
		if(trackcounter==0)
		{	
			// selectedtrack is a static field, so setting it after LoadLevel still takes effect.
			// The load only happens at the end of the frame.
			Application.LoadLevel(2);
			// selectedtrack is forest 1, desert 2 or city 3, one less than the scene index loaded
			// for it.
			selectedtrack = 1;
		}

		// Unlocking and racing are separate checks on the label text. After a purchase the label
		// still reads "UNLOCK" until the next Update, so the RACE branch does not fire in the same
		// click.
		if(trackcounter==1 && trackselectionnextlabel.text=="UNLOCK")
		{	
			// With 45000 cash, the desert unlock leaves 5000 and writes TRACKDESERT. The player
			// then presses again once Update has switched the label to RACE.
			if(cash>=40000)
			{
				cash-=40000;
				PlayerPrefs.SetInt("CASH", cash);
				PlayerPrefs.SetInt("TRACKDESERT", 1);
			}
			else
				trackselectionearnmore.enabled = true;
		}

		
		if(trackcounter==1 && trackselectionnextlabel.text=="RACE")
		{	
			// The desert race loads build index 3 and records selectedtrack 2.
			Application.LoadLevel(3);
			selectedtrack = 2;
		}
		
		if(trackcounter==2 && trackselectionnextlabel.text=="UNLOCK")
		{	
			// The city unlock works like the desert one, at 80000. For example, 100000 cash leaves
			// 20000.
			if(cash>=80000)
			{
				cash-=80000;
				PlayerPrefs.SetInt("CASH", cash);
				PlayerPrefs.SetInt("TRACKCITY", 1);
			}
			else
				trackselectionearnmore.enabled = true;
		}
		
		if(trackcounter==2 && trackselectionnextlabel.text=="RACE")
		{	
			// The city race loads build index 4 and records selectedtrack 3.
			Application.LoadLevel(4);
			selectedtrack = 3;
		}
		
	}
	
	public void SelectCarButton()
	{
		// Car 0 is always owned, so the button only selects it and moves on to mode selection.
		if(carcounter==0)
		{
			// selectedcar is always carcounter + 1, so car index 0 is stored as 1.
			selectedcar = 1;
			carselectionpanel.GetComponent<TweenAlpha>().PlayReverse();
			modeselectionpanel.GetComponent<TweenAlpha>().PlayForward();
			
			// Mode selection uses maincamera, so the car-selection camera is turned off as the
			// main camera comes back on.
			carselectioncamera.SetActive(false);
			maincamera.SetActive(true);
		}
		
		// A car unlock writes CAR2UNLOCK through CAR5UNLOCK. The label turns to "NEXT" on the next
		// frame, and a second press then selects the car. The UNLOCK and NEXT branches cannot both
		// run on one click because the label does not change within the call.
		if(carcounter==1 && carselectionnextlabel.text=="UNLOCK")
		{
			// With 25000 cash, buying car 2 leaves 5000 and writes CAR2UNLOCK. The player stays on
			// car selection.
			if(cash>=20000){
				cash-=20000;
				PlayerPrefs.SetInt("CASH", cash);
				PlayerPrefs.SetInt("CAR2UNLOCK", 1);
			}
			else
				carselectionearnmorecashlabel.enabled = true;
		}
		
		if(carcounter==1 && carselectionnextlabel.text=="NEXT")
		{
			// Car 2 is selected only once it is owned. The screens then change exactly as for car
			// 1.
			selectedcar = 2;
			carselectionpanel.GetComponent<TweenAlpha>().PlayReverse();
			modeselectionpanel.GetComponent<TweenAlpha>().PlayForward();
			carselectioncamera.SetActive(false);
			maincamera.SetActive(true);
		}
		
		if(carcounter==2 && carselectionnextlabel.text=="UNLOCK")
		{
			// Car 3 costs 30000. For example, 35000 cash leaves 5000.
			if(cash>=30000){
				cash-=30000;
				PlayerPrefs.SetInt("CASH", cash);
				PlayerPrefs.SetInt("CAR3UNLOCK", 1);
			}
			else
				carselectionearnmorecashlabel.enabled = true;
		}
		
		if(carcounter==2 && carselectionnextlabel.text=="NEXT")
		{
			// Car 3 is stored as selectedcar 3.
			selectedcar = 3;
			carselectionpanel.GetComponent<TweenAlpha>().PlayReverse();
			modeselectionpanel.GetComponent<TweenAlpha>().PlayForward();
			carselectioncamera.SetActive(false);
			maincamera.SetActive(true);
		}
		
		if(carcounter==3 && carselectionnextlabel.text=="UNLOCK")
		{
			// Car 4 costs 40000, the amount shown in Update's price text.
			if(cash>=40000){
				cash-=40000;
				PlayerPrefs.SetInt("CASH", cash);
				PlayerPrefs.SetInt("CAR4UNLOCK", 1);
			}
			else
				carselectionearnmorecashlabel.enabled = true;
		}
		
		if(carcounter==3 && carselectionnextlabel.text=="NEXT")
		{
			// Car 4 is stored as selectedcar 4.
			selectedcar = 4;
			carselectionpanel.GetComponent<TweenAlpha>().PlayReverse();
			modeselectionpanel.GetComponent<TweenAlpha>().PlayForward();
			carselectioncamera.SetActive(false);
			maincamera.SetActive(true);
		}
		
		if(carcounter==4 && carselectionnextlabel.text=="UNLOCK")
		{
			// Car 5 costs 50000, the highest car price.
			if(cash>=50000){
				cash-=50000;
				PlayerPrefs.SetInt("CASH", cash);
				PlayerPrefs.SetInt("CAR5UNLOCK", 1);
			}
			else
				carselectionearnmorecashlabel.enabled = true;
		}
		
		if(carcounter==4 && carselectionnextlabel.text=="NEXT")
		{
			// Car 5 is stored as selectedcar 5.
			selectedcar = 5;
			carselectionpanel.GetComponent<TweenAlpha>().PlayReverse();
			modeselectionpanel.GetComponent<TweenAlpha>().PlayForward();
			carselectioncamera.SetActive(false);
			maincamera.SetActive(true);
		}
	}

	//video ads
	public void ViewVideoAd()
	{
		// The zone name passed here is the same as ShowAD's default argument.
		ShowAD("rewardedVideoZone");
	}
	
	/// <summary>
	/// Unity Ads is tried first. If the zone has no ad ready, the Heyzap incentivized ad is tried
	/// instead. The reward callback is attached only to the Unity Ads path.
	/// </summary>
	public void ShowAD(string zone = "rewardedVideoZone")
	{
		// The options carry the callback, so AdCallbackHandler hears the outcome of a Unity Ads
		// view.
		ShowOptions options = new ShowOptions();
		options.resultCallback = AdCallbackHandler;
		
		// Advertisement.isReady decides between the two ad networks. A Unity Ads view that is
		// ready but later fails does not fall back to HeyzapAD.
		if (Advertisement.isReady (zone))
			Advertisement.Show (zone, options);
		
		else
			HeyzapAD();
	}
	
	/// <summary>
	/// Unity Ads calls this handler with the result of the view. Only the Finished case changes
	/// game state.
	/// </summary>
	void AdCallbackHandler(ShowResult result){
	
		switch(result)
		{
		// Only a finished view pays 2000 cash. A skipped or failed ad gives nothing.
		case ShowResult.Finished:
			Debug.Log("Ad Finished. Rewarding player...");
			// This adds to the in-memory cash and saves it at once, because Update overwrites the
			// field from PlayerPrefs on the next frame.
			cash += 2000;
			// Saving here matters because the next Update reloads cash from CASH. For example, 500
			// cash becomes 2500, and both the field and the key hold 2500.
			PlayerPrefs.SetInt ("CASH", cash);
			break;
			
		case ShowResult.Skipped:
			Debug.Log ("Ad Skipped");
			break;
			
		case ShowResult.Failed:
			Debug.Log ("Ad failed");
			break;
		}
			
	}
	
	//heyzapads
	public void HeyzapAD()
	{
		// The listener is registered only when Heyzap reports an ad available under the "default"
		// tag. Otherwise the call does nothing.
		if (HZIncentivizedAd.isAvailable("default"))
		{
			
			// The delegate captures this component, so state changes reported by HZIncentivizedAd
			// update this object's cash and once fields.
			HZIncentivizedAd.AdDisplayListener listener = delegate(string state, string tag){
				// once limits the automatic show from the "available" event to one time for each
				// request. Later "available" events do not pop up ads.
				if(state.Equals("available") && !once)
				{
					HZIncentivizedAd.show("default");
					once = true;
				}
				// The reward is 2000 cash, the same as a finished Unity Ads view, paid when Heyzap
				// reports a completed incentivized view.
				if(state.Equals ("incentivized_result_complete"))
				{
					// The reward is added to the working cash and saved at once so the next Update
					// keeps it.
					cash += 2000;
					PlayerPrefs.SetInt ("CASH", cash);
				}
			};
			
			// once is cleared before the listener is registered, so the new listener may show one
			// ad. This method never calls show directly; an ad appears only when the listener
			// receives the available state.
			once = false;
			HZIncentivizedAd.setDisplayListener(listener);

		}
	}
	
	//shop button
	
	public void ColorYellowButton()
	{
		// Yellow is free and needs no ownership key. It maps to selectedcolor 1; blue is 2, red 3,
		// chrome 4 and gold 5.
		if(shopforcar1)
		{
			// Yellow is applied with no cost check, so it also serves to return a car to its free
			// paint.
			shopcar1object.GetComponent<Renderer>().material = yellowColor;
		}
		
		if(shopforcar2)
		{
			shopcar2object.GetComponent<Renderer>().material = yellowColor;
		}
		
		if(shopforcar3)
		{
			shopcar3object.GetComponent<Renderer>().material = yellowColor;
		}
		
		if(shopforcar4)
		{
			shopcar4object.GetComponent<Renderer>().material = yellowColor;
		}
		
		if(shopforcar5)
		{
			shopcar5object.GetComponent<Renderer>().material = yellowColor;
		}
		// selectedcolor is set to 1 even when no shopforcar flag is true, for example if this
		// handler ran outside the shop.
		selectedcolor = 1;
	}
	
	public void ColorRedButton()
	{
		// Red costs 1000 per car the first time. Once REDCOLORCAR1 is 1, later clicks only apply
		// the material and do not charge.
		if(shopforcar1)
		{
			// Ownership is checked before cash, so an owned colour never costs anything and never
			// shows the earn-more label.
			if(PlayerPrefs.GetInt("REDCOLORCAR1") != 1 )
			{
				if(cash>=1000){
					cash-=1000;
					// The paint flag and the new balance are both written before the handler
					// returns, so the next frame shows the red lock hidden and the lower cash.
					PlayerPrefs.SetInt ("REDCOLORCAR1", 1);
					PlayerPrefs.SetInt("CASH", cash);
					shopcar1object.GetComponent<Renderer>().material = redColor;
					selectedcolor = 3;
				}
				else
					shopearnmorelabel.enabled = true;
			}
			else
			{
				shopcar1object.GetComponent<Renderer>().material = redColor;	
				selectedcolor = 3;	
			}
		}
		
		
		// Car 2 red uses the REDCOLORCAR2 key and the same 1000 price. Owning red on another car
		// does not count here.
		if(shopforcar2)
		{
			if(PlayerPrefs.GetInt("REDCOLORCAR2") != 1 )
			{
				if(cash>=1000){
					cash-=1000;
					PlayerPrefs.SetInt ("REDCOLORCAR2", 1);
					PlayerPrefs.SetInt("CASH", cash);
					shopcar2object.GetComponent<Renderer>().material = redColor;
					selectedcolor = 3;
				}
				else
					shopearnmorelabel.enabled = true;
			}
			else
			{
				shopcar2object.GetComponent<Renderer>().material = redColor;	
				selectedcolor = 3;
			}
		}
		
		// Car 3 red follows the same buy-once rule with REDCOLORCAR3.
		if(shopforcar3)
		{
			if(PlayerPrefs.GetInt("REDCOLORCAR3") != 1 )
			{
				if(cash>=1000){
					cash-=1000;
					PlayerPrefs.SetInt ("REDCOLORCAR3", 1);
					PlayerPrefs.SetInt("CASH", cash);
					shopcar3object.GetComponent<Renderer>().material = redColor;
					selectedcolor = 3;
				}
				else
					shopearnmorelabel.enabled = true;
			}
			else
			{
				shopcar3object.GetComponent<Renderer>().material = redColor;	
				selectedcolor = 3;
			}
		}
		
		// Car 4 red follows the same buy-once rule with REDCOLORCAR4.
		if(shopforcar4)
		{
			if(PlayerPrefs.GetInt("REDCOLORCAR4") != 1 )
			{
				if(cash>=1000){
					cash-=1000;
					PlayerPrefs.SetInt ("REDCOLORCAR4", 1);
					PlayerPrefs.SetInt("CASH", cash);
					shopcar4object.GetComponent<Renderer>().material = redColor;
					selectedcolor = 3;
				}
				else
					shopearnmorelabel.enabled = true;
			}
			else
			{
				shopcar4object.GetComponent<Renderer>().material = redColor;	
				selectedcolor = 3;
			}
		}
		
		// Car 5 red follows the same buy-once rule with REDCOLORCAR5.
		if(shopforcar5)
		{
			if(PlayerPrefs.GetInt("REDCOLORCAR5") != 1 )
			{
				if(cash>=1000){
					cash-=1000;
					PlayerPrefs.SetInt ("REDCOLORCAR5", 1);
					PlayerPrefs.SetInt("CASH", cash);
					shopcar5object.GetComponent<Renderer>().material = redColor;
					selectedcolor = 3;
				}
				else
					shopearnmorelabel.enabled = true;
			}
			else
			{
				shopcar5object.GetComponent<Renderer>().material = redColor;
				selectedcolor = 3;
			}
		}
	}
	
	public void ColorBlueButton()
	{
		// Blue uses the same structure as ColorRedButton, with BLUECOLORCARn keys and
		// selectedcolor 2.
		if(shopforcar1)
		{
			if(PlayerPrefs.GetInt("BLUECOLORCAR1") != 1 )
			{
				// Blue costs 500 per car.
				if(cash>=500){
					cash-=500;
					PlayerPrefs.SetInt ("BLUECOLORCAR1", 1);
					PlayerPrefs.SetInt("CASH", cash);
					shopcar1object.GetComponent<Renderer>().material = blueColor;
					selectedcolor = 2;
				}
				else
					shopearnmorelabel.enabled = true;
			}
			else
			{
				shopcar1object.GetComponent<Renderer>().material = blueColor;	
				selectedcolor = 2;
			}
		}
		
		
		// Car 2 blue is bought once through BLUECOLORCAR2 and is free to apply afterwards.
		if(shopforcar2)
		{
			if(PlayerPrefs.GetInt("BLUECOLORCAR2") != 1 )
			{
				if(cash>=500){
					cash-=500;
					PlayerPrefs.SetInt ("BLUECOLORCAR2", 1);
					PlayerPrefs.SetInt("CASH", cash);
					shopcar2object.GetComponent<Renderer>().material = blueColor;
					selectedcolor = 2;
				}
				else
					shopearnmorelabel.enabled = true;
			}
			else
			{
				shopcar2object.GetComponent<Renderer>().material = blueColor;	
				selectedcolor = 2;
			}
		}
		
		// Car 3 blue is bought once through BLUECOLORCAR3.
		if(shopforcar3)
		{
			if(PlayerPrefs.GetInt("BLUECOLORCAR3") != 1 )
			{
				if(cash>=500){
					cash-=500;
					PlayerPrefs.SetInt ("BLUECOLORCAR3", 1);
					PlayerPrefs.SetInt("CASH", cash);
					shopcar3object.GetComponent<Renderer>().material = blueColor;
					selectedcolor = 2;
				}
				else
					shopearnmorelabel.enabled = true;
			}
			else
			{
				shopcar3object.GetComponent<Renderer>().material = blueColor;	
				selectedcolor = 2;
			}
		}
		
		// Car 4 blue is bought once through BLUECOLORCAR4.
		if(shopforcar4)
		{
			if(PlayerPrefs.GetInt("BLUECOLORCAR4") != 1 )
			{
				if(cash>=500){
					cash-=500;
					PlayerPrefs.SetInt ("BLUECOLORCAR4", 1);
					PlayerPrefs.SetInt("CASH", cash);
					shopcar4object.GetComponent<Renderer>().material = blueColor;
					selectedcolor = 2;
				}
				else
					shopearnmorelabel.enabled = true;
			}
			else
			{
				shopcar4object.GetComponent<Renderer>().material = blueColor;	
				selectedcolor = 2;
			}
		}
		
		// Car 5 blue is bought once through BLUECOLORCAR5.
		if(shopforcar5)
		{
			if(PlayerPrefs.GetInt("BLUECOLORCAR5") != 1 )
			{
				if(cash>=500){
					cash-=500;
					PlayerPrefs.SetInt ("BLUECOLORCAR5", 1);
					PlayerPrefs.SetInt("CASH", cash);
					shopcar5object.GetComponent<Renderer>().material = blueColor;
					selectedcolor = 2;
				}
				else
					shopearnmorelabel.enabled = true;
			}
			else
			{
				shopcar5object.GetComponent<Renderer>().material = blueColor;	
				selectedcolor = 2;
			}
		}
	}
	
	public void ColorChromeButton()
	{
		// Chrome uses the same structure, with CHROMECOLORCARn keys and selectedcolor 4.
		if(shopforcar1)
		{
			if(PlayerPrefs.GetInt("CHROMECOLORCAR1") != 1 )
			{
				// Chrome costs 1500 per car.
				if(cash>=1500){
					cash-=1500;
					PlayerPrefs.SetInt ("CHROMECOLORCAR1", 1);
					PlayerPrefs.SetInt("CASH", cash);
					shopcar1object.GetComponent<Renderer>().material = chromeColor;
					selectedcolor = 4;
				}
				else
					shopearnmorelabel.enabled = true;
			}
			else
			{
				shopcar1object.GetComponent<Renderer>().material = chromeColor;	
				selectedcolor = 4;
			}
		}
		
		
		// Car 2 chrome is bought once through CHROMECOLORCAR2.
		if(shopforcar2)
		{
			if(PlayerPrefs.GetInt("CHROMECOLORCAR2") != 1 )
			{
				if(cash>=1500){
					cash-=1500;
					PlayerPrefs.SetInt ("CHROMECOLORCAR2", 1);
					PlayerPrefs.SetInt("CASH", cash);
					shopcar2object.GetComponent<Renderer>().material = chromeColor;
					selectedcolor = 4;
				}
				else
					shopearnmorelabel.enabled = true;
			}
			else
			{
				shopcar2object.GetComponent<Renderer>().material = chromeColor;	
				selectedcolor = 4;
			}
		}
		
		// Car 3 chrome is bought once through CHROMECOLORCAR3.
		if(shopforcar3)
		{
			if(PlayerPrefs.GetInt("CHROMECOLORCAR3") != 1 )
			{
				if(cash>=1500){
					cash-=1500;
					PlayerPrefs.SetInt ("CHROMECOLORCAR3", 1);
					PlayerPrefs.SetInt("CASH", cash);
					shopcar3object.GetComponent<Renderer>().material = chromeColor;
					selectedcolor = 4;
				}
				else
					shopearnmorelabel.enabled = true;
			}
			else
			{
				shopcar3object.GetComponent<Renderer>().material = chromeColor;	
				selectedcolor = 4;
			}
		}
		
		// Car 4 chrome is bought once through CHROMECOLORCAR4.
		if(shopforcar4)
		{
			if(PlayerPrefs.GetInt("CHROMECOLORCAR4") != 1 )
			{
				if(cash>=1500){
					cash-=1500;
					PlayerPrefs.SetInt ("CHROMECOLORCAR4", 1);
					PlayerPrefs.SetInt("CASH", cash);
					shopcar4object.GetComponent<Renderer>().material = chromeColor;
					selectedcolor = 4;
				}
				else
					shopearnmorelabel.enabled = true;
			}
			else
			{
				shopcar4object.GetComponent<Renderer>().material = chromeColor;	
				selectedcolor = 4;
			}
		}
		
		// Car 5 chrome is bought once through CHROMECOLORCAR5.
		if(shopforcar5)
		{
			if(PlayerPrefs.GetInt("CHROMECOLORCAR5") != 1 )
			{
				if(cash>=1500){
					cash-=1500;
					PlayerPrefs.SetInt ("CHROMECOLORCAR5", 1);
					PlayerPrefs.SetInt("CASH", cash);
					shopcar5object.GetComponent<Renderer>().material = chromeColor;
					selectedcolor = 4;
				}
				else
					shopearnmorelabel.enabled = true;
			}
			else
			{
				shopcar5object.GetComponent<Renderer>().material = chromeColor;
				selectedcolor = 4;
			}
		}
	}
	
	public void ColorGoldButton()
	{
		// Gold uses the same structure, with GOLDCOLORCARn keys and selectedcolor 5. It is the
		// most expensive paint.
		if(shopforcar1)
		{
			if(PlayerPrefs.GetInt("GOLDCOLORCAR1") != 1 )
			{
				// Gold costs 2000 per car.
				if(cash>=2000){
					cash-=2000;
					PlayerPrefs.SetInt ("GOLDCOLORCAR1", 1);
					PlayerPrefs.SetInt("CASH", cash);
					shopcar1object.GetComponent<Renderer>().material = goldColor;
					selectedcolor = 5;
				}
				else
					shopearnmorelabel.enabled = true;
			}
			else
			{
				shopcar1object.GetComponent<Renderer>().material = goldColor;	
				selectedcolor = 5;
			}
		}
		
		
		// Car 2 gold is bought once through GOLDCOLORCAR2. With 1800 cash the purchase is refused
		// and the earn-more label shows.
		if(shopforcar2)
		{
			if(PlayerPrefs.GetInt("GOLDCOLORCAR2") != 1 )
			{
				if(cash>=2000){
					cash-=2000;
					PlayerPrefs.SetInt ("GOLDCOLORCAR2", 1);
					PlayerPrefs.SetInt("CASH", cash);
					shopcar2object.GetComponent<Renderer>().material = goldColor;
					selectedcolor = 5;
				}
				else
					shopearnmorelabel.enabled = true;
			}
			else
			{
				shopcar2object.GetComponent<Renderer>().material = goldColor;	
				selectedcolor = 5;
			}
		}
		
		// Car 3 gold is bought once through GOLDCOLORCAR3.
		if(shopforcar3)
		{
			if(PlayerPrefs.GetInt("GOLDCOLORCAR3") != 1 )
			{
				if(cash>=2000){
					cash-=2000;
					PlayerPrefs.SetInt ("GOLDCOLORCAR3", 1);
					PlayerPrefs.SetInt("CASH", cash);
					shopcar3object.GetComponent<Renderer>().material = goldColor;
					selectedcolor = 5;
				}
				else
					shopearnmorelabel.enabled = true;
			}
			else
			{
				shopcar3object.GetComponent<Renderer>().material = goldColor;	
				selectedcolor = 5;
			}
		}
		
		// Car 4 gold is bought once through GOLDCOLORCAR4.
		if(shopforcar4)
		{
			if(PlayerPrefs.GetInt("GOLDCOLORCAR4") != 1 )
			{
				if(cash>=2000){
					cash-=2000;
					PlayerPrefs.SetInt ("GOLDCOLORCAR4", 1);
					PlayerPrefs.SetInt("CASH", cash);
					shopcar4object.GetComponent<Renderer>().material = goldColor;
					selectedcolor = 5;
				}
				else
					shopearnmorelabel.enabled = true;
			}
			else
			{
				shopcar4object.GetComponent<Renderer>().material = goldColor;	
				selectedcolor = 5;
			}
		}
		
		// Car 5 gold is bought once through GOLDCOLORCAR5.
		if(shopforcar5)
		{
			if(PlayerPrefs.GetInt("GOLDCOLORCAR5") != 1 )
			{
				if(cash>=2000){
					cash-=2000;
					PlayerPrefs.SetInt ("GOLDCOLORCAR5", 1);
					PlayerPrefs.SetInt("CASH", cash);
					shopcar5object.GetComponent<Renderer>().material = goldColor;
					selectedcolor = 5;
				}
				else
					shopearnmorelabel.enabled = true;
			}
			else
			{
				shopcar5object.GetComponent<Renderer>().material = goldColor;	
				selectedcolor = 5;
			}
		}
	}
	
	/// <summary>
	/// The shop for the car currently shown is opened. Only that car's shop camera is enabled, and
	/// its shopforcar flag drives both Update and the purchase buttons.
	/// </summary>
	public void ShopButton()
	{
		// Car selection fades out as the shop fades in. The shop is reachable only while Update
		// has enabled the shop label's collider, which means the viewed car is owned.
		carselectionpanel.GetComponent<TweenAlpha>().PlayReverse();
		shoppanel.GetComponent<TweenAlpha>().PlayForward();
		
		// The car-selection camera is turned off so that only the chosen shop camera below renders
		// the car.
		carselectioncamera.SetActive(false);
		
		// Each branch sets only its own flag. The other four stay as BackToCarSelectionFromShop
		// last left them.
		if(carcounter==0)
		{
			shopcameracar1.SetActive(true);
			shopcameracar2.SetActive(false);
			shopcameracar3.SetActive(false);
			shopcameracar4.SetActive(false);
			shopcameracar5.SetActive(false);
			shopforcar1 = true;
		}
		
		if(carcounter==1)
		{
			shopcameracar1.SetActive(false);
			shopcameracar2.SetActive(true);
			shopcameracar3.SetActive(false);
			shopcameracar4.SetActive(false);
			shopcameracar5.SetActive(false);
			shopforcar2 = true;
		}
		
		if(carcounter==2)
		{
			shopcameracar1.SetActive(false);
			shopcameracar2.SetActive(false);
			shopcameracar3.SetActive(true);
			shopcameracar4.SetActive(false);
			shopcameracar5.SetActive(false);
			shopforcar3 = true;
		}
		
		if(carcounter==3)
		{
			shopcameracar1.SetActive(false);
			shopcameracar2.SetActive(false);
			shopcameracar3.SetActive(false);
			shopcameracar4.SetActive(true);
			shopcameracar5.SetActive(false);
			shopforcar4 = true;
		}
		
		if(carcounter==4)
		{
			shopcameracar1.SetActive(false);
			shopcameracar2.SetActive(false);
			shopcameracar3.SetActive(false);
			shopcameracar4.SetActive(false);
			shopcameracar5.SetActive(true);
			shopforcar5 = true;
		}
	}
	
	//backbuttons
	
	public void BackToCarSelectionFromShop()
	{
		// Car selection fades back in with its camera, and every shop camera and flag is cleared
		// so Update stops refreshing the shop.
		carselectionpanel.GetComponent<TweenAlpha>().PlayForward();
		shoppanel.GetComponent<TweenAlpha>().PlayReverse();
		carselectioncamera.SetActive(true);
		
		shopcameracar1.SetActive(false);
		shopcameracar2.SetActive(false);
		shopcameracar3.SetActive(false);
		shopcameracar4.SetActive(false);
		shopcameracar5.SetActive(false);
		shopforcar1 = false;
		shopforcar2 = false;
		shopforcar3 = false;
		shopforcar4 = false;
		shopforcar5 = false;
		
	}
	
	public void BackToMainMenuFromCarSelection()
	{
		// The main menu fades back in and the car-selection camera is turned off.
		mainmenupanel.GetComponent<TweenAlpha>().PlayForward();
		carselectionpanel.GetComponent<TweenAlpha>().PlayReverse();
		carselectioncamera.SetActive(false);
		 
	}
	
	public void BackToCarSelectionFromModeSelection()
	{
		// This leaves mode selection for car selection and turns the car-selection camera back on.
		carselectionpanel.GetComponent<TweenAlpha>().PlayForward();
		modeselectionpanel.GetComponent<TweenAlpha>().PlayReverse();
		carselectioncamera.SetActive(true);
	}
	
	public void BackToModeSelectionFromTrackSelection()
	{
		// This returns from track selection to mode selection, with maincamera in place of the
		// track camera.
		modeselectionpanel.GetComponent<TweenAlpha>().PlayForward();
		trackselectionpanel.GetComponent<TweenAlpha>().PlayReverse();
		maincamera.SetActive(true);
		trackselectioncamera.SetActive(false);
	}
	
	// next and preveious button 
	
	public void NextCarButton()
	{
		// This does not clamp the counter; the next arrow is hidden at index 4. The stat bars are
		// zeroed so Update animates them up to the new car's values.
		carcounter++;
		// All four stat bars restart at 0, so every one climbs again toward the new car's targets.
		cardetailsaccfillbar.fillAmount = 0;
		cardetailsgripfillbar.fillAmount = 0;
		cardetailsspeedfillbar.fillAmount = 0;
		cardetsilsgearsfillbar.fillAmount = 0;
	}
	
	public void PreviousCarButton()
	{
		carcounter--;
		// Going back clears the bars the same way, so returning to a car replays its animation.
		cardetailsaccfillbar.fillAmount = 0;
		cardetailsgripfillbar.fillAmount = 0;
		cardetailsspeedfillbar.fillAmount = 0;
		cardetsilsgearsfillbar.fillAmount = 0;
	}
	
	public void NextModeButton()
	{
		// modecounter has no clamp; only the hidden next arrow at mode 2 keeps it in range.
		modecounter++;
		// Clearing changemode lets Update replay the tile tweens once for the new mode.
		changemode = false;
	}
	
	public void PreviousModeButton()
	{
		// modecounter has no clamp; only the hidden previous arrow at mode 0 keeps it in range.
		modecounter--;
		changemode = false;
	}
	
	public void NextTrackButton()
	{
		// trackcounter has no clamp; only the hidden next arrow at track 2 keeps it in range.
		trackcounter++;
		// Clearing changetrack lets Update replay the track tile tweens once.
		changetrack = false;
	}
	
	public void PreviousTrackButton()
	{
		// Clearing changetrack lets Update replay the tile tweens for the track now shown.
		trackcounter--;
		changetrack = false;
	}
	
	//name input submit button
	
	public void PlayerNameSubmitButton()
	{
		// The label text is saved as the name, and USERNAME is set so Start skips the name prompt
		// and the default reset on later runs.
		PlayerPrefs.SetString("PLAYERNAME", playernamelabel.text);
		// Once USERNAME is 1, Start's returning-player branch runs on every later start, and the
		// CAR, CASH and XP defaults are not written again.
		PlayerPrefs.SetInt ("USERNAME", 1);
		playerinput.enabled = false;
		inputnamepanel.SetActive(false);
		// The top bar reads the name back from PlayerPrefs, so it shows exactly what was stored.
		topbarplayername.text = PlayerPrefs.GetString("PLAYERNAME");
	}
	
	//play game button

	public void PlayGame()
	{
		// The main menu fades out and car selection fades in with its camera. Update has been
		// positioning that camera all along from carcounter.
		mainmenupanel.GetComponent<TweenAlpha>().PlayReverse();
		carselectionpanel.GetComponent<TweenAlpha>().PlayForward();
		carselectioncamera.SetActive(true);
	}
	
	public void MoreGames()
	{
		// Application.OpenURL hands the address to the device, which opens a store page outside
		// the game.
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
	}
	
	public void RateUS()
	{
		// Application.OpenURL opens the game's store listing outside the game, the same way as
		// MoreGames.
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.city.street.drag.race");
	}
	
	public void QuitGame()
	{
		// Quitting from the menu hides the main panel and sets the flag that lets QuitGameNO
		// restore it. Time is not paused on this path.
		mainmenupanel.GetComponent<TweenAlpha>().PlayReverse();
		quitgamepanel.GetComponent<TweenAlpha>().PlayForward();
		quitfrommainmenu = true;
	}
	
	//quit game buttons
	
	public void QuitGameYes()
	{
		// Application.Quit ends the player. It has no effect inside the Unity editor.
		Application.Quit();
	}
	
	public void QuitGameNO()
	{
		// This restores the time scale set to 0 by Escape in Update, and the main menu that the
		// quit button hid. Escape hides no panel, so after it the current screen stays.
		quitgamepanel.GetComponent<TweenAlpha>().PlayReverse();
		// The main menu is faded back in only if QuitGame opened the dialog. After an Escape press
		// the current screen was never hidden.
		if(quitfrommainmenu)
			mainmenupanel.GetComponent<TweenAlpha>().PlayForward();
		quitfrommainmenu = false;
		Time.timeScale = 1;
	}
	
	//upgradebuttons
	
	public void TyreUpgradeButton()
	{
		// Only one shopforcar flag is expected to be true at a time. ShopButton sets one flag and
		// BackToCarSelectionFromShop clears all five. If two flags were true, one click would buy
		// for both cars.
		if(shopforcar1)
		{
			// Tyre level for car 1 runs from 1 to 5. At 5 no branch matches, so the click does
			// nothing. A level of 0, which is what GetInt returns for a missing key, also matches
			// nothing; only the first-run setup in Start writes level 1.
			if(PlayerPrefs.GetInt("CAR1TYRE") == 4)
			{
				// The steps run from level 4 down to level 1 so that a single click raises the
				// level by only one step. If they ran upward, the level just written would match
				// the next check and be bought again in the same call.
				if(cash>=2000){
				// The in-memory cash is lowered first and then written to CASH. Update reloads
				// cash from PlayerPrefs every frame, so a change that is not saved would be lost
				// on the next frame.
				cash -= 2000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR1TYRE", 5);
				}
				else
					shopearnmorelabel.enabled = true;
			}
			
			// With 2300 cash at level 3, 1500 is paid, the level becomes 4 and 800 remains. The
			// level-2 and level-1 checks below then read 4 and skip.
			if(PlayerPrefs.GetInt("CAR1TYRE") == 3)
			{
				if(cash>=1500){
				cash -= 1500;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR1TYRE", 4);
				}
				else
					shopearnmorelabel.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("CAR1TYRE") == 2)
			{
				if(cash>=1000){
				cash -= 1000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR1TYRE", 3);
				}
				else
					shopearnmorelabel.enabled = true;
			}
			
			// Level 1 is the cheapest step for car 1 at 500. A new player's 2000 cash covers the
			// 1→2, 2→3 and 3→4 steps (500 + 1000 + 1500 = 3000) only after earning more.
			if(PlayerPrefs.GetInt("CAR1TYRE") == 1)
			{
				if(cash>=500){
				cash -= 500;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR1TYRE", 2);
				}
				else
					shopearnmorelabel.enabled = true;
			}
		}
		
		// Car 2 tyre steps cost 500, 1000, 2000 and 2500 for levels 1→2 through 4→5.
		if(shopforcar2)
		{
			// For car 2 the checks again run from level 4 down to level 1, so one click buys at
			// most one step.
			if(PlayerPrefs.GetInt("CAR2TYRE") == 4)
			{
				if(cash>=2500){
				cash -= 2500;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR2TYRE", 5);
				}
				else
					shopearnmorelabel.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("CAR2TYRE") == 3)
			{
				if(cash>=2000){
				cash -= 2000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR2TYRE", 4);
				}
				else
					shopearnmorelabel.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("CAR2TYRE") == 2)
			{
				if(cash>=1000){
				cash -= 1000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR2TYRE", 3);
				}
				else
					shopearnmorelabel.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("CAR2TYRE") == 1)
			{
				if(cash>=500){
				cash -= 500;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR2TYRE", 2);
				}
				else
					shopearnmorelabel.enabled = true;
			}
		}
		
		// Car 3 tyre steps cost 1000, 2000, 2500 and 3000.
		if(shopforcar3)
		{
			// For car 3, a level-1 tyre with 1500 cash pays 1000, moves to level 2 and keeps 500.
			if(PlayerPrefs.GetInt("CAR3TYRE") == 4)
			{
				if(cash>=3000){
				cash -= 3000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR3TYRE", 5);
				}
				else
					shopearnmorelabel.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("CAR3TYRE") == 3)
			{
				if(cash>=2500){
				cash -= 2500;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR3TYRE", 4);
				}
				else
					shopearnmorelabel.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("CAR3TYRE") == 2)
			{
				if(cash>=2000){
				cash -= 2000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR3TYRE", 3);
				}
				else
					shopearnmorelabel.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("CAR3TYRE") == 1)
			{
				if(cash>=1000){
				cash -= 1000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR3TYRE", 2);
				}
				else
					shopearnmorelabel.enabled = true;
			}
		}
		
		// Car 4 tyre steps cost 2000, 3000, 4000 and 5000.
		if(shopforcar4)
		{
			// For car 4, each tyre step costs 1000 more than the one before.
			if(PlayerPrefs.GetInt("CAR4TYRE") == 4)
			{
				if(cash>=5000){
				cash -= 5000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR4TYRE", 5);
				}
				else
					shopearnmorelabel.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("CAR4TYRE") == 3)
			{
				if(cash>=4000){
				cash -= 4000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR4TYRE", 4);
				}
				else
					shopearnmorelabel.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("CAR4TYRE") == 2)
			{
				if(cash>=3000){
				cash -= 3000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR4TYRE", 3);
				}
				else
					shopearnmorelabel.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("CAR4TYRE") == 1)
			{
				if(cash>=2000){
				cash -= 2000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR4TYRE", 2);
				}
				else
					shopearnmorelabel.enabled = true;
			}
		}
		
		// Car 5 tyre steps cost 3000, 4000, 5000 and 6000. The price grows with both the car index
		// and the level.
		if(shopforcar5)
		{
			// For car 5, upgrading the tyres from level 1 to level 5 costs 3000 + 4000 + 5000 +
			// 6000 = 18000 in total.
			if(PlayerPrefs.GetInt("CAR5TYRE") == 4)
			{
				if(cash>=6000){
				cash -= 6000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR5TYRE", 5);
				}
				else
					shopearnmorelabel.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("CAR5TYRE") == 3)
			{
				if(cash>=5000){
				cash -= 5000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR5TYRE", 4);
				}
				else
					shopearnmorelabel.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("CAR5TYRE") == 2)
			{
				if(cash>=4000){
				cash -= 4000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR5TYRE", 3);
				}
				else
					shopearnmorelabel.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("CAR5TYRE") == 1)
			{
				if(cash>=3000){
				cash -= 3000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR5TYRE", 2);
				}
				else
					shopearnmorelabel.enabled = true;
			}
		}
	}
	
	/// <summary>
	/// This follows the same descending-level rule as TyreUpgradeButton. Each click buys at most
	/// one level, and the prices match the tyre table for each car.
	/// </summary>
	public void GearUpgradeButton()
	{
		if(shopforcar1)
		{
			// Car 1 gear steps cost 500, 1000, 1500 and 2000 from level 1 upward, the same as its
			// tyres.
			if(PlayerPrefs.GetInt("CAR1GEAR") == 4)
			{
				if(cash>=2000){
				cash -= 2000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR1GEAR", 5);
				}
				else
					shopearnmorelabel.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("CAR1GEAR") == 3)
			{
				if(cash>=1500){
				cash -= 1500;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR1GEAR", 4);
				}
				else
					shopearnmorelabel.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("CAR1GEAR") == 2)
			{
				if(cash>=1000){
				cash -= 1000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR1GEAR", 3);
				}
				else
					shopearnmorelabel.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("CAR1GEAR") == 1)
			{
				if(cash>=500){
				cash -= 500;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR1GEAR", 2);
				}
				else
					shopearnmorelabel.enabled = true;
			}
		}
		
		if(shopforcar2)
		{
			// Car 2 gear steps use the CAR2GEAR key at 500, 1000, 2000 and 2500.
			if(PlayerPrefs.GetInt("CAR2GEAR") == 4)
			{
				if(cash>=2500){
				cash -= 2500;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR2GEAR", 5);
				}
				else
					shopearnmorelabel.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("CAR2GEAR") == 3)
			{
				if(cash>=2000){
				cash -= 2000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR2GEAR", 4);
				}
				else
					shopearnmorelabel.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("CAR2GEAR") == 2)
			{
				if(cash>=1000){
				cash -= 1000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR2GEAR", 3);
				}
				else
					shopearnmorelabel.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("CAR2GEAR") == 1)
			{
				if(cash>=500){
				cash -= 500;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR2GEAR", 2);
				}
				else
					shopearnmorelabel.enabled = true;
			}
		}
		
		if(shopforcar3)
		{
			// Car 3 gear steps cost 1000, 2000, 2500 and 3000.
			if(PlayerPrefs.GetInt("CAR3GEAR") == 4)
			{
				if(cash>=3000){
				cash -= 3000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR3GEAR", 5);
				}
				else
					shopearnmorelabel.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("CAR3GEAR") == 3)
			{
				if(cash>=2500){
				cash -= 2500;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR3GEAR", 4);
				}
				else
					shopearnmorelabel.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("CAR3GEAR") == 2)
			{
				if(cash>=2000){
				cash -= 2000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR3GEAR", 3);
				}
				else
					shopearnmorelabel.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("CAR3GEAR") == 1)
			{
				if(cash>=1000){
				cash -= 1000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR3GEAR", 2);
				}
				else
					shopearnmorelabel.enabled = true;
			}
		}
		
		if(shopforcar4)
		{
			// Car 4 gear steps cost 2000, 3000, 4000 and 5000.
			if(PlayerPrefs.GetInt("CAR4GEAR") == 4)
			{
				if(cash>=5000){
				cash -= 5000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR4GEAR", 5);
				}
				else
					shopearnmorelabel.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("CAR4GEAR") == 3)
			{
				if(cash>=4000){
				cash -= 4000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR4GEAR", 4);
				}
				else
					shopearnmorelabel.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("CAR4GEAR") == 2)
			{
				if(cash>=3000){
				cash -= 3000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR4GEAR", 3);
				}
				else
					shopearnmorelabel.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("CAR4GEAR") == 1)
			{
				if(cash>=2000){
				cash -= 2000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR4GEAR", 2);
				}
				else
					shopearnmorelabel.enabled = true;
			}
		}
		
		if(shopforcar5)
		{
			// Car 5 gear steps cost 3000, 4000, 5000 and 6000.
			if(PlayerPrefs.GetInt("CAR5GEAR") == 4)
			{
				if(cash>=6000){
				cash -= 6000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR5GEAR", 5);
				}
				else
					shopearnmorelabel.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("CAR5GEAR") == 3)
			{
				if(cash>=5000){
				cash -= 5000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR5GEAR", 4);
				}
				else
					shopearnmorelabel.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("CAR5GEAR") == 2)
			{
				if(cash>=4000){
				cash -= 4000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR5GEAR", 3);
				}
				else
					shopearnmorelabel.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("CAR5GEAR") == 1)
			{
				if(cash>=3000){
				cash -= 3000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR5GEAR", 2);
				}
				else
					shopearnmorelabel.enabled = true;
			}
		}
	}
	
	/// <summary>
	/// This follows the same descending-level rule as TyreUpgradeButton. Each click buys at most
	/// one level, and the prices match the tyre table for each car.
	/// </summary>
	public void SuspensionUpgradeButton()
	{
		if(shopforcar1)
		{
			// Car 1 suspension follows the car 1 price table through the CAR1SUSPENSION key.
			if(PlayerPrefs.GetInt("CAR1SUSPENSION") == 4)
			{
				if(cash>=2000){
				cash -= 2000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR1SUSPENSION", 5);
				}
				else
					shopearnmorelabel.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("CAR1SUSPENSION") == 3)
			{
				if(cash>=1500){
				cash -= 1500;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR1SUSPENSION", 4);
				}
				else
					shopearnmorelabel.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("CAR1SUSPENSION") == 2)
			{
				if(cash>=1000){
				cash -= 1000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR1SUSPENSION", 3);
				}
				else
					shopearnmorelabel.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("CAR1SUSPENSION") == 1)
			{
				if(cash>=500){
				cash -= 500;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR1SUSPENSION", 2);
				}
				else
					shopearnmorelabel.enabled = true;
			}
		}
		
		if(shopforcar2)
		{
			// Car 2 suspension steps cost 500, 1000, 2000 and 2500.
			if(PlayerPrefs.GetInt("CAR2SUSPENSION") == 4)
			{
				if(cash>=2500){
				cash -= 2500;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR2SUSPENSION", 5);
				}
				else
					shopearnmorelabel.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("CAR2SUSPENSION") == 3)
			{
				if(cash>=2000){
				cash -= 2000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR2SUSPENSION", 4);
				}
				else
					shopearnmorelabel.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("CAR2SUSPENSION") == 2)
			{
				if(cash>=1000){
				cash -= 1000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR2SUSPENSION", 3);
				}
				else
					shopearnmorelabel.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("CAR2SUSPENSION") == 1)
			{
				if(cash>=500){
				cash -= 500;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR2SUSPENSION", 2);
				}
				else
					shopearnmorelabel.enabled = true;
			}
		}
		
		if(shopforcar3)
		{
			// Car 3 suspension steps cost 1000, 2000, 2500 and 3000.
			if(PlayerPrefs.GetInt("CAR3SUSPENSION") == 4)
			{
				if(cash>=3000){
				cash -= 3000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR3SUSPENSION", 5);
				}
				else
					shopearnmorelabel.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("CAR3SUSPENSION") == 3)
			{
				if(cash>=2500){
				cash -= 2500;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR3SUSPENSION", 4);
				}
				else
					shopearnmorelabel.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("CAR3SUSPENSION") == 2)
			{
				if(cash>=2000){
				cash -= 2000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR3SUSPENSION", 3);
				}
				else
					shopearnmorelabel.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("CAR3SUSPENSION") == 1)
			{
				if(cash>=1000){
				cash -= 1000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR3SUSPENSION", 2);
				}
				else
					shopearnmorelabel.enabled = true;
			}
		}
		
		if(shopforcar4)
		{
			// Car 4 suspension steps cost 2000, 3000, 4000 and 5000.
			if(PlayerPrefs.GetInt("CAR4SUSPENSION") == 4)
			{
				if(cash>=5000){
				cash -= 5000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR4SUSPENSION", 5);
				}
				else
					shopearnmorelabel.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("CAR4SUSPENSION") == 3)
			{
				if(cash>=4000){
				cash -= 4000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR4SUSPENSION", 4);
				}
				else
					shopearnmorelabel.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("CAR4SUSPENSION") == 2)
			{
				if(cash>=3000){
				cash -= 3000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR4SUSPENSION", 3);
				}
				else
					shopearnmorelabel.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("CAR4SUSPENSION") == 1)
			{
				if(cash>=2000){
				cash -= 2000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR4SUSPENSION", 2);
				}
				else
					shopearnmorelabel.enabled = true;
			}
		}
		
		if(shopforcar5)
		{
			// Car 5 suspension steps cost 3000, 4000, 5000 and 6000. At level 5 no branch matches,
			// so the click has no effect.
			if(PlayerPrefs.GetInt("CAR5SUSPENSION") == 4)
			{
				if(cash>=6000){
				cash -= 6000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR5SUSPENSION", 5);
				}
				else
					shopearnmorelabel.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("CAR5SUSPENSION") == 3)
			{
				if(cash>=5000){
				cash -= 5000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR5SUSPENSION", 4);
				}
				else
					shopearnmorelabel.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("CAR5SUSPENSION") == 2)
			{
				if(cash>=4000){
				cash -= 4000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR5SUSPENSION", 3);
				}
				else
					shopearnmorelabel.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("CAR5SUSPENSION") == 1)
			{
				if(cash>=3000){
				cash -= 3000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR5SUSPENSION", 2);
				}
				else
					shopearnmorelabel.enabled = true;
			}
		}
	}
	
	/// <summary>
	/// This follows the same descending-level rule as TyreUpgradeButton. Each click buys at most
	/// one level, and the prices match the tyre table for each car.
	/// </summary>
	public void EngineUpgradeButton()
	{
		if(shopforcar1)
		{
			// Car 1 engine steps use CAR1ENGINE at 500, 1000, 1500 and 2000.
			if(PlayerPrefs.GetInt("CAR1ENGINE") == 4)
			{
				if(cash>=2000){
				cash -= 2000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR1ENGINE", 5);
				}
				else
					shopearnmorelabel.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("CAR1ENGINE") == 3)
			{
				if(cash>=1500){
				cash -= 1500;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR1ENGINE", 4);
				}
				else
					shopearnmorelabel.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("CAR1ENGINE") == 2)
			{
				if(cash>=1000){
				cash -= 1000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR1ENGINE", 3);
				}
				else
					shopearnmorelabel.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("CAR1ENGINE") == 1)
			{
				if(cash>=500){
				cash -= 500;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR1ENGINE", 2);
				}
				else
					shopearnmorelabel.enabled = true;
			}
		}
		
		if(shopforcar2)
		{
			// Car 2 engine steps cost 500, 1000, 2000 and 2500.
			if(PlayerPrefs.GetInt("CAR2ENGINE") == 4)
			{
				if(cash>=2500){
				cash -= 2500;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR2ENGINE", 5);
				}
				else
					shopearnmorelabel.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("CAR2ENGINE") == 3)
			{
				if(cash>=2000){
				cash -= 2000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR2ENGINE", 4);
				}
				else
					shopearnmorelabel.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("CAR2ENGINE") == 2)
			{
				if(cash>=1000){
				cash -= 1000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR2ENGINE", 3);
				}
				else
					shopearnmorelabel.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("CAR2ENGINE") == 1)
			{
				if(cash>=500){
				cash -= 500;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR2ENGINE", 2);
				}
				else
					shopearnmorelabel.enabled = true;
			}
		}
		
		if(shopforcar3)
		{
			// Car 3 engine steps cost 1000, 2000, 2500 and 3000.
			if(PlayerPrefs.GetInt("CAR3ENGINE") == 4)
			{
				if(cash>=3000){
				cash -= 3000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR3ENGINE", 5);
				}
				else
					shopearnmorelabel.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("CAR3ENGINE") == 3)
			{
				if(cash>=2500){
				cash -= 2500;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR3ENGINE", 4);
				}
				else
					shopearnmorelabel.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("CAR3ENGINE") == 2)
			{
				if(cash>=2000){
				cash -= 2000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR3ENGINE", 3);
				}
				else
					shopearnmorelabel.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("CAR3ENGINE") == 1)
			{
				if(cash>=1000){
				cash -= 1000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR3ENGINE", 2);
				}
				else
					shopearnmorelabel.enabled = true;
			}
		}
		
		if(shopforcar4)
		{
			// Car 4 engine steps cost 2000, 3000, 4000 and 5000.
			if(PlayerPrefs.GetInt("CAR4ENGINE") == 4)
			{
				if(cash>=5000){
				cash -= 5000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR4ENGINE", 5);
				}
				else
					shopearnmorelabel.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("CAR4ENGINE") == 3)
			{
				if(cash>=4000){
				cash -= 4000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR4ENGINE", 4);
				}
				else
					shopearnmorelabel.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("CAR4ENGINE") == 2)
			{
				if(cash>=3000){
				cash -= 3000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR4ENGINE", 3);
				}
				else
					shopearnmorelabel.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("CAR4ENGINE") == 1)
			{
				if(cash>=2000){
				cash -= 2000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR4ENGINE", 2);
				}
				else
					shopearnmorelabel.enabled = true;
			}
		}
		
		if(shopforcar5)
		{
			// Car 5 engine steps cost 3000, 4000, 5000 and 6000. Maxing all four parts of car 5
			// costs 4 × 18000 = 72000.
			if(PlayerPrefs.GetInt("CAR5ENGINE") == 4)
			{
				if(cash>=6000){
				cash -= 6000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR5ENGINE", 5);
				}
				else
					shopearnmorelabel.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("CAR5ENGINE") == 3)
			{
				if(cash>=5000){
				cash -= 5000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR5ENGINE", 4);
				}
				else
					shopearnmorelabel.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("CAR5ENGINE") == 2)
			{
				if(cash>=4000){
				cash -= 4000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR5ENGINE", 3);
				}
				else
					shopearnmorelabel.enabled = true;
			}
			
			if(PlayerPrefs.GetInt("CAR5ENGINE") == 1)
			{
				if(cash>=3000){
				cash -= 3000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt("CAR5ENGINE", 2);
				}
				else
					shopearnmorelabel.enabled = true;
			}
		}
	}
	
	//car props
	
	public void Car1Shop()
	{
		// Levels 1 to 5 fill the bar in steps of 0.2; for example, level 3 gives 0.6. Only level 1
		// turns the button and label on, and only level 5 turns them off, so the state from the
		// last edge level carries through levels 2 to 4.
		if(PlayerPrefs.GetInt("CAR1ENGINE") == 1 )
		{
			engineupgradebar.fillAmount = 0.2f;
			// The cost shown at a level is the price of the next step. Level 1 shows 500, which
			// EngineUpgradeButton charges to go from level 1 to level 2.
			carenginecost.text = "500";
			engineupgradebutton.enabled = true;
			upgradeenginelabel.enabled = true;
		}
		if(PlayerPrefs.GetInt("CAR1ENGINE") == 2 )
		{
			engineupgradebar.fillAmount = 0.4f;
			carenginecost.text = "1000";
		}
		if(PlayerPrefs.GetInt("CAR1ENGINE") == 3 )
		{
			engineupgradebar.fillAmount = 0.6f;
			carenginecost.text = "1500";
		}
		if(PlayerPrefs.GetInt("CAR1ENGINE") == 4 )
		{
			engineupgradebar.fillAmount = 0.8f;
			carenginecost.text = "2000";
		}
		if(PlayerPrefs.GetInt("CAR1ENGINE") == 5 )
		{
			engineupgradebar.fillAmount = 1.0f;
			// At level 5 the cost text is emptied and the button is hidden because there is no
			// further step to buy.
			carenginecost.text = string.Empty;
			engineupgradebutton.enabled = false;
			upgradeenginelabel.enabled = false;
		}
		
		if(PlayerPrefs.GetInt("CAR1SUSPENSION") == 1 )
		{
			suspensionupgradebar.fillAmount = 0.2f;
			carsuspensioncost.text = "500";
			suspensionupgradebutton.enabled = true;
			upgradesuspensionlabel.enabled = true;
		}
		if(PlayerPrefs.GetInt("CAR1SUSPENSION") == 2 )
		{
			suspensionupgradebar.fillAmount = 0.4f;
			carsuspensioncost.text = "1000";
		}
		if(PlayerPrefs.GetInt("CAR1SUSPENSION") == 3 )
		{
			suspensionupgradebar.fillAmount = 0.6f;
			carsuspensioncost.text = "1500";
		}
		if(PlayerPrefs.GetInt("CAR1SUSPENSION") == 4 )
		{
			suspensionupgradebar.fillAmount = 0.8f;
			carsuspensioncost.text = "2000";
		}
		if(PlayerPrefs.GetInt("CAR1SUSPENSION") == 5 )
		{
			suspensionupgradebar.fillAmount = 1.0f;
			carsuspensioncost.text = string.Empty;
			suspensionupgradebutton.enabled = false;
			upgradesuspensionlabel.enabled = false;
		}
		
		// The gear display uses the same level-to-fill and level-to-cost mapping as the engine
		// display above.
		if(PlayerPrefs.GetInt("CAR1GEAR") == 1 )
		{
			gearupgradebar.fillAmount = 0.2f;
			cargearcost.text = "500";
			gearupgradebutton.enabled = true;
			upgradegearlabel.enabled = true;
		}
		if(PlayerPrefs.GetInt("CAR1GEAR") == 2 )
		{
			gearupgradebar.fillAmount = 0.4f;
			cargearcost.text = "1000";
		}
		if(PlayerPrefs.GetInt("CAR1GEAR") == 3 )
		{
			gearupgradebar.fillAmount = 0.6f;
			cargearcost.text = "1500";
		}
		if(PlayerPrefs.GetInt("CAR1GEAR") == 4 )
		{
			gearupgradebar.fillAmount = 0.8f;
			cargearcost.text = "2000";
		}
		if(PlayerPrefs.GetInt("CAR1GEAR") == 5 )
		{
			gearupgradebar.fillAmount = 1.0f;
			cargearcost.text = string.Empty;
			gearupgradebutton.enabled = false;
			upgradegearlabel.enabled = false;
		}
		
		// The tyre display follows the same mapping. A level of 0 from a missing key matches no
		// branch and leaves the bar as it was.
		if(PlayerPrefs.GetInt("CAR1TYRE") == 1 )
		{
			tyreupgradebar.fillAmount = 0.2f;
			cartyrecost.text = "500";
			tyreupgradebutton.enabled = true;
			upgradetyrelabel.enabled = true;
		}
		if(PlayerPrefs.GetInt("CAR1TYRE") == 2 )
		{
			tyreupgradebar.fillAmount = 0.4f;
			cartyrecost.text = "1000";
		}
		if(PlayerPrefs.GetInt("CAR1TYRE") == 3 )
		{
			tyreupgradebar.fillAmount = 0.6f;
			cartyrecost.text = "1500";
		}
		if(PlayerPrefs.GetInt("CAR1TYRE") == 4 )
		{
			tyreupgradebar.fillAmount = 0.8f;
			cartyrecost.text = "2000";
		}
		if(PlayerPrefs.GetInt("CAR1TYRE") == 5 )
		{
			tyreupgradebar.fillAmount = 1.0f;
			cartyrecost.text = string.Empty;
			tyreupgradebutton.enabled = false;
			upgradetyrelabel.enabled = false;
		}
	}
	
	public void Car2Shop()
	{
		// This uses the same layout as Car1Shop, but the costs shown for car 2 are 500, 1000, 2000
		// and 2500, matching what the car 2 upgrade branches charge.
		if(PlayerPrefs.GetInt("CAR2ENGINE") == 1 )
		{
			engineupgradebar.fillAmount = 0.2f;
			carenginecost.text = "500";
			engineupgradebutton.enabled = true;
			upgradeenginelabel.enabled = true;
		}
		if(PlayerPrefs.GetInt("CAR2ENGINE") == 2 )
		{
			engineupgradebar.fillAmount = 0.4f;
			carenginecost.text = "1000";
		}
		if(PlayerPrefs.GetInt("CAR2ENGINE") == 3 )
		{
			engineupgradebar.fillAmount = 0.6f;
			carenginecost.text = "2000";
		}
		if(PlayerPrefs.GetInt("CAR2ENGINE") == 4 )
		{
			engineupgradebar.fillAmount = 0.8f;
			carenginecost.text = "2500";
		}
		if(PlayerPrefs.GetInt("CAR2ENGINE") == 5 )
		{
			engineupgradebar.fillAmount = 1.0f;
			carenginecost.text = string.Empty;
			engineupgradebutton.enabled = false;
			upgradeenginelabel.enabled = false;
		}
		
		// Car 2 suspension is shown with the same costs as its engine.
		if(PlayerPrefs.GetInt("CAR2SUSPENSION") == 1 )
		{
			suspensionupgradebar.fillAmount = 0.2f;
			carsuspensioncost.text = "500";
			suspensionupgradebutton.enabled = true;
			upgradesuspensionlabel.enabled = true;
		}
		if(PlayerPrefs.GetInt("CAR2SUSPENSION") == 2 )
		{
			suspensionupgradebar.fillAmount = 0.4f;
			carsuspensioncost.text = "1000";
		}
		if(PlayerPrefs.GetInt("CAR2SUSPENSION") == 3 )
		{
			suspensionupgradebar.fillAmount = 0.6f;
			carsuspensioncost.text = "2000";
		}
		if(PlayerPrefs.GetInt("CAR2SUSPENSION") == 4 )
		{
			suspensionupgradebar.fillAmount = 0.8f;
			carsuspensioncost.text = "2500";
		}
		if(PlayerPrefs.GetInt("CAR2SUSPENSION") == 5 )
		{
			suspensionupgradebar.fillAmount = 1.0f;
			carsuspensioncost.text = string.Empty;
			suspensionupgradebutton.enabled = false;
			upgradesuspensionlabel.enabled = false;
		}
		
		// Car 2 gears are shown with the same costs as its engine.
		if(PlayerPrefs.GetInt("CAR2GEAR") == 1 )
		{
			gearupgradebar.fillAmount = 0.2f;
			cargearcost.text = "500";
			gearupgradebutton.enabled = true;
			upgradegearlabel.enabled = true;
		}
		if(PlayerPrefs.GetInt("CAR2GEAR") == 2 )
		{
			gearupgradebar.fillAmount = 0.4f;
			cargearcost.text = "1000";
		}
		if(PlayerPrefs.GetInt("CAR2GEAR") == 3 )
		{
			gearupgradebar.fillAmount = 0.6f;
			cargearcost.text = "2000";
		}
		if(PlayerPrefs.GetInt("CAR2GEAR") == 4 )
		{
			gearupgradebar.fillAmount = 0.8f;
			cargearcost.text = "2500";
		}
		if(PlayerPrefs.GetInt("CAR2GEAR") == 5 )
		{
			gearupgradebar.fillAmount = 1.0f;
			cargearcost.text = string.Empty;
			gearupgradebutton.enabled = false;
			upgradegearlabel.enabled = false;
		}
		
		// Car 2 tyres are shown with the same costs as its engine.
		if(PlayerPrefs.GetInt("CAR2TYRE") == 1 )
		{
			tyreupgradebar.fillAmount = 0.2f;
			cartyrecost.text = "500";
			tyreupgradebutton.enabled = true;
			upgradetyrelabel.enabled = true;
		}
		if(PlayerPrefs.GetInt("CAR2TYRE") == 2 )
		{
			tyreupgradebar.fillAmount = 0.4f;
			cartyrecost.text = "1000";
		}
		if(PlayerPrefs.GetInt("CAR2TYRE") == 3 )
		{
			tyreupgradebar.fillAmount = 0.6f;
			cartyrecost.text = "2000";
		}
		if(PlayerPrefs.GetInt("CAR2TYRE") == 4 )
		{
			tyreupgradebar.fillAmount = 0.8f;
			cartyrecost.text = "2500";
		}
		if(PlayerPrefs.GetInt("CAR2TYRE") == 5 )
		{
			tyreupgradebar.fillAmount = 1.0f;
			cartyrecost.text = string.Empty;
			tyreupgradebutton.enabled = false;
			upgradetyrelabel.enabled = false;
		}
	}
	
	public void Car3Shop()
	{
		// Car 3 shows costs of 1000, 2000, 2500 and 3000, matching the car 3 upgrade branches.
		if(PlayerPrefs.GetInt("CAR3ENGINE") == 1 )
		{
			engineupgradebar.fillAmount = 0.2f;
			carenginecost.text = "1000";
			engineupgradebutton.enabled = true;
			upgradeenginelabel.enabled = true;
		}
		if(PlayerPrefs.GetInt("CAR3ENGINE") == 2 )
		{
			engineupgradebar.fillAmount = 0.4f;
			carenginecost.text = "2000";
		}
		if(PlayerPrefs.GetInt("CAR3ENGINE") == 3 )
		{
			engineupgradebar.fillAmount = 0.6f;
			carenginecost.text = "2500";
		}
		if(PlayerPrefs.GetInt("CAR3ENGINE") == 4 )
		{
			engineupgradebar.fillAmount = 0.8f;
			carenginecost.text = "3000";
		}
		if(PlayerPrefs.GetInt("CAR3ENGINE") == 5 )
		{
			engineupgradebar.fillAmount = 1.0f;
			carenginecost.text = string.Empty;
			engineupgradebutton.enabled = false;
			upgradeenginelabel.enabled = false;
		}
		
		// Car 3 suspension is shown with the same costs as its engine.
		if(PlayerPrefs.GetInt("CAR3SUSPENSION") == 1 )
		{
			suspensionupgradebar.fillAmount = 0.2f;
			carsuspensioncost.text = "1000";
			suspensionupgradebutton.enabled = true;
			upgradesuspensionlabel.enabled = true;
		}
		if(PlayerPrefs.GetInt("CAR3SUSPENSION") == 2 )
		{
			suspensionupgradebar.fillAmount = 0.4f;
			carsuspensioncost.text = "2000";
		}
		if(PlayerPrefs.GetInt("CAR3SUSPENSION") == 3 )
		{
			suspensionupgradebar.fillAmount = 0.6f;
			carsuspensioncost.text = "2500";
		}
		if(PlayerPrefs.GetInt("CAR3SUSPENSION") == 4 )
		{
			suspensionupgradebar.fillAmount = 0.8f;
			carsuspensioncost.text = "3000";
		}
		if(PlayerPrefs.GetInt("CAR3SUSPENSION") == 5 )
		{
			suspensionupgradebar.fillAmount = 1.0f;
			carsuspensioncost.text = string.Empty;
			suspensionupgradebutton.enabled = false;
			upgradesuspensionlabel.enabled = false;
		}
		
		// Car 3 gears are shown with the same costs as its engine.
		if(PlayerPrefs.GetInt("CAR3GEAR") == 1 )
		{
			gearupgradebar.fillAmount = 0.2f;
			cargearcost.text = "1000";
			gearupgradebutton.enabled = true;
			upgradegearlabel.enabled = true;
		}
		if(PlayerPrefs.GetInt("CAR3GEAR") == 2 )
		{
			gearupgradebar.fillAmount = 0.4f;
			cargearcost.text = "2000";
		}
		if(PlayerPrefs.GetInt("CAR3GEAR") == 3 )
		{
			gearupgradebar.fillAmount = 0.6f;
			cargearcost.text = "2500";
		}
		if(PlayerPrefs.GetInt("CAR3GEAR") == 4 )
		{
			gearupgradebar.fillAmount = 0.8f;
			cargearcost.text = "3000";
		}
		if(PlayerPrefs.GetInt("CAR3GEAR") == 5 )
		{
			gearupgradebar.fillAmount = 1.0f;
			cargearcost.text = string.Empty;
			gearupgradebutton.enabled = false;
			upgradegearlabel.enabled = false;
		}
		
		// Car 3 tyres are shown with the same costs as its engine.
		if(PlayerPrefs.GetInt("CAR3TYRE") == 1 )
		{
			tyreupgradebar.fillAmount = 0.2f;
			cartyrecost.text = "1000";
			tyreupgradebutton.enabled = true;
			upgradetyrelabel.enabled = true;
		}
		if(PlayerPrefs.GetInt("CAR3TYRE") == 2 )
		{
			tyreupgradebar.fillAmount = 0.4f;
			cartyrecost.text = "2000";
		}
		if(PlayerPrefs.GetInt("CAR3TYRE") == 3 )
		{
			tyreupgradebar.fillAmount = 0.6f;
			cartyrecost.text = "2500";
		}
		if(PlayerPrefs.GetInt("CAR3TYRE") == 4 )
		{
			tyreupgradebar.fillAmount = 0.8f;
			cartyrecost.text = "3000";
		}
		if(PlayerPrefs.GetInt("CAR3TYRE") == 5 )
		{
			tyreupgradebar.fillAmount = 1.0f;
			cartyrecost.text = string.Empty;
			tyreupgradebutton.enabled = false;
			upgradetyrelabel.enabled = false;
		}
	}
	
	public void Car4Shop()
	{
		// Car 4 shows costs of 2000, 3000, 4000 and 5000, matching the car 4 upgrade branches.
		if(PlayerPrefs.GetInt("CAR4ENGINE") == 1 )
		{
			engineupgradebar.fillAmount = 0.2f;
			carenginecost.text = "2000";
			engineupgradebutton.enabled = true;
			upgradeenginelabel.enabled = true;
		}
		if(PlayerPrefs.GetInt("CAR4ENGINE") == 2 )
		{
			engineupgradebar.fillAmount = 0.4f;
			carenginecost.text = "3000";
		}
		if(PlayerPrefs.GetInt("CAR4ENGINE") == 3 )
		{
			engineupgradebar.fillAmount = 0.6f;
			carenginecost.text = "4000";
		}
		if(PlayerPrefs.GetInt("CAR4ENGINE") == 4 )
		{
			engineupgradebar.fillAmount = 0.8f;
			carenginecost.text = "5000";
		}
		if(PlayerPrefs.GetInt("CAR4ENGINE") == 5 )
		{
			engineupgradebar.fillAmount = 1.0f;
			carenginecost.text = string.Empty;
			engineupgradebutton.enabled = false;
			upgradeenginelabel.enabled = false;
		}
		
		// Car 4 suspension is shown with the same costs as its engine.
		if(PlayerPrefs.GetInt("CAR4SUSPENSION") == 1 )
		{
			suspensionupgradebar.fillAmount = 0.2f;
			carsuspensioncost.text = "2000";
			suspensionupgradebutton.enabled = true;
			upgradesuspensionlabel.enabled = true;
		}
		if(PlayerPrefs.GetInt("CAR4SUSPENSION") == 2 )
		{
			suspensionupgradebar.fillAmount = 0.4f;
			carsuspensioncost.text = "3000";
		}
		if(PlayerPrefs.GetInt("CAR4SUSPENSION") == 3 )
		{
			suspensionupgradebar.fillAmount = 0.6f;
			carsuspensioncost.text = "4000";
		}
		if(PlayerPrefs.GetInt("CAR4SUSPENSION") == 4 )
		{
			suspensionupgradebar.fillAmount = 0.8f;
			carsuspensioncost.text = "5000";
		}
		if(PlayerPrefs.GetInt("CAR4SUSPENSION") == 5 )
		{
			suspensionupgradebar.fillAmount = 1.0f;
			carsuspensioncost.text = string.Empty;
			suspensionupgradebutton.enabled = false;
			upgradesuspensionlabel.enabled = false;
		}
		
		// Car 4 gears are shown with the same costs as its engine.
		if(PlayerPrefs.GetInt("CAR4GEAR") == 1 )
		{
			gearupgradebar.fillAmount = 0.2f;
			cargearcost.text = "2000";
			gearupgradebutton.enabled = true;
			upgradegearlabel.enabled = true;
		}
		if(PlayerPrefs.GetInt("CAR4GEAR") == 2 )
		{
			gearupgradebar.fillAmount = 0.4f;
			cargearcost.text = "3000";
		}
		if(PlayerPrefs.GetInt("CAR4GEAR") == 3 )
		{
			gearupgradebar.fillAmount = 0.6f;
			cargearcost.text = "4000";
		}
		if(PlayerPrefs.GetInt("CAR4GEAR") == 4 )
		{
			gearupgradebar.fillAmount = 0.8f;
			cargearcost.text = "5000";
		}
		if(PlayerPrefs.GetInt("CAR4GEAR") == 5 )
		{
			gearupgradebar.fillAmount = 1.0f;
			cargearcost.text = string.Empty;
			gearupgradebutton.enabled = false;
			upgradegearlabel.enabled = false;
		}
		
		// Car 4 tyres are shown with the same costs as its engine.
		if(PlayerPrefs.GetInt("CAR4TYRE") == 1 )
		{
			tyreupgradebar.fillAmount = 0.2f;
			cartyrecost.text = "2000";
			tyreupgradebutton.enabled = true;
			upgradetyrelabel.enabled = true;
		}
		if(PlayerPrefs.GetInt("CAR4TYRE") == 2 )
		{
			tyreupgradebar.fillAmount = 0.4f;
			cartyrecost.text = "3000";
		}
		if(PlayerPrefs.GetInt("CAR4TYRE") == 3 )
		{
			tyreupgradebar.fillAmount = 0.6f;
			cartyrecost.text = "4000";
		}
		if(PlayerPrefs.GetInt("CAR4TYRE") == 4 )
		{
			tyreupgradebar.fillAmount = 0.8f;
			cartyrecost.text = "5000";
		}
		if(PlayerPrefs.GetInt("CAR4TYRE") == 5 )
		{
			tyreupgradebar.fillAmount = 1.0f;
			cartyrecost.text = string.Empty;
			tyreupgradebutton.enabled = false;
			upgradetyrelabel.enabled = false;
		}
	}
	
	public void Car5Shop()
	{
		// Car 5 shows costs of 3000, 4000, 5000 and 6000, matching the car 5 upgrade branches.
		if(PlayerPrefs.GetInt("CAR5ENGINE") == 1 )
		{
			engineupgradebar.fillAmount = 0.2f;
			carenginecost.text = "3000";
			engineupgradebutton.enabled = true;
			upgradeenginelabel.enabled = true;
		}
		if(PlayerPrefs.GetInt("CAR5ENGINE") == 2 )
		{
			engineupgradebar.fillAmount = 0.4f;
			carenginecost.text = "4000";
		}
		if(PlayerPrefs.GetInt("CAR5ENGINE") == 3 )
		{
			engineupgradebar.fillAmount = 0.6f;
			carenginecost.text = "5000";
		}
		if(PlayerPrefs.GetInt("CAR5ENGINE") == 4 )
		{
			engineupgradebar.fillAmount = 0.8f;
			carenginecost.text = "6000";
		}
		if(PlayerPrefs.GetInt("CAR5ENGINE") == 5 )
		{
			engineupgradebar.fillAmount = 1.0f;
			carenginecost.text = string.Empty;
			engineupgradebutton.enabled = false;
			upgradeenginelabel.enabled = false;
		}
		
		// Car 5 suspension is shown with the same costs as its engine.
		if(PlayerPrefs.GetInt("CAR5SUSPENSION") == 1 )
		{
			suspensionupgradebar.fillAmount = 0.2f;
			carsuspensioncost.text = "3000";
			suspensionupgradebutton.enabled = true;
			upgradesuspensionlabel.enabled = true;
		}
		if(PlayerPrefs.GetInt("CAR5SUSPENSION") == 2 )
		{
			suspensionupgradebar.fillAmount = 0.4f;
			carsuspensioncost.text = "4000";
		}
		if(PlayerPrefs.GetInt("CAR5SUSPENSION") == 3 )
		{
			suspensionupgradebar.fillAmount = 0.6f;
			carsuspensioncost.text = "5000";
		}
		if(PlayerPrefs.GetInt("CAR5SUSPENSION") == 4 )
		{
			suspensionupgradebar.fillAmount = 0.8f;
			carsuspensioncost.text = "6000";
		}
		if(PlayerPrefs.GetInt("CAR5SUSPENSION") == 5 )
		{
			suspensionupgradebar.fillAmount = 1.0f;
			carsuspensioncost.text = string.Empty;
			suspensionupgradebutton.enabled = false;
			upgradesuspensionlabel.enabled = false;
		}
		
		// Car 5 gears are shown with the same costs as its engine.
		if(PlayerPrefs.GetInt("CAR5GEAR") == 1 )
		{
			gearupgradebar.fillAmount = 0.2f;
			cargearcost.text = "3000";
			gearupgradebutton.enabled = true;
			upgradegearlabel.enabled = true;
		}
		if(PlayerPrefs.GetInt("CAR5GEAR") == 2 )
		{
			gearupgradebar.fillAmount = 0.4f;
			cargearcost.text = "4000";
		}
		if(PlayerPrefs.GetInt("CAR5GEAR") == 3 )
		{
			gearupgradebar.fillAmount = 0.6f;
			cargearcost.text = "5000";
		}
		if(PlayerPrefs.GetInt("CAR5GEAR") == 4 )
		{
			gearupgradebar.fillAmount = 0.8f;
			cargearcost.text = "6000";
		}
		if(PlayerPrefs.GetInt("CAR5GEAR") == 5 )
		{
			gearupgradebar.fillAmount = 1.0f;
			cargearcost.text = string.Empty;
			gearupgradebutton.enabled = false;
			upgradegearlabel.enabled = false;
		}
		
		// Car 5 tyres are shown with the same costs as its engine. At level 5 the button and label
		// are hidden, as for the other parts.
		if(PlayerPrefs.GetInt("CAR5TYRE") == 1 )
		{
			tyreupgradebar.fillAmount = 0.2f;
			cartyrecost.text = "3000";
			tyreupgradebutton.enabled = true;
			upgradetyrelabel.enabled = true;
		}
		if(PlayerPrefs.GetInt("CAR5TYRE") == 2 )
		{
			tyreupgradebar.fillAmount = 0.4f;
			cartyrecost.text = "4000";
		}
		if(PlayerPrefs.GetInt("CAR5TYRE") == 3 )
		{
			tyreupgradebar.fillAmount = 0.6f;
			cartyrecost.text = "5000";
		}
		if(PlayerPrefs.GetInt("CAR5TYRE") == 4 )
		{
			tyreupgradebar.fillAmount = 0.8f;
			cartyrecost.text = "6000";
		}
		if(PlayerPrefs.GetInt("CAR5TYRE") == 5 )
		{
			tyreupgradebar.fillAmount = 1.0f;
			cartyrecost.text = string.Empty;
			tyreupgradebutton.enabled = false;
			upgradetyrelabel.enabled = false;
		}
	}
}
