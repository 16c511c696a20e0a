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
		play.Start();
		play.Do("type Racer", "PlayerNameSubmitButton");
		PlayerPrefs.SetInt("CASH", cash);
		PlayerPrefs.SetInt("MODECHALLANGES", 1);
		PlayerPrefs.SetInt("MODETIMETRAIL", 1);
	}

	/// <summary>
	/// From the main menu into the forest race with the given choices of car, colour and mode.
	/// </summary>
	static string ToRace(Play play, params string[] choices)
	{
		List<string> commands = new List<string> { "PlayGame" };
		commands.AddRange(choices);
		commands.Add("SelectTrackButton");
		return play.Do(commands.ToArray());
	}

	static readonly string[] classic = { "SelectCarButton", "SelectModeButton" };

	static string Go(Play play)
	{
		return play.Do("wait 8", "StartButton", "wait 3.2");
	}

	[Fact]
	public void R1_TheRaceHasTheChosenCarColourOpponentsPrizeAndUpgrades()
	{
		using Play play = new Play();
		NewGame(play, 20000);
		PlayerPrefs.SetInt("CAR2UNLOCK", 1);
		PlayerPrefs.SetInt("CAR2ENGINE", 4);
		PlayerPrefs.SetInt("CAR2GEAR", 2);
		string challenge = ToRace(play, "NextCarButton", "ShopButton", "ColorRedButton", "BackToCarSelectionFromShop", "SelectCarButton", "NextModeButton", "selectchallange3");
		Assert.Contains("playercar1 off", challenge);
		Assert.Contains("playercar2 on", challenge);
		Assert.Contains("bodycar2 paint red", challenge);
		Assert.Contains("markercar2red on", challenge);
		Assert.Contains("cpucarchallanges3 on", challenge);
		Assert.DoesNotContain("cpucarclassic1 on", challenge);
		Assert.Contains("restartcostlabel: 3000 Cash", challenge);
		Assert.Equal(6000, General.winningprize);
		Assert.Equal(1450f, play.host.Find("playercar2").GetComponent<RCCCarControllerV2>().engineTorque);
		Assert.Equal(135f, play.host.Find("playercar2").GetComponent<RCCCarControllerV2>().maxspeed);

		string timeTrial = play.Do("MainMenuButton", "PlayGame", "SelectCarButton", "NextModeButton", "NextModeButton", "selecttimechallange4", "SelectTrackButton");
		Assert.Contains("restartcostlabel: 4000 Cash", timeTrial);
		Assert.DoesNotContain("cpucar", timeTrial);
		Assert.Equal(24f, General.timerchallange2);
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
		Assert.DoesNotContain("startpanel shown", play.Do("wait 7.9"));
		Assert.Contains("startpanel shown", play.Do("wait 0.2"));

		string start = play.Do("StartButton");
		Assert.Contains("[sound] go321 plays", start);
		Assert.Contains("startcamera off", start);
		Assert.Contains("maincamera on", start);
		Assert.Contains("controlspanel shown", start);
		Assert.Contains("go321label: 3", start);
		Assert.Contains("go321label: 2", play.Do("wait 0.8"));
		Assert.Contains("go321label: 1", play.Do("wait 0.7"));
		string go = play.Do("wait 0.8");
		Assert.Contains("go321label: GO", go);
		Assert.DoesNotContain("released", go);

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

		string good = play.Do("wait 1.7", "ShiftUpClick");
		Assert.Contains("[dashboard] gear 2,", good);
		Assert.Contains("GOOD", good);
		Assert.Contains("goodshiftlabel shown", good);
		Assert.Contains("goodshiftlabel hidden", play.Do("wait 1.1"));

		string perfect = play.Do("wait 1.3", "ShiftUpClick");
		Assert.Contains("PERFECT", perfect);
		Assert.Contains("perfectshiftlabel shown", perfect);

		string late = play.Do("wait 5", "ShiftUpClick");
		Assert.Contains("[dashboard] gear 4, 7000 rpm, LATE", late);
		Assert.Contains("lateshiftlabel shown", late);
		Assert.Contains("perfectshiftlabel hidden", late);

		string unrated = play.Do("ShiftUpClick");
		Assert.Contains("[dashboard] gear 5,", unrated);
		Assert.DoesNotContain("shiftlabel shown", unrated);
		Assert.Contains("[dashboard] gear 4,", play.Do("ShiftDownClick"));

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
		Assert.Contains("leveltimer: 2.0", play.Do("wait 2"));

		play.Do("MainMenuButton");
		ToRace(play, "SelectCarButton", "NextModeButton", "NextModeButton", "selecttimechallange1");
		Go(play);
		Assert.Contains("leveltimer: 28.0", play.Do("wait 2"));
	}
}
