/*
 * Checks how a run of the main game ends: by time running out or by landing on an obstacle, then
 * the banking of score, best score and gems, the new-best banner and text, the rate prompt that
 * comes before the game-over panel until the game is rated, and each game-over button. Outcomes
 * are read from found objects, texts, PlayerPrefs and logged lines.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameOverTests {
	[Fact]
	public void TimeOutOrObstacleEndsTheGameOnceWithScoreBestAndGems() {
		// RateMe 1 skips the rate prompt, so the game-over panel appears at once.
		Host.Start(Host.Game, ("RateMe", 1), ("BestScore", 2), ("TotalGem", 5));
		Host.Frames(1);
		GameObject generator = GameObject.Find("BlockGenerator");
		// 3 gems this run on top of 5 banked: game over banks 8 and shows "[3]".
		GameObject.Find("GameController").SendMessage("PlayerGetGem", 3);
		Host.Jump(true);
		// Two jumps score 2, which only equals the best of 2, so no banner; the third beats it and
		// opens the banner, and once closed a fourth jump does not reopen it.
		Host.Jump();
		Assert.Null(GameObject.Find("NewBestScore"));
		Host.Jump();
		EMOpenCloseMotion banner = GameObject.Find("NewBestScore").GetComponent<EMOpenCloseMotion>();
		Assert.True(banner.isOpen);
		banner.Close();
		Host.Jump();
		Assert.False(banner.isOpen);
		// 340 frames without a jump end the game with score 4 as the new best.
		Host.Frames(340);
		Assert.Null(GameObject.Find("Player"));
		Assert.True(generator == null);
		Assert.NotNull(GameObject.Find("GraveStone(Clone)"));
		Assert.Equal(8, PlayerPrefs.GetInt("TotalGem"));
		Assert.Equal("x 8  [3]", Host.Text("Gem"));
		Assert.Equal(4, PlayerPrefs.GetInt("BestScore"));
		Assert.Equal("NEW BEST SCORE : 4", Host.Text("BestScore"));
		Assert.Equal("4", Host.Text("NowScore"));
		Assert.Equal("4", Host.Text("Score"));
		// A new best makes the best-score text change color between frames; in the second run the
		// best of 50 is not beaten and the color stays still.
		Text best = Host.Get<Text>("BestScore");
		Color first = best.color;
		Host.Frames(10);
		Assert.NotEqual(first, best.color);

		Host.Start(Host.Game, ("RateMe", 1), ("BestScore", 50));
		Host.Frames(1);
		Host.Jump(true);
		// Landing on an obstacle hides its model, removes the player and sets the grave stone near
		// the point 0.9 above the obstacle.
		MonsterJumpObstacleModel hit = Host.JumpOntoObstacle();
		Assert.False(hit.model.activeSelf);
		Assert.Null(GameObject.Find("Player"));
		Assert.NotNull(GameObject.Find("DeadEffect(Clone)"));
		Vector3 grave = GameObject.Find("GraveStone(Clone)").transform.position;
		Assert.True(Vector3.Distance(hit.transform.position + new Vector3(0, 0.9f, 0), grave) < Engine.Reach);
		Assert.Equal("BEST SCORE : 50", Host.Text("BestScore"));
		Assert.Equal("" + MonsterJumpGameController.WalkPoint, Host.Text("NowScore"));
		best = Host.Get<Text>("BestScore");
		first = best.color;
		Host.Frames(10);
		Assert.Equal(first, best.color);
	}

	[Fact]
	public void RatePromptComesFirstUntilRatedAndGameOverButtonsWork() {
		// Without a saved RateMe the prompt comes first; the panel and clip button show only after
		// RateMe_Close.
		Host.Start(Host.Game);
		Host.Frames(1);
		Host.Click("Player", "Dead");
		Assert.True(Host.Logged("RateMe RunAnimationStart"));
		Assert.Null(GameObject.Find("GameOver"));
		Assert.Null(GameObject.Find("ClipButton"));
		Host.Click("ButtonController", "RateMe_Close");
		Assert.Null(GameObject.Find("RateMe"));
		Assert.NotNull(GameObject.Find("GameOver"));
		Assert.NotNull(GameObject.Find("ClipButton"));
		Host.Click("ButtonController", "GameOverMoreGame");
		Assert.True(Host.Logged("OpenURL market://search?q=pub:alreVan"));
		Host.Click("ButtonController", "GameOver_LeaderBoard");
		Assert.True(Host.Logged("Leaderboard: "));

		GameObject controller = GameObject.Find("GameController");
		// Retry reloads the game within 24 frames and logs no interstitial, unlike Home below once
		// count is set to 4.
		Host.Click("ButtonController", "GameOverRetry");
		Host.Frames(24);
		Assert.True(controller == null);
		Assert.False(Host.Logged("ShowAdsOnFail") || Host.Logged("ShowInterstitial"));
		Host.Frames(1);
		Host.Click("Player", "Dead");
		Assert.NotNull(GameObject.Find("RateMe"));
		// Rating opens the store page, saves RateMe 1 and shows the panel.
		Host.Click("ButtonController", "RateMe_Rate");
		Assert.True(Host.Logged("OpenURL " + StaticWord.androidMarket));
		Assert.Equal(1, PlayerPrefs.GetInt("RateMe"));
		Assert.NotNull(GameObject.Find("GameOver"));
		MonsterJumpGameController.count = 4;
		Host.Click("ButtonController", "GameOverHome");
		Assert.True(Host.Logged("Admob interstitial ShowAdsOnFail") || Host.Logged("Chartboost ShowInterstitial"));
		Host.Frames(24);
		Assert.Equal("MonsterJump_MainMenu", Application.loadedLevelName);

		// Once rated, death goes straight to the panel; GameOver_Rate sets RateMe back to 1 after
		// the test cleared it.
		Host.Start(Host.Game, ("RateMe", 1));
		Host.Frames(1);
		Host.Click("Player", "Dead");
		Assert.Null(GameObject.Find("RateMe"));
		Assert.NotNull(GameObject.Find("GameOver"));
		PlayerPrefs.SetInt("RateMe", 0);
		Host.Click("ButtonController", "GameOver_Rate");
		Assert.Equal(1, PlayerPrefs.GetInt("RateMe"));
		Host.Click("ButtonController", "GameOverBuy");
		Host.Frames(24);
		Assert.Equal("MonsterJump_SelectCharacter", Application.loadedLevelName);
	}
}
