/*
 * Checks that the catch-up report sends nothing while signed out, and after sign-in unlocks the
 * achievements the saved prefs reach and posts the best score.
 */
using UnityEngine;
using Xunit;

public class ServiceTests {
	[Fact]
	public void CatchUpReportsTheLeaderboardAndReachedAchievementsOnlyWhenSignedIn() {
		Host.Start(null, ("BestScore", 250), ("TotalPlay", 10));
		MyGooglePlayServiceUtil.CheckAllAchievementAndLeaderBoard();
		Social.ShowAchievementsUI();
		Assert.True(Host.Logged("Achievements: \n"));

		// Only signing in changes the result; 250 points reach the 200-point achievement.
		MyGooglePlayServiceUtil.LogInGooglePlay();
		MyGooglePlayServiceUtil.CheckAllAchievementAndLeaderBoard();
		Social.ShowAchievementsUI();
		Social.ShowLeaderboardUI();
		Assert.True(Host.Logged("Achievements: YOUR_ACHIEVEMENT_ID_GET_50_POINTS, YOUR_ACHIEVEMENT_ID_GET_100_POINTS, "
			+ "YOUR_ACHIEVEMENT_ID_GET_200_POINTS, YOUR_ACHIEVEMENT_ID_PLAY_10_GAMES\n"));
		Assert.True(Host.Logged("Leaderboard: [YOUR_LEADERBOARD_ID, 250]\n"));
	}
}
