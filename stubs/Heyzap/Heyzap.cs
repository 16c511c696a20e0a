// Stand-in for the Heyzap ads SDK, which can't run here. HZVideoAd plays the video it has fetched
// (one is fetched at launch). HZIncentivizedAd has an ad available: registering a display listener
// reports "available" to it, and showing the ad plays it and reports "incentivized_result_complete".
using System;

public static class HZVideoAd
{
	static bool fetched = true;

	public static void fetch(string tag)
	{
		fetched = true;
	}

	public static void show(string tag)
	{
		if(!fetched)
			return;
		Console.WriteLine("[Heyzap] video played");
		fetched = false;
	}
}

public static class HZIncentivizedAd
{
	public delegate void AdDisplayListener(string state, string tag);

	static AdDisplayListener listener;

	public static bool isAvailable(string tag)
	{
		return true;
	}

	public static void setDisplayListener(AdDisplayListener displayListener)
	{
		listener = displayListener;
		listener("available", "default");
	}

	public static void show(string tag)
	{
		Console.WriteLine("[Heyzap] incentivized video played");
		if(listener != null)
			listener("incentivized_result_complete", tag);
	}
}
