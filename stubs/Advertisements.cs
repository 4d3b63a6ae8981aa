// Stand-in for the ad network (UnityEngine.Advertisements): no ad is fetched or shown; it only says
// whether an ad is ready and prints the placement it is asked to show.
using System;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		// Whether an ad is loaded; example/ and tests/ turn it off to play a network with none.
		public static bool ready = true;

		public static bool IsReady()
		{
			return Advertisement.ready;
		}

		public static void Show(string placementId)
		{
			Console.WriteLine("ad shown: " + placementId);
		}
	}
}
