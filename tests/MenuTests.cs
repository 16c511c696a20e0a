using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void M1_FirstStartAsksTheNameAndALaterStartSkipsIt()
	{
		using Play play = new Play();
		string first = play.Start();
		Assert.Contains("inputnamepanel on", first);
		Assert.Contains("topbarplayername: GUEST", first);
		Assert.Contains("cashlabel: 2000", first);
		Assert.Equal(200, PlayerPrefs.GetInt("EXPERIENCEPOINTS"));
		Assert.Equal(1, PlayerPrefs.GetInt("PLAYERLEVEL"));
		Assert.Equal(1, PlayerPrefs.GetInt("CAR5GEAR"));

		Assert.Contains("topbarplayername: Alice", play.Do("type Alice", "PlayerNameSubmitButton"));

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
		Assert.Contains("scene 2 loaded (forest)", race);
		Assert.Contains("playernamelabel: Alice", race.Substring(race.IndexOf("scene 2")));
		Assert.Contains("cashlabel: 2000", race.Substring(race.IndexOf("scene 2")));
		Assert.Contains("playerlevellabel: LV 1", race.Substring(race.IndexOf("scene 2")));
		Assert.Contains("playerlevelbar fill 0.2", race.Substring(race.IndexOf("scene 2")));
	}
}
