/*
 * Drives the racing game end to end through Play and checks race setup, the start countdown,
 * gear-shift ratings, clocks, payouts, the result screen, pause, quit, cameras, restart charges
 * and the menu exits. Each test gets a fresh host and save file, builds a game with NewGame,
 * enters a race with ToRace and releases the cars with Go. It then issues more commands and
 * asserts on the printed text or on PlayerPrefs and static fields. Every Play call fails the test
 * if the host printed the exception marker, even where no assertion covers it. Parallel runs are
 * off for the assembly, and these tests read shared statics such as PlayerPrefs, General, RaceEnd
 * and Time.timeScale.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class RaceTests
{
	/// <summary>
	/// A new game with a name, the given cash and both paid modes bought.
	/// </summary>
	static void NewGame(Play play, int cash)
	{
		// Start must come first because it creates the host that every later Do call sends
		// commands to.
		play.Start();
		play.Do("type Racer", "PlayerNameSubmitButton");
		// Cash is written straight into PlayerPrefs after the name is submitted, so each test
		// starts from a known amount instead of an earned one.
		PlayerPrefs.SetInt("CASH", cash);
		PlayerPrefs.SetInt("MODECHALLANGES", 1);
		PlayerPrefs.SetInt("MODETIMETRAIL", 1);
	}

	/// <summary>
	/// From the main menu into the forest race with the given choices of car, colour and mode.
	/// </summary>
	static string ToRace(Play play, params string[] choices)
	{
		// The command list always opens with PlayGame and ends with SelectTrackButton, and the
		// caller's car, colour and mode choices go in between, in the order given.
		List<string> commands = new List<string> { "PlayGame" };
		commands.AddRange(choices);
		commands.Add("SelectTrackButton");
		// Returns everything printed while the race is set up, which R1 searches for the enabled
		// cars, paint and restart cost.
		return play.Do(commands.ToArray());
	}

	/// <summary>
	/// Accepts the first car and the first mode without moving through the lists, which R1 shows
	/// gives a classic race with cpucarclassic opponents and a winning prize of 0.
	/// </summary>
	static readonly string[] classic = { "SelectCarButton", "SelectModeButton" };

	static string Go(Play play)
	{
		// R2 shows the start panel appears between 7.9 and 8.1 seconds and the cars are released
		// between 2.3 and 3.3 seconds after StartButton, so the 3.2 second wait leaves the race
		// running. Timings in the tests are counted from here, and R5 shows that 1.7 plus 23.3
		// seconds of waits gives a race time of 25.
		return play.Do("wait 8", "StartButton", "wait 3.2");
	}

	[Fact]
	public void R1_TheRaceHasTheChosenCarColourOpponentsPrizeAndUpgrades()
	{
		using Play play = new Play();
		NewGame(play, 20000);
		// Unlocks car 2 and sets its engine and gear upgrade levels, which show up below as the
		// torque and top speed of playercar2's controller.
		PlayerPrefs.SetInt("CAR2UNLOCK", 1);
		PlayerPrefs.SetInt("CAR2ENGINE", 4);
		PlayerPrefs.SetInt("CAR2GEAR", 2);
		// NextCarButton moves to car 2 and the shop paints it red before the car is selected.
		// NextModeButton with selectchallange3 then picks the third challenge.
		string challenge = ToRace(play, "NextCarButton", "ShopButton", "ColorRedButton", "BackToCarSelectionFromShop", "SelectCarButton", "NextModeButton", "selectchallange3");
		Assert.Contains("playercar1 off", challenge);
		Assert.Contains("playercar2 on", challenge);
		Assert.Contains("bodycar2 paint red", challenge);
		Assert.Contains("markercar2red on", challenge);
		Assert.Contains("cpucarchallanges3 on", challenge);
		// A challenge race enables only its own opponent, so no classic CPU car may appear.
		Assert.DoesNotContain("cpucarclassic1 on", challenge);
		Assert.Contains("restartcostlabel: 3000 Cash", challenge);
		Assert.Equal(6000, General.winningprize);
		Assert.Equal(1450f, play.host.Find("playercar2").GetComponent<RCCCarControllerV2>().engineTorque);
		Assert.Equal(135f, play.host.Find("playercar2").GetComponent<RCCCarControllerV2>().maxspeed);

		// Two NextModeButton presses reach the time-trial list. Challenge 4 there costs 4000 to
		// restart, has a 24 second limit, pays 8000 and enables no CPU cars at all.
		string timeTrial = play.Do("MainMenuButton", "PlayGame", "SelectCarButton", "NextModeButton", "NextModeButton", "selecttimechallange4", "SelectTrackButton");
		Assert.Contains("restartcostlabel: 4000 Cash", timeTrial);
		Assert.DoesNotContain("cpucar", timeTrial);
		Assert.Equal(24f, General.timerchallangelimit);
		Assert.Equal(8000, General.winningprize);

		string classicRace = play.Do("MainMenuButton", "PlayGame", "SelectCarButton", "SelectModeButton", "SelectTrackButton");
		Assert.Contains("cpucarclassic3 on", classicRace);
		Assert.Equal(0, General.winningprize);
	}

	[Fact]
	public void R2_StartPanelAfterEightSecondsThenCountdownReleasesEveryCar()
	{
		using Play play = new Play();
		NewGame(play, 2000);
		Assert.Contains("[StartApp] ad shown", ToRace(play, classic));
		// The 7.9 and 0.2 second waits bracket the eight-second delay before the start panel
		// shows.
		Assert.DoesNotContain("startpanel shown", play.Do("wait 7.9"));
		Assert.Contains("startpanel shown", play.Do("wait 0.2"));

		string start = play.Do("StartButton");
		Assert.Contains("[sound] go321 plays", start);
		Assert.Contains("startcamera off", start);
		Assert.Contains("maincamera on", start);
		Assert.Contains("controlspanel shown", start);
		Assert.Contains("go321label: 3", start);
		// The countdown steps at 0.8, then 0.7, then 0.8 seconds, so GO shows 2.3 seconds after
		// StartButton while the cars are still held.
		Assert.Contains("go321label: 2", play.Do("wait 0.8"));
		Assert.Contains("go321label: 1", play.Do("wait 0.7"));
		string go = play.Do("wait 0.8");
		Assert.Contains("go321label: GO", go);
		Assert.DoesNotContain("released", go);

		// The cars are only released in the second after GO, and the countdown label is hidden
		// then too.
		string released = play.Do("wait 1");
		Assert.Contains("playercar1 released", released);
		Assert.Contains("cpucarclassic2 released", released);
		Assert.Contains("go321label hidden", released);
	}

	[Fact]
	public void R3_UpShiftsAreRatedByTheRevsAndPerfectAndGoodOnesCounted()
	{
		using Play play = new Play();
		NewGame(play, 2000);
		ToRace(play, classic);
		Go(play);

		// The first up-shift, 1.7 seconds after release, is rated GOOD, and its label is hidden
		// again within 1.1 seconds.
		string good = play.Do("wait 1.7", "ShiftUpClick");
		Assert.Contains("[dashboard] gear 2,", good);
		Assert.Contains("GOOD", good);
		Assert.Contains("goodshiftlabel shown", good);
		Assert.Contains("goodshiftlabel hidden", play.Do("wait 1.1"));

		string perfect = play.Do("wait 1.3", "ShiftUpClick");
		Assert.Contains("PERFECT", perfect);
		Assert.Contains("perfectshiftlabel shown", perfect);

		// Waiting another 5 seconds in third gear lets the revs reach 7000, which rates the shift
		// LATE and hides the earlier PERFECT label.
		string late = play.Do("wait 5", "ShiftUpClick");
		Assert.Contains("[dashboard] gear 4, 7000 rpm, LATE", late);
		Assert.Contains("lateshiftlabel shown", late);
		Assert.Contains("perfectshiftlabel hidden", late);

		// An up-shift made straight after another one gets no rating label, and a down-shift is
		// never rated.
		string unrated = play.Do("ShiftUpClick");
		Assert.Contains("[dashboard] gear 5,", unrated);
		Assert.DoesNotContain("shiftlabel shown", unrated);
		Assert.Contains("[dashboard] gear 4,", play.Do("ShiftDownClick"));

		// Only the PERFECT and GOOD shifts are counted; the LATE and unrated ones add nothing, and
		// the finish screen shows the same counts.
		Assert.Equal(1, RaceEnd.perfectshiftscounter);
		Assert.Equal(1, RaceEnd.goodshiftscounter);
		string finish = play.Do("cross playercar1");
		Assert.Contains("perfectshiftslabel: 1", finish);
		Assert.Contains("goodshiftslabel: 1", finish);
	}

	[Fact]
	public void R4_RaceClockCountsUpAndTimeTrialShowsTimeLeft()
	{
		using Play play = new Play();
		NewGame(play, 2000);
		ToRace(play, classic);
		Go(play);
		// In a classic race the clock counts up from release, so 2 seconds reads 2.0.
		Assert.Contains("leveltimer: 2.0", play.Do("wait 2"));

		play.Do("MainMenuButton");
		ToRace(play, "SelectCarButton", "NextModeButton", "NextModeButton", "selecttimechallange1");
		Go(play);
		// Time-trial challenge 1 counts down, so 2 seconds in it reads 28.0 and leaves 28 seconds.
		Assert.Contains("leveltimer: 28.0", play.Do("wait 2"));
	}

	[Fact]
	public void R5_FinishPaysExperienceAndCashByPlaceAndLevelsUpPastOneThousand()
	{
		using Play play = new Play();
		NewGame(play, 2000);
		// Starting at 900 experience means the 150 earned below takes the total past 1000. The
		// level goes to 2 and 50 points carry over.
		PlayerPrefs.SetInt("EXPERIENCEPOINTS", 900);
		ToRace(play, classic);
		Go(play);
		// Two CPU cars cross before the player, so the player finishes third after 25 seconds.
		play.Do("wait 1.7", "ShiftUpClick", "wait 23.3", "cross cpucarclassic1", "cross cpucarclassic3");

		string finish = play.Do("cross playercar1", "cross cpucarclassic2");
		Assert.Contains("positionlabel: THIRD", finish);
		Assert.Contains("racetimelabel: 25", finish);
		Assert.Contains("timebonuslabel: 60", finish);
		Assert.Contains("levelbonuslabel: 10", finish);
		Assert.Contains("RaceEnd.experiencepointslabel: 150", finish);
		// Third place pays 1500, so cash goes from 2000 to 3500 and is saved to PlayerPrefs.
		Assert.Contains("totalcashlabel: 1500", finish);
		Assert.Contains("playerlevellabel: LV 2", finish);
		Assert.Contains("cashlabel: 3500", finish);
		Assert.Equal(2, PlayerPrefs.GetInt("PLAYERLEVEL"));
		Assert.Equal(50, PlayerPrefs.GetInt("EXPERIENCEPOINTS"));
		Assert.Equal(3500, PlayerPrefs.GetInt("CASH"));
	}

	[Fact]
	public void ThePlaceComesFromTheCarsThatCrossedFirst()
	{
		using Play play = new Play();
		NewGame(play, 2000);
		ToRace(play, classic);
		Go(play);
		string first = play.Do("wait 20", "cross playercar1", "cross cpucarclassic1");
		Assert.Contains("positionlabel: FIRST", first);
		// In a classic race first place pays 5000, against 1500 for third in R5.
		Assert.Contains("totalcashlabel: 5000", first);

		play.Do("MainMenuButton");
		ToRace(play, "SelectCarButton", "NextModeButton", "selectchallange1");
		Go(play);
		// A challenge pays nothing when its opponent crosses first, and 2000 when the player
		// crosses first.
		string lost = play.Do("wait 20", "cross cpucarchallanges1", "cross playercar1");
		Assert.Contains("positionlabel: SECOND", lost);
		Assert.Contains("totalcashlabel: 0", lost);

		play.Do("MainMenuButton");
		ToRace(play, "SelectCarButton", "NextModeButton", "selectchallange1");
		Go(play);
		string won = play.Do("wait 20", "cross playercar1");
		Assert.Contains("positionlabel: FIRST", won);
		Assert.Contains("totalcashlabel: 2000", won);
	}

	[Fact]
	public void TheTimeTrialPaysOnlyUnderItsLimit()
	{
		using Play play = new Play();
		NewGame(play, 2000);
		ToRace(play, "SelectCarButton", "NextModeButton", "NextModeButton", "selecttimechallange1");
		Go(play);
		string under = play.Do("wait 29", "cross playercar1");
		// A time trial has no place, so the place label shows dashes.
		Assert.Contains("positionlabel: --", under);
		Assert.Contains("totalcashlabel: 2000", under);

		play.Do("wait 0.5", "RestartGameButton", "wait 0.5", "RestartRaceYes");
		Go(play);
		// The same challenge with 31 seconds, past the 30 second limit implied by R4's 28.0, pays
		// 0.
		Assert.Contains("totalcashlabel: 0", play.Do("wait 31", "cross playercar1"));
	}

	[Theory]
	[InlineData("35.2", 10)]
	[InlineData("34.93", 20)]
	[InlineData("19.93", 90)]
	[InlineData("17", 90)]
	public void TimeBonusBandsMeetWithoutGaps(string seconds, int bonus)
	{
		using Play play = new Play();
		NewGame(play, 2000);
		ToRace(play, classic);
		Go(play);
		// The newline after the bonus makes the match exact, so a bonus of 10 cannot match a label
		// that starts with 10 and goes on. The cases put 34.93 and 35.2 seconds in bands one step
		// apart, and 17 and 19.93 seconds in the same band.
		Assert.Contains("timebonuslabel: " + bonus + "\n", play.Do("wait " + seconds, "cross playercar1"));
	}

	[Fact]
	public void R6_RaceOverShowsResultsPlaysAVideoStopsSoundAndFreezesTime()
	{
		using Play play = new Play();
		NewGame(play, 2000);
		ToRace(play, classic);
		Go(play);
		string over = play.Do("wait 20", "cross playercar1");
		Assert.Contains("[Unity Ads] video played", over);
		Assert.Contains("[sound] go321 stops", over);
		Assert.Contains("completedpanel shown", over);
		Assert.Contains("controlspanel hidden", over);
		Assert.Contains("mapcamera off", over);
		Assert.Contains("playercar1 held", over);
		// The result screen sets the time scale to 0, which stops the race until a scene is loaded
		// again.
		Assert.Equal(0, Time.timeScale);

		// With the Unity Ads video marked not ready, the next result screen plays a Heyzap video
		// instead.
		Advertisement.videoReady = false;
		play.Do("RestartGameButton");
		Go(play);
		string heyzap = play.Do("wait 20", "cross playercar1");
		Assert.Contains("[Heyzap] video played", heyzap);
		Assert.DoesNotContain("[Unity Ads]", heyzap);
	}

	[Fact]
	public void R7_PauseFreezesTheRaceUntilResumed()
	{
		using Play play = new Play();
		NewGame(play, 2000);
		ToRace(play, classic);
		Go(play);
		string paused = play.Do("wait 1", "PauseGameButton");
		Assert.Contains("[Unity Ads] video played", paused);
		Assert.Contains("pausepanel shown", paused);
		Assert.Contains("topbarpanel shown", paused);
		Assert.Equal(0, Time.timeScale);
		// While paused, waiting advances no race clock, so nothing is printed for it.
		Assert.DoesNotContain("leveltimer", play.Do("wait 1"));

		string resumed = play.Do("ResumeGameButton", "wait 1");
		Assert.Contains("pausepanel hidden", resumed);
		Assert.Contains("mapcamera on", resumed);
		// The paused second is not counted: one second before the pause plus one after reads 2.0.
		Assert.Contains("leveltimer: 2.0", resumed);
	}

	[Fact]
	public void R8_EscapeInARaceAsksToQuit()
	{
		using Play play = new Play();
		NewGame(play, 2000);
		ToRace(play, classic);
		Go(play);
		string asked = play.Do("key Escape");
		Assert.Contains("quitgamepanel shown", asked);
		// The quit question sets the time scale to 0, and QuitgameNo restores it to 1.
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("quitgamepanel hidden", play.Do("QuitgameNo"));
		Assert.Equal(1, Time.timeScale);
		Assert.Contains("[Application] quits", play.Do("key Escape", "quitgameyes"));
		Assert.True(play.host.quit);
	}

	[Fact]
	public void R9_ChangecameraSwapsTheMainCameraForTheOthers()
	{
		using Play play = new Play();
		NewGame(play, 2000);
		ToRace(play, classic);
		Go(play);
		// The first Changecamera switches off the main camera and turns on the other cameras; the
		// second switches the main camera back on and the others off.
		string others = play.Do("Changecamera");
		Assert.Contains("maincamera off", others);
		Assert.Contains("camera5 on", others);
		string back = play.Do("Changecamera");
		Assert.Contains("maincamera on", back);
		Assert.Contains("camera1 off", back);
	}

	[Fact]
	public void R10_RestartIsFreeInClassicAndChargedOtherwise()
	{
		using Play play = new Play();
		NewGame(play, 4500);
		ToRace(play, classic);
		// Restarting a classic race reloads scene 2 at once, with no confirmation panel and no
		// charge.
		Assert.Contains("scene 2 loaded", play.Do("RestartGameButton"));
		Assert.Equal(4500, PlayerPrefs.GetInt("CASH"));

		play.Do("MainMenuButton");
		ToRace(play, "SelectCarButton", "NextModeButton", "selectchallange2");
		Assert.Contains("restartracepanel shown", play.Do("RestartGameButton"));
		Assert.Contains("scene 2 loaded", play.Do("RestartRaceYes"));
		// Challenge 2 charges 4000 to restart, which takes cash from 4500 to 500.
		Assert.Equal(500, PlayerPrefs.GetInt("CASH"));

		// With 500 cash the 4000 charge cannot be paid. The earn-more panel shows instead, the
		// scene is not reloaded and cash stays at 500.
		string shortOfCash = play.Do("RestartGameButton", "RestartRaceYes");
		Assert.Contains("restartgameearnmore shown", shortOfCash);
		Assert.DoesNotContain("scene 2 loaded", shortOfCash);
		Assert.Equal(500, PlayerPrefs.GetInt("CASH"));
	}

	[Fact]
	public void R11_LeavingGoesBackToTheMenuAndAdButtonsOpenTheStore()
	{
		using Play play = new Play();
		NewGame(play, 2000);
		ToRace(play, classic);
		// Both ad buttons only hand a store page to the application to open; the race keeps
		// running.
		Assert.Contains("[Application] opens https://play.google.com/store/apps/details?id=com.examplestudio.top.traffic.car.racing", play.Do("AdClickButton"));
		Assert.Contains("[Application] opens https://play.google.com/store/apps/developer?id=Example+Studio+Games", play.Do("RevmobButton"));
		string menu = play.Do("MainMenuButton");
		Assert.Contains("scene 0 loaded (menu)", menu);
		// The menu shows the name typed in NewGame, which confirms it was saved.
		Assert.Contains("topbarplayername: Racer", menu);
	}
}
