/*
 * Drives whole scenes frame by frame through the engine harness and checks the launch flow, the
 * menu and selection screens, purchases, saved prefs and menu decorations. Each test starts with
 * Host.Start, which resets the engine and the game's statics, so a test sees only the prefs it
 * passes in. The frame counts in the asserts pin down each wait and fade.
 */
using System;
using System.IO;
using OnePF;
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using Xunit;

public class StartTests {
	const string Menu = "MonsterJump_MainMenu", Select = "MonsterJump_SelectCharacter";

	[Fact]
	public void LoadingSignsInSetsQualityTracksAndOpensTheMenuAfterItsWait() {
		Host.Start("Loading");
		// One frame runs the loading scene's start, which must already have signed in, since the
		// leaderboard then reports the default best score of 0.
		Host.Frames(1);
		MyGooglePlayServiceUtil.CheckAllAchievementAndLeaderBoard();
		Social.ShowLeaderboardUI();
		Assert.True(Host.Logged("Leaderboard: [YOUR_LEADERBOARD_ID, 0]"));
		Assert.Equal(30, Application.targetFrameRate);
		Assert.Equal(15f, QualitySettings.shadowDistance);
		Engine.Pause(true);
		Engine.Pause(false);
		Assert.True(Host.Logged("Supersonic init\nSupersonic reportAppStarted\n"));
		Assert.True(Host.Logged("Supersonic onPause\nSupersonic onResume\n"));
		// Sixty frames in total keep the loading scene, and the sixty-first opens the menu.
		Host.Frames(59);
		Assert.Equal("Loading", Application.loadedLevelName);
		Host.Frames(1);
		Assert.Equal(Menu, Application.loadedLevelName);
	}

	[Fact]
	public void MenuMusicIsKeptAcrossTheMenuScreensAndEndsElsewhere() {
		Host.Start(Menu);
		Host.Frames(1);
		GameObject music = GameObject.Find("BGSoundPlay");
		Assert.True(music.GetComponent<AudioSource>().isPlaying);
		Host.Click("ButtonController", "BuyScene");
		Host.Frames(30);
		Assert.Equal(Select, Application.loadedLevelName);
		// The same music object survives both scene changes, and no second copy named BGSound is
		// left behind.
		Assert.Same(music, GameObject.Find("BGSoundPlay"));
		Assert.Null(GameObject.Find("BGSound"));
		Host.Click("ButtonController", "Home");
		Host.Frames(30);
		Assert.Equal(Menu, Application.loadedLevelName);
		Assert.Same(music, GameObject.Find("BGSoundPlay"));
		Application.LoadLevel("Loading");
		Host.Frames(1);
		// Unity's overloaded == reports a destroyed object as null, which Assert.Null would not
		// see, so this checks that leaving the menu screens destroys the music.
		Assert.True(music == null);
	}

	[Fact]
	public void SceneChangeFadesInForItsWaitAndTheNewSceneFadesOut() {
		Host.Start(Menu);
		Host.Frames(20);
		Assert.Equal(0f, GUI.color.a);
		Host.Click("ButtonController", "BuyScene");
		// Six frames after the click the fade is at 0.4; at frame 23 it is opaque with the old
		// scene still loaded, and frame 24 switches scenes.
		Host.Frames(6);
		Assert.Equal(0.4f, GUI.color.a, 3);
		Host.Frames(17);
		Assert.Equal(Menu, Application.loadedLevelName);
		Assert.Equal(1f, GUI.color.a);
		Host.Frames(1);
		Assert.Equal(Select, Application.loadedLevelName);
		Host.Frames(6);
		// The new scene fades out from opaque, reaching 0.6 after six frames and clear after
		// sixteen.
		Assert.Equal(0.6f, GUI.color.a, 3);
		Host.Frames(10);
		Assert.Equal(0f, GUI.color.a);
	}

