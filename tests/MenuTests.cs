/*
 * Drives the menu scene through the host's typed commands and checks what each command prints,
 * plus values read back from PlayerPrefs and the game's statics. Each test starts a game, then
 * issues button names and the "type", "key" and "wait" commands. The printout holds only screen
 * lines that changed, so a missing line means a state stayed the same. Cash is often written
 * straight into the save before a command, so that a purchase can be traced by the drop it causes.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class MenuTests
{
	[Fact]
	public void M1_FirstStartAsksTheNameAndALaterStartSkipsIt()
	{
		using Play play = new Play();
		// The first printout compares against the scene as built before Awake, so every value the
		// scripts write at start, such as the default name and cash, shows up here as a change.
		string first = play.Start();
		Assert.Contains("inputnamepanel on", first);
		Assert.Contains("topbarplayername: GUEST", first);
		Assert.Contains("cashlabel: 2000", first);
		Assert.Equal(200, PlayerPrefs.GetInt("EXPERIENCEPOINTS"));
		Assert.Equal(1, PlayerPrefs.GetInt("PLAYERLEVEL"));
		Assert.Equal(1, PlayerPrefs.GetInt("CAR5GEAR"));

		Assert.Contains("topbarplayername: Alice", play.Do("type Alice", "PlayerNameSubmitButton"));

		// The second start must find the name that the submit button saved, so the name panel is
		// not switched on again.
		string second = play.Start();
		Assert.DoesNotContain("inputnamepanel on", second);
		Assert.Contains("topbarplayername: Alice", second);
	}

	[Fact]
	public void M2_TopBarShowsCashExperienceAndLevelInTheMenuAndInARace()
	{
		using Play play = new Play();
		string menu = play.Start();
		Assert.Contains("experiencepointslabel: 200", menu);
		Assert.Contains("playerlevellabel: LV 1", menu);
		Assert.Contains("playerlevelbar fill 0.2", menu);

		string race = play.Do("type Alice", "PlayerNameSubmitButton", "PlayGame", "SelectCarButton", "SelectModeButton", "SelectTrackButton");
		// One command line prints the menu's last changes and then the race scene's first screen;
		// cutting at the load line keeps these checks on the race scene's labels.
		race = race.Substring(race.IndexOf("scene 2 loaded"));
		Assert.Contains("playernamelabel: Alice", race);
		Assert.Contains("cashlabel: 2000", race);
		Assert.Contains("experiencepointslabel: 200", race);
		Assert.Contains("playerlevellabel: LV 1", race);
		Assert.Contains("playerlevelbar fill 0.2", race);
	}

	[Fact]
	public void M3_BrowsingShowsEachCarWithLockAndPriceForCarsNotOwned()
	{
		using Play play = new Play();
		play.Start();
		// A panel reads as shown as soon as its alpha tween plays forward, before the 0.25 s fade
		// has run, so one frame is enough.
		Assert.Contains("carselectionpanel shown", play.Do("PlayGame"));

		// "wait 1" runs 60 frames of 1/60 s, well past a 0.25 s tween, before the screen is
		// compared.
		string second = play.Do("NextCarButton", "wait 1");
		Assert.Contains("carselectioncarname: MACLAREN F1", second);
		Assert.Contains("cardetailspiston: PISTON: 1600", second);
		Assert.Contains("cardetailsspeedfillbar fill 0.6", second);
		Assert.Contains("carselectionlock shown", second);
		Assert.Contains("carselectionpricelabel: Unlock for 20,000 Cash.", second);
		Assert.Contains("carselectionpricelabel: Unlock for 50,000 Cash.", play.Do("NextCarButton", "NextCarButton", "NextCarButton"));

		string first = play.Do("PreviousCarButton", "PreviousCarButton", "PreviousCarButton", "PreviousCarButton", "wait 1");
		Assert.Contains("carselectioncarname: SALEEN S7", first);
		Assert.Contains("carselectionlock hidden", first);
		Assert.Contains("cardetailsgripfillbar fill 0.2", first);

		Assert.Contains("mainmenupanel shown", play.Do("BackToMainMenuFromCarSelection"));
	}

	[Fact]
	public void M4_SelectBuysALockedCarThenChoosesIt()
	{
		using Play play = new Play();
		play.Start();
		// The unlock price can be read off the drop: 25,000 less the 20,000 shown leaves 5,000.
		PlayerPrefs.SetInt("CASH", 25000);

		string bought = play.Do("PlayGame", "NextCarButton", "SelectCarButton");
		Assert.Contains("cashlabel: 5000", bought);
		Assert.Contains("carselectionlock hidden", bought);
		Assert.Equal(1, PlayerPrefs.GetInt("CAR2UNLOCK"));

		Assert.Contains("modeselectionpanel shown", play.Do("SelectCarButton"));
		Assert.Equal(2, MainMenu.selectedcar);
		Assert.Contains("carselectionpanel shown", play.Do("BackToCarSelectionFromModeSelection"));
	}

	[Fact]
	public void ShortOfCashNothingIsChargedAndEarnMoreShowsForAboutASecond()
	{
		using Play play = new Play();
		play.Start();
		PlayerPrefs.SetInt("CASH", 400);
		PlayerPrefs.SetInt("MODECHALLANGES", 1);

		Assert.Contains("carselectionearnmorecashlabel shown", play.Do("PlayGame", "NextCarButton", "SelectCarButton"));
		Assert.Equal(0, PlayerPrefs.GetInt("CAR2UNLOCK"));
		// "wait 0.9" runs 54 frames and "wait 0.2" runs 12 more, so the label must stay up through
		// the first and be gone after both, about a second in all.
		Assert.DoesNotContain("carselectionearnmorecashlabel hidden", play.Do("wait 0.9"));
		Assert.Contains("carselectionearnmorecashlabel hidden", play.Do("wait 0.2"));

		string shop = play.Do("PreviousCarButton", "ShopButton", "ColorBlueButton", "EngineUpgradeButton");
		Assert.Contains("shopearnmorelabel shown", shop);
		// A paint change would print a paint line, so its absence shows that the blue paint was
		// refused.
		Assert.DoesNotContain("shopcar1object paint", shop);
		Assert.Equal(1, PlayerPrefs.GetInt("CAR1ENGINE"));

		Assert.Contains("modeselectionearnmore shown", play.Do("BackToCarSelectionFromShop", "wait 1.1", "SelectCarButton", "selectchallange1"));
		Assert.Contains("trackselectionearnmore shown", play.Do("wait 1.1", "SelectModeButton", "NextTrackButton", "SelectTrackButton"));
		// The car, the engine, the challenge and the track were each refused, and none of them
		// charged anything.
		Assert.Equal(400, PlayerPrefs.GetInt("CASH"));
	}

	[Fact]
	public void M5_PaintIsBoughtOncePerCarAndReachesTheRace()
	{
		using Play play = new Play();
		play.Start();
		PlayerPrefs.SetInt("CASH", 25000);
		// For a car not owned, the shop label's collider is off, and the host refuses the press
		// before any script sees it.
		Assert.Contains("ShopButton can't be pressed now", play.Do("PlayGame", "NextCarButton", "ShopButton"));

		string shop = play.Do("PreviousCarButton", "ShopButton", "ColorBlueButton", "ColorGoldButton");
		Assert.Contains("shopcolorbluelock hidden", shop);
		Assert.Contains("bluecolorprice hidden", shop);
		Assert.Contains("shopcar1object paint goldColor", shop);
		// Blue then gold cost 2,500 together out of 25,000.
		Assert.Equal(22500, PlayerPrefs.GetInt("CASH"));

		Assert.Contains("shopcar1object paint blueColor", play.Do("ColorYellowButton", "ColorBlueButton"));
		// Choosing yellow and then the already bought blue changes the paint without a charge.
		Assert.Equal(22500, PlayerPrefs.GetInt("CASH"));
		play.Do("ColorRedButton", "ColorChromeButton");
		// Red and chrome take 2,500 more, leaving 20,000.
		Assert.Equal(20000, PlayerPrefs.GetInt("CASH"));

		string race = play.Do("BackToCarSelectionFromShop", "SelectCarButton", "SelectModeButton", "SelectTrackButton");
		// The race scene's body paint and colour marker follow the last paint chosen, chrome.
		Assert.Contains("bodycar1 paint chrome", race);
		Assert.Contains("markercar1chrome on", race);
		Assert.Contains("markercar1yellow off", race);
	}

	[Fact]
	public void M6_UpgradesClimbOneLevelAClickAndTheButtonHidesAtFive()
	{
		using Play play = new Play();
		play.Start();
		PlayerPrefs.SetInt("CASH", 20000);

		string first = play.Do("PlayGame", "ShopButton", "EngineUpgradeButton");
		// The bars fill a fifth per level: level 2 reads 0.4 and level 5 reads 1.
		Assert.Contains("engineupgradebar fill 0.4", first);
		Assert.Contains("carenginecost: 1000", first);
		Assert.Contains("cargearcost: 500", first);
		Assert.Contains("cartyrecost: 500", first);
		Assert.Equal(19500, PlayerPrefs.GetInt("CASH"));

		string top = play.Do("EngineUpgradeButton", "EngineUpgradeButton", "EngineUpgradeButton");
		Assert.Contains("engineupgradebar fill 1", top);
		Assert.Contains("engineupgradebutton hidden", top);
		Assert.Contains("upgradeenginelabel hidden", top);
		Assert.Equal(5, PlayerPrefs.GetInt("CAR1ENGINE"));
		// The first click cost 500 and the label then asked 1,000; these three clicks take 4,500
		// more, from 19,500 down to 15,000.
		Assert.Equal(15000, PlayerPrefs.GetInt("CASH"));
		play.Do("EngineUpgradeButton");
		// At level 5 a further click charges nothing.
		Assert.Equal(15000, PlayerPrefs.GetInt("CASH"));

		Assert.Contains("tyreupgradebar fill 0.4", play.Do("TyreUpgradeButton"));
		Assert.Equal(2, PlayerPrefs.GetInt("CAR1TYRE"));
		// The tyre upgrade leaves the suspension at level 1.
		Assert.Equal(1, PlayerPrefs.GetInt("CAR1SUSPENSION"));

		// Unlocking car 5 in the save lets browsing reach it and open its shop, where the costs
		// start at 3,000.
		PlayerPrefs.SetInt("CAR5UNLOCK", 1);
		string car5 = play.Do("BackToCarSelectionFromShop", "NextCarButton", "NextCarButton", "NextCarButton", "NextCarButton", "ShopButton");
		Assert.Contains("carenginecost: 3000", car5);
		Assert.Contains("cartyrecost: 3000", car5);
	}

	[Fact]
	public void M7_LockedModesIgnoreTheirChallengesUntilBought()
	{
		using Play play = new Play();
		play.Start();
		PlayerPrefs.SetInt("CASH", 40000);

		string locked = play.Do("PlayGame", "SelectCarButton", "NextModeButton", "selectchallange3");
		// On a locked mode, pressing a challenge does nothing: only the price shows, and cash
		// stays at 40,000.
		Assert.Contains("modeselectionpricelabel: Unlock for 10,000 cash.", locked);
		Assert.DoesNotContain("trackselectionpanel shown", locked);
		Assert.Equal(40000, PlayerPrefs.GetInt("CASH"));

		string challenge = play.Do("SelectModeButton", "selectchallange3");
		Assert.Contains("trackselectionpanel shown", challenge);
		// Buying the mode and entering challenge 3 take 13,000: the 10,000 shown on the label and
		// 3,000 more.
		Assert.Equal(27000, PlayerPrefs.GetInt("CASH"));
		Assert.Equal(2, MainMenu.selectedmode);
		Assert.Equal(3, MainMenu.selectedchallange);

		Assert.Contains("modeselectionpricelabel: Unlock for 20,000 cash.", play.Do("BackToModeSelectionFromTrackSelection", "NextModeButton", "selecttimechallange2"));
		Assert.Equal(27000, PlayerPrefs.GetInt("CASH"));
		Assert.Contains("trackselectionpanel shown", play.Do("SelectModeButton", "selecttimechallange2"));
		// The time-challenge mode and its second race take 22,000 from 27,000, of which 20,000 is
		// the shown unlock price.
		Assert.Equal(5000, PlayerPrefs.GetInt("CASH"));
		Assert.Equal(3, MainMenu.selectedmode);

		play.Do("BackToModeSelectionFromTrackSelection", "PreviousModeButton", "PreviousModeButton", "SelectModeButton");
		// Going back to the first mode selects it without a charge.
		Assert.Equal(1, MainMenu.selectedmode);
		Assert.Equal(5000, PlayerPrefs.GetInt("CASH"));
	}

	[Fact]
	public void M8_TracksAreBoughtThenRaced()
	{
		using Play play = new Play();
		play.Start();
		PlayerPrefs.SetInt("CASH", 120000);
		play.Do("type Eve", "PlayerNameSubmitButton", "PlayGame", "SelectCarButton", "SelectModeButton");
		Assert.Contains("modeselectionpanel shown", play.Do("BackToModeSelectionFromTrackSelection"));

		string desert = play.Do("SelectModeButton", "NextTrackButton", "SelectTrackButton");
		Assert.Contains("trackDesert on", desert);
		Assert.Contains("trackselectionpricelabel: Unlock for 40,000 cash.", desert);
		// The desert takes 40,000 of the 120,000, and the city then takes the remaining 80,000.
		Assert.Equal(80000, PlayerPrefs.GetInt("CASH"));
		Assert.Contains("scene 3 loaded (desert)", play.Do("SelectTrackButton"));

		play.Do("MainMenuButton", "PlayGame", "SelectCarButton", "SelectModeButton", "NextTrackButton", "NextTrackButton", "SelectTrackButton");
		Assert.Equal(0, PlayerPrefs.GetInt("CASH"));
		Assert.Contains("scene 4 loaded (city)", play.Do("SelectTrackButton"));
		// With no cash left, the forest still loads, as scene 2.
		Assert.Contains("scene 2 loaded (forest)", play.Do("MainMenuButton", "PlayGame", "SelectCarButton", "SelectModeButton", "SelectTrackButton"));
	}

	[Fact]
	public void M9_EscapeOpensTheQuitDialogAndFreezesTime()
	{
		using Play play = new Play();
		play.Start();
		// "key Escape" marks the key as down for one frame only, since the host clears the set
		// after that frame.
		Assert.Contains("quitgamepanel shown", play.Do("key Escape"));
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("quitgamepanel hidden", play.Do("QuitGameNO"));
		Assert.Equal(1, Time.timeScale);

		string dialog = play.Do("QuitGame");
		Assert.Contains("mainmenupanel hidden", dialog);
		Assert.Contains("quitgamepanel shown", dialog);
		Assert.Contains("mainmenupanel shown", play.Do("QuitGameNO"));
		play.Do("PlayGame");
		// Once the main menu panel is hidden, Escape and cancel leave its line unchanged, so
		// nothing about it prints.
		Assert.DoesNotContain("mainmenupanel", play.Do("key Escape", "QuitGameNO"));
		Assert.Contains("[Application] quits", play.Do("QuitGameYes"));
		// Once the game is quitting, the host ignores further commands and runs no more frames.
		Assert.True(play.host.quit);
	}

	[Fact]
	public void M10_StoreLinksOpenTheStore()
	{
		using Play play = new Play();
		play.Start();
		Assert.Contains("[Application] opens https://play.google.com/store/apps/developer?id=Example+Studio", play.Do("MoreGames"));
		Assert.Contains("[Application] opens https://play.google.com/store/apps/details?id=com.example.", play.Do("RateUS"));
	}

	[Fact]
	public void M11_RewardedVideoPaysFromUnityAdsElseFromHeyzap()
	{
		using Play play = new Play();
		play.Start();
		string unityAds = play.Do("ViewVideoAd");
		Assert.Contains("[Unity Ads] video played", unityAds);
		// Each rewarded video adds 2,000, starting from 2,000 cash.
		Assert.Contains("cashlabel: 4000", unityAds);

		// With Unity Ads reporting no video ready, the reward has to come through Heyzap's
		// completion callback.
		Advertisement.videoReady = false;
		string heyzap = play.Do("ViewVideoAd");
		Assert.DoesNotContain("[Unity Ads]", heyzap);
		Assert.Contains("[Heyzap] incentivized video played", heyzap);
		Assert.Contains("cashlabel: 6000", heyzap);
		Assert.Equal(6000, PlayerPrefs.GetInt("CASH"));
	}

	[Fact]
	public void M12_FacebookSignInNamesThePlayerAndSharingPays()
	{
		using Play play = new Play();
		play.Start();
		System.Environment.SetEnvironmentVariable("FB_FIRST_NAME", "Carol");

		// The login dialog stays open for 0.5 s of unscaled time, so it closes even with time at
		// 0; the 60 frames of "wait 1" run past its close.
		Assert.Contains("Facebook login dialog on", play.Do("ShareGame"));
		Assert.Equal(0, Time.timeScale);
		string signedIn = play.Do("wait 1");
		Assert.Contains("topbarplayername: Carol", signedIn);
		Assert.Equal(1, Time.timeScale);
		// Signing in alone pays nothing, while sharing the game later pays 1,000.
		Assert.Equal(2000, PlayerPrefs.GetInt("CASH"));

		string score = play.Do("ShareScore", "wait 1");
		Assert.Contains("[Facebook] Carol posted", score);
		Assert.Contains(": I am on level 1\"", score);
		string shared = play.Do("ShareGame", "wait 1");
		Assert.Contains("Facebook share dialog off", shared);
		Assert.Contains("cashlabel: 3000", shared);
	}

	[Fact]
	public void M12_AFailedSignInKeepsTheGuest()
	{
		using Play play = new Play();
		play.Start();
		string failed = play.Do("type Dan", "PlayerNameSubmitButton", "FBLogin", "wait 1");
		Assert.Contains("Facebook login dialog off", failed);
		Assert.False(FBHandler.loggedin);
		Assert.Equal("Guest", FBHandler.username);
		// The typed name stays on the top bar, since no change back to Guest is printed.
		Assert.DoesNotContain("topbarplayername: Guest", failed);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void M13_TheInterstitialShowsOnceWhenLoaded()
	{
		using Play play = new Play();
		Assert.Contains("interstitial shown", play.Start());
		Assert.DoesNotContain("interstitial shown", play.Do("wait 2"));
	}
}
