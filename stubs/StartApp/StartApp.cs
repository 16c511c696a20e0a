// Stand-in for the StartApp ads SDK, which can't run here: showAd shows the loaded ad (one is loaded
// at launch) and loadAd loads the next.
using System;

namespace StartApp
{
	public static class StartAppWrapper
	{
		static bool loaded = true;

		public static void showAd()
		{
			if(!loaded)
				return;
			Console.WriteLine("[StartApp] ad shown");
			loaded = false;
		}

		public static void loadAd()
		{
			loaded = true;
		}
	}
}