	[Fact]
	public void MainMenuShowsTheBestScoreHopsPicksAThemeAndRunsItsButtons() {
		Host.Start(Menu, ("BestScore", 42));
		Host.Frames(1);
		Assert.Equal("BEST SCORE : 42", Host.Text("BestScore"));
		string sky = RenderSettings.skybox.name;
		Assert.Matches("^theme[1-4]Sky$", sky);
		// The theme sets the sky and block textures from the same number, so themeNSky pairs with
		// themeNBlock.
		Assert.Equal(sky.Replace("Sky", "Block"), Host.Get<MonsterJumpSetTheme>("Theme").mainBlock.mainTexture.name);

		Transform monster = GameObject.Find("Monster").transform;
		// The monster stays at its start for the first 20 frames, and after 99 has hopped to (2,
		// 0.7, 2) facing 270 degrees.
		Host.Frames(20);
		Assert.Equal(new Vector3(0, 0.7f, 1), monster.position);
		Host.Frames(79);
		Assert.Equal(new Vector3(2, 0.7f, 2), monster.position);
		Assert.Equal(270, monster.eulerAngles.y, 1);

		Host.Click("ButtonController", "MainMenu_ShowAchievements");
		Host.Click("ButtonController", "MainMenu_ShowLeaderBoard");
		Assert.True(Host.Logged("Achievements: \nLeaderboard: \n"));

		Host.Click("ButtonController", "TapToPlay");
		Host.Frames(10);
		// The second tap does not restart the wait: the game scene loads 24 frames after the first
		// tap, as with BuyScene.
		Host.Click("ButtonController", "TapToPlay");
		Host.Frames(13);
		Assert.Equal(Menu, Application.loadedLevelName);
		Host.Frames(1);
		Assert.Equal("MonsterJump_GameScene", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(Menu)]
	[InlineData(Select)]
	[InlineData("MonsterJump_GameScene")]
	public void FirstEscapeOpensTheQuitDialogAndASecondQuits(string scene) {
		Host.Start(scene);
		Host.Frames(1);
		Engine.Press(KeyCode.Escape);
		Host.Frames(1);
		Assert.NotNull(GameObject.Find("QuitGameUI"));
		Assert.True(Host.Logged("QuitGameUI RunAnimationStart"));
		Host.Click("GameController", "CancelQuitGame");
		Assert.Null(GameObject.Find("QuitGameUI"));
		// After cancelling, the count starts over: the next Escape only reopens the dialog, and
		// the one after it quits.
		Engine.Press(KeyCode.Escape);
		Host.Frames(1);
		Assert.False(Engine.Quit);
		Engine.Press(KeyCode.Escape);
		Host.Frames(1);
		Assert.True(Engine.Quit);
	}

	[Fact]
	public void BuyBadgeShowsOnlyWhileALockedCharacterIsAffordable() {
		// 200 gems afford the cheapest locked character and show the badge, but 199 do not; with
		// characters 1 to 4 owned, 399 gems afford none of the rest.
		Host.Start(Menu, ("TotalGem", 200));
		Assert.NotNull(GameObject.Find("Notification"));
		Host.Start(Menu, ("TotalGem", 199));
		Assert.Null(GameObject.Find("Notification"));
		Host.Start(Menu, ("TotalGem", 399), ("Monster1", 1), ("Monster2", 1), ("Monster3", 1), ("Monster4", 1));
		Assert.Null(GameObject.Find("Notification"));
	}

	[Fact]
	public void RemoveAdsNeedsAPaidPurchaseAndThenStaysRemoved() {
		string[] ads = { "ADS Button", "Admob", "AdmobInterstitial", "ChartBoostInterstitial" };
		Host.Start(Menu);
		Host.Click("ADS Button", "BuyIAB");
		Host.Frames(1);
		Assert.True(Host.Logged("purchaseFailedEvent: Purchase of removead was not paid"));
		foreach (string ad in ads) Assert.NotNull(GameObject.Find(ad));

		OpenIAB.MarkPaid("removead");
		Host.Click("ADS Button", "BuyIAB");
		Host.Frames(1);
		Assert.Equal(1, PlayerPrefs.GetInt("RemoveADS"));
		foreach (string ad in ads) Assert.Null(GameObject.Find(ad));
		// Reloading the menu reads the saved RemoveADS flag, so the ads stay gone.
		Application.LoadLevel(Menu);
		Host.Frames(1);
		foreach (string ad in ads) Assert.Null(GameObject.Find(ad));
	}

	[Fact]
	public void SelectScreenWrapsShowsLockedCharactersAndKeepsAnOwnedOne() {
		Host.Start(Select, ("Monster3", 1));
		Host.Frames(1);
		var select = Host.Get<MonsterJumpSelect_GameController>("GameController");
		// Going back from index 0 wraps to 11, the last character, and four steps forward wrap
		// from 11 through 0, 1 and 2 to 3.
		Host.Click("ButtonController", "BackSelection");
		Host.Frames(19);
		Assert.Equal(new Vector3(0, 0.7f, 1), select.Monster.transform.position);
		Assert.Equal(11, MonsterJumpSelect_GameController.nowIndexMonster);
		Assert.Equal("3.99$", Host.Text("PriceText"));
		Assert.Equal("800 GEMS", Host.Text("GemCostText"));
		Assert.NotNull(GameObject.Find("Locked"));
		Assert.True(select.MyCamera.GetComponent<Grayscale>().enabled);
		Assert.Equal("Monster11(Clone)", select.Monster.GetComponent<MonsterJumpChangeModel>().Model.name);
		foreach (GameObject block in select.ObstaclesBlock)
			Assert.StartsWith("theme11Obstacle", block.GetComponent<MonsterJumpObstacleModel>().model.name);

		for (int i = 0; i < 4; i++) Host.Click("ButtonController", "NextSelection");
		Assert.Equal(3, MonsterJumpSelect_GameController.nowIndexMonster);
		Assert.Null(GameObject.Find("Locked"));
		Assert.False(select.MyCamera.GetComponent<Grayscale>().enabled);
		Assert.Null(GameObject.Find("NowSelected"));
		Host.Click("ButtonController", "SelectionButton_Select");
		Assert.Equal(3, PlayerPrefs.GetInt("NowMonster"));
		Assert.NotNull(GameObject.Find("NowSelected"));
		Host.Click("ButtonController", "Home");
		Host.Frames(24);
		Assert.Equal(Menu, Application.loadedLevelName);
	}

	[Fact]
	public void GemsOrAPaidPurchaseBuyACharacter() {
		Host.Start(Select, ("TotalGem", 350));
		Host.Frames(1);
		Host.Click("ButtonController", "NextSelection");
		// Character 1 costs 200 gems: 350 minus 200 leaves 150, and buying it also selects it.
		Host.Click("ButtonController", "BuyGemCharacter");
		Assert.Equal(150, PlayerPrefs.GetInt("TotalGem"));
		Assert.Equal(1, PlayerPrefs.GetInt("Monster1"));
		Assert.Equal(1, PlayerPrefs.GetInt("NowMonster"));
		Assert.Equal("x 150", Host.Text("GemText"));

		Host.Click("ButtonController", "NextSelection");
		// 150 gems are not enough for character 2, so the fail sound plays and nothing is spent.
		Host.Click("ButtonController", "BuyGemCharacter");
		Assert.True(Host.Get<MonsterJumpSelect_GameController>("GameController").BuyFailSound.isPlaying);
		Assert.Equal(150, PlayerPrefs.GetInt("TotalGem"));
		Host.Click("BuyMoneyCharacter", "BuyIAB");
		Assert.True(Host.Logged("purchaseFailedEvent: Purchase of unlock2 was not paid"));
		Assert.Equal(0, PlayerPrefs.GetInt("Monster2"));
		OpenIAB.MarkPaid("unlock2");
		// Once paid, the purchase unlocks and selects character 2 and hides its buy button.
		Host.Click("BuyMoneyCharacter", "BuyIAB");
		Assert.Equal(1, PlayerPrefs.GetInt("Monster2"));
		Assert.Equal(2, PlayerPrefs.GetInt("NowMonster"));
		Assert.Null(GameObject.Find("BuyMoneyCharacter"));
	}

	[Fact]
	public void SavedProgressCarriesOverToTheNextRun() {
		// Runs the console program once against piped commands on freshly reset statics, so only
		// what it saved to disk carries over.
		static void Run(string commands, params (string, int)[] prefs) {
			Host.Start(null, prefs);
			Console.SetIn(new StringReader(commands));
			Program.Main();
		}
		string home = Environment.CurrentDirectory;
		// A temporary working directory keeps the PlayerPrefs.txt that these runs write away from
		// the real one.
		Environment.CurrentDirectory = Directory.CreateTempSubdirectory().FullName;
		try {
			Run("", ("BestScore", 3), ("TotalGem", 20));
			// 62 frames are expected to get past the loading wait to the menu, and the menu and
			// select screens must show the values the first run saved.
			Run("frames 62\nshow BestScore\nclick ButtonController BuyScene\nframes 30\nshow GemText\n");
			Assert.True(Host.Logged("\"BEST SCORE : 3\""));
			Assert.True(Host.Logged("\"x 20\""));

			// Editing the prefs file directly should give the next run 500 gems, enough to show
			// the badge and buy character 1, whose unlock is written back.
			File.WriteAllText("PlayerPrefs.txt", "TotalGem=500\n");
			Run("frames 62\nshow Notification\nclick ButtonController BuyScene\nframes 30\nclick ButtonController NextSelection\nclick ButtonController BuyGemCharacter\n");
			Assert.True(Host.Logged("  Notification ("));
			Assert.Contains("Monster1=1", File.ReadAllLines("PlayerPrefs.txt"));
		} finally {
			Directory.Delete(Environment.CurrentDirectory, true);
			Environment.CurrentDirectory = home;
		}
	}

	[Fact]
	public void MenuDecorationsMoveAsTheirFieldsSay() {
		Host.Start(Menu);
		Host.Frames(30);
		float t = Time.time;
		Assert.Equal(90, GameObject.Find("Decoration Rotate").transform.eulerAngles.y, 1);
		Assert.Equal(1 - 0.1 * (1 + Mathf.Sin(t * 3)), GameObject.Find("Decoration Scale").transform.localScale.x, 3);
		Assert.Equal(0.5 * (1 + Mathf.Sin(t * 2)), GameObject.Find("Decoration Wave").transform.position.y, 3);
		Assert.Equal(1, GameObject.Find("Decoration WaveDelay").transform.position.y, 1);
		Assert.Equal(10 * (1 + Mathf.Sin(t * 2)), GameObject.Find("Decoration WaveRotate").transform.eulerAngles.z, 2);
		// Comparing the printed vectors rounds both to Vector3.ToString's precision instead of
		// comparing exact floats.
		Assert.Equal(new Vector3(2.12f, 0, -2.12f).ToString(), GameObject.Find("Decoration Orbit").transform.position.ToString());
		Assert.Equal(0.9f, GameObject.Find("Decoration Texture").GetComponent<Renderer>().material.mainTextureOffset.x, 3);
	}
}
