// Stand-in for the Unity Ads SDK: ads are ready once initialized, "showing" one prints it, and a rewarded ad answers with Advertisement.Answer.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback { get; set; }
	}

	public static class Advertisement
	{
		public static ShowResult Answer = ShowResult.Finished;
		static bool initialized;

		public static bool isInitialized { get { return initialized; } }

		public static void Initialize(string gameId, bool testMode)
		{
			initialized = true;
			Debug.Log("Advertisement: initialized (game " + gameId + (testMode ? ", test mode)" : ")"));
		}

		public static bool IsReady(string placementId) { return initialized; }

		public static void Show()
		{
			Debug.Log("Advertisement: interstitial shown");
		}

		public static void Show(string placementId, ShowOptions options)
		{
			// Answers at once with the set Answer, while Unity Ads calls back only once the player
			// closes the ad.
			ShowResult result = Answer;
			Debug.Log("Advertisement: " + placementId + " shown, result " + result);
			if (options != null && options.resultCallback != null) options.resultCallback(result);
		}

		internal static void Reset()
		{
			initialized = false;
			Answer = ShowResult.Finished;
		}
	}
}
