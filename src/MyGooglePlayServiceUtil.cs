/*
 * Static helpers around Unity's Social API, backed by Google Play Games. isLoggedIn is set only in
 * authentication callbacks and gates every report, so LogInGooglePlay or one of the Show methods
 * must succeed before the Check methods report anything. Achievements are reported at 100 percent,
 * which marks them complete, and every report callback is left empty.
 */
using UnityEngine;
using GooglePlayGames;

public class MyGooglePlayServiceUtil : MonoBehaviour
{
    /// <summary>
    /// Leaderboard ID that CheckAllAchievementAndLeaderBoard submits BestScore to.
    /// </summary>
    static string leaderBoard = "YOUR_LEADERBOARD_ID";

    /// <summary>
    /// Achievement IDs, grouped by score, games played and characters owned, each reported only
    /// through the methods below.
    /// </summary>
    static string Get50Points = "YOUR_ACHIEVEMENT_ID_GET_50_POINTS";
    static string Get100Points = "YOUR_ACHIEVEMENT_ID_GET_100_POINTS";
    static string Get200Points = "YOUR_ACHIEVEMENT_ID_GET_200_POINTS";
    static string Get300Points = "YOUR_ACHIEVEMENT_ID_GET_300_POINTS";
    static string Get500Points = "YOUR_ACHIEVEMENT_ID_GET_500_POINTS";
    static string Get1000Points = "YOUR_ACHIEVEMENT_ID_GET_1000_POINTS";

    static string Play10Games = "YOUR_ACHIEVEMENT_ID_PLAY_10_GAMES";
    static string Play50Games = "YOUR_ACHIEVEMENT_ID_PLAY_50_GAMES";
    static string Play100Games = "YOUR_ACHIEVEMENT_ID_PLAY_100_GAMES";
    static string Play500Games = "YOUR_ACHIEVEMENT_ID_PLAY_500_GAMES";

    static string GetFirstCharacter = "YOUR_ACHIEVEMENT_ID_GET_FIRST_CHARACTER";
    static string Get5Characters = "YOUR_ACHIEVEMENT_ID_GET_5_CHARACTERS";
    static string Get11Characters = "YOUR_ACHIEVEMENT_ID_GET_11_CHARACTERS";

