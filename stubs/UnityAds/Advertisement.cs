// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements), which can't run here: it has a video
// ready unless a test says not, plays one on Show and reports a finished view to the caller's
// result callback.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Failed,
		Skipped,
		Finished
	}

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		// Whether a video is ready to play; only a test sets it false.
		public static bool videoReady = true;

		public static bool isReady(string zoneId)
		{
			return videoReady;
		}

		public static bool IsReady()
		{
			return videoReady;
		}

		public static void Show()
		{
			if(videoReady)
				Console.WriteLine("[Unity Ads] video played");
		}

		public static void Show(string zoneId, ShowOptions options)
		{
			if(!videoReady)
			{
				options.resultCallback(ShowResult.Failed);
				return;
			}
			Console.WriteLine("[Unity Ads] video played in " + zoneId);
			options.resultCallback(ShowResult.Finished);
		}
	}
}
