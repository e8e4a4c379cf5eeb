/*
 * Holds the leaderboard ID and unlocks Play Games achievements by progress: CheckAchievements
 * compares the saved UnlockTheme1 value with each threshold, so a value of 20 unlocks the first
 * three.
 */
using Prime31;
using UnityEngine;

public static class GSConfig {

	public static string LeaderBoardID = "YOUR_LEADERBOARD_ID";

	// Each achievement is earned on reaching its level.
	static string[] AchievementIDs = { "YOUR_ACHIEVEMENT_ID_1", "YOUR_ACHIEVEMENT_ID_2", "YOUR_ACHIEVEMENT_ID_3", "YOUR_ACHIEVEMENT_ID_4", "YOUR_ACHIEVEMENT_ID_5" };
	static int[] AchievementLevels = { 5, 10, 20, 30, 45 };

	public static void CheckAchievements()
	{
		for (int i = 0; i < AchievementIDs.Length; i++)
		{
			if (PlayerPrefs.GetInt ("UnlockTheme1") >= AchievementLevels [i])
			{
				PlayGameServices.unlockAchievement (AchievementIDs [i]);
			}
		}
	}
}