    /// <summary>
    /// Stays false until an Authenticate callback reports success. Authentication completes
    /// asynchronously, so Check calls made before then do nothing.
    /// </summary>
    static bool isLoggedIn;
    public static void LogInGooglePlay()
    {
        PlayGamesPlatform.Activate();
        // A failed attempt also sets isLoggedIn back to false, so a later failure turns reporting
        // off again.
        Social.localUser.Authenticate((bool success) =>
        {
            if (success)
            {
                isLoggedIn = true;
            }
            else
            {
                isLoggedIn = false;
            }
        });
    }
    public static void CheckAchievementOnPlay(int score)
    {
        if (isLoggedIn)
        {
            // Matches exact scores only: 100 reports Get100Points while 101 reports nothing. A
            // score that skips a milestone is caught only by CheckAllAchievementAndLeaderBoard.
            if (score == 50)
            {
                Social.ReportProgress(Get50Points, 100, (bool successScore) => {
                });
            }
            if (score == 100)
            {
                Social.ReportProgress(Get100Points, 100, (bool successScore) => {
                });
            }
            if (score == 200)
            {
                Social.ReportProgress(Get200Points, 100, (bool successScore) => {
                });
            }
            if (score == 300)
            {
                Social.ReportProgress(Get300Points, 100, (bool successScore) => {
                });
            }
            if (score == 500)
            {
                Social.ReportProgress(Get500Points, 100, (bool successScore) => {
                });
            }
            if (score == 1000)
            {
                Social.ReportProgress(Get1000Points, 100, (bool successScore) => {
                });
            }
        }
    }
    public static void CheckAchievementUnlockCharacter()
    {
        if (isLoggedIn)
        {
            // Counts Monster1 through Monster11 and leaves out index 0, which the shop treats as
            // owned from the start.
            int max_monster = 12;
            int total_unlock = 0;
            for (int i = 1; i < max_monster; i++)
            {
                int checkMonster = PlayerPrefs.GetInt("Monster"+i);
                if (checkMonster == 1)
                {
                    total_unlock++;
                }
            }

            // Thresholds are cumulative: owning monsters 1 to 5 reports both the first-character
            // and the five-character achievements.
            if (total_unlock >= 1)
            {
                Social.ReportProgress(GetFirstCharacter, 100, (bool successScore) => {
                });
            }
            if (total_unlock >= 5)
            {
                Social.ReportProgress(Get5Characters, 100, (bool successScore) => {
                });
            }
            if (total_unlock >= 11)
            {
                Social.ReportProgress(Get11Characters, 100, (bool successScore) => {
                });
            }
        }
    }
    public static void CheckAllAchievementAndLeaderBoard()
    {
        if (isLoggedIn)
        {
            Social.ReportScore(PlayerPrefs.GetInt("BestScore"), leaderBoard, (bool success) => {
            });
            int tempScore = PlayerPrefs.GetInt("BestScore");
            // Uses >= so that a best of 320 reports the 50, 100, 200 and 300 achievements
            // together, covering milestones that CheckAchievementOnPlay missed.
            if (tempScore >= 50)
            {
                Social.ReportProgress(Get50Points, 100, (bool successScore) => {
                });
            }
            if (tempScore >= 100)
            {
                Social.ReportProgress(Get100Points, 100, (bool successScore) => {
                });
            }
            if (tempScore >= 200)
            {
                Social.ReportProgress(Get200Points, 100, (bool successScore) => {
                });
            }
            if (tempScore >= 300)
            {
                Social.ReportProgress(Get300Points, 100, (bool successScore) => {
                });
            }
            if (tempScore >= 500)
            {
                Social.ReportProgress(Get500Points, 100, (bool successScore) => {
                });
            }
            if (tempScore >= 1000)
            {
                Social.ReportProgress(Get1000Points, 100, (bool successScore) => {
                });
            }
            // TotalPlay follows the same cumulative rule: 60 plays report the 10-game and 50-game
            // achievements.
            int tempTotalPlay = PlayerPrefs.GetInt("TotalPlay");
            if (tempTotalPlay >= 10)
            {
                Social.ReportProgress(Play10Games, 100, (bool successScore) => {
                });
            }
            if (tempTotalPlay >= 50)
            {
                Social.ReportProgress(Play50Games, 100, (bool successScore) => {
                });
            }
            if (tempTotalPlay >= 100)
            {
                Social.ReportProgress(Play100Games, 100, (bool successScore) => {
                });
            }
            if (tempTotalPlay >= 500)
            {
                Social.ReportProgress(Play500Games, 100, (bool successScore) => {
                });
            }
        }
    }
    /// <summary>
    /// Authenticates again before opening the achievements screen, so it also serves as a login. On
    /// failure no UI opens and reporting is turned off.
    /// </summary>
    public static void ShowAchievements()
    {
        PlayGamesPlatform.Activate();
        Social.localUser.Authenticate((bool success) =>
        {
            if (success)
            {
                isLoggedIn = true;
                Social.ShowAchievementsUI();
            }
            else
            {
                isLoggedIn = false;
            }
        });
    }
    /// <summary>
    /// Follows the same pattern as ShowAchievements but opens the leaderboard screen on success.
    /// </summary>
    public static void ShowLeaderboard()
    {
        PlayGamesPlatform.Activate();
        Social.localUser.Authenticate((bool success) =>
        {
            if (success)
            {
                isLoggedIn = true;
                Social.ShowLeaderboardUI();
            }
            else
            {
                isLoggedIn = false;
            }
        });
    }
}
