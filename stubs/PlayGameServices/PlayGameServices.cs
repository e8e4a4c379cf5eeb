// Stand-in for the Prime31 Play Game Services plugin: scores and achievements are only printed.
using UnityEngine;

namespace Prime31
{
	public static class PlayGameServices
	{
		public static void submitScore(string leaderboardId, long score, string scoreTag)
		{
			Debug.Log("PlayGameServices: score " + score + " sent to leaderboard " + leaderboardId);
		}

		public static void unlockAchievement(string achievementId, bool showsCompletionNotification = true)
		{
			Debug.Log("PlayGameServices: achievement " + achievementId + " unlocked");
		}
	}
}
