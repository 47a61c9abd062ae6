/*
 * Plays the main game scene: the first jump starts play, each jump scores a step, and the heart's
 * life drains per frame and refills per jump. Further tests cover the path laid ahead and its
 * turn, gems banked only at death, the switch that reveals the bridges, the saved character's
 * theme and the reward clip at game over. Host.Player exposes the tiles laid on each side of the
 * player.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests {
	const string Game = Host.Game;

	[Fact]
	public void KeysStartThePlayerWhoJumpsScoresRefillsLifeAndTurnsOnTheLaidPath() {
		Host.Start(Game, ("RateMe", 1));
		Host.Frames(30);
		// 30 frames before the first jump leave life full, so the drain starts only with play.
		Image heart = Host.Get<Image>("HeartImage");
		Assert.Equal(1f, heart.fillAmount);
		GameObject start = Host.Player.LeftTiles[0], switchBlock = Host.Player.LeftTiles[1];
		Host.Jump(true);
		Assert.Null(GameObject.Find("TapToPlay"));
		Assert.Equal(switchBlock.transform.position.x, Host.Player.transform.position.x);
		Assert.Equal(switchBlock.transform.position.z, Host.Player.transform.position.z);
		Assert.Equal("1", Host.Text("WalkPoint"));
		// Life drains 0.003 per frame: 7 frames' worth gives 1 - 0.021 = 0.979.
		Assert.Equal(1 - 0.003f * 7, heart.fillAmount, 4);
		Host.Frames(60);
		Assert.True(start == null);
		Host.Jump();
		// 75 frames of drain less one jump's refill of 0.05: 1 - 0.225 + 0.05 = 0.825.
		Assert.Equal(1 - 0.003f * 75 + 0.05f, heart.fillAmount, 4);

		// From WalkPoint 98 the path turns within 60 jumps; the player then faces 270 degrees and
		// life drains faster, 0.00325 per frame, or 0.0325 over 10 frames.
		MonsterJumpGameController.WalkPoint = 98;
		for (int i = 0; i < 60 && Host.Player.LeftTiles[0].name != "ToHorizontalBlock(Clone)"; i++) Host.Jump();
		Assert.Equal("ToHorizontalBlock(Clone)", Host.Player.LeftTiles[0].name);
		Assert.Equal(270, Host.Player.transform.eulerAngles.y, 2);
		Assert.True(Host.Player.LeftTiles.Count > 15);
		float life = heart.fillAmount;
		Host.Frames(10);
		Assert.Equal(life - 0.00325f * 10, heart.fillAmount, 4);
	}

	[Fact]
	public void GemIsCountedWithItsTextAndSoundAndBankedAtGameOver() {
		Host.Start(Game, ("RateMe", 1), ("TotalGem", 10));
		Host.Frames(1);
		Host.Jump(true);
		GameObject bridge = Host.Player.LeftTiles[1], gem = Host.Get<MonsterJumpBlockGenerator>("BlockGenerator").Gem2;
		// A Gem2 set 0.702 above the next bridge is collected by the jump onto it; its 2 gems are
		// banked only at death, 10 → 12.
		Object.Instantiate(gem, bridge.transform.position + new Vector3(0, 0.702f, 0), gem.transform.rotation);
		Host.Jump(true);
		Assert.NotNull(GameObject.Find("textGem2(Clone)"));
		Assert.Null(GameObject.Find("Gem2(Clone)"));
		Assert.True(Host.Player.GemSound.isPlaying);
		Assert.Equal(10, PlayerPrefs.GetInt("TotalGem"));
		Host.Click("Player", "Dead");
		Assert.Equal(12, PlayerPrefs.GetInt("TotalGem"));
		Assert.Equal("x 12  [2]", Host.Text("Gem"));
	}

	[Fact]
	public void SwitchShowsTheBridgesAndTheSwitchDeadBlockKills() {
		Host.Start(Game, ("RateMe", 1));
		Host.Frames(1);
		// The third tiles on both sides are bridges, hidden until the switch is jumped on, which
		// moves SwitchHead to z 1.36.
		GameObject[] bridges = { Host.Player.LeftTiles[2], Host.Player.RightTiles[2] };
		Assert.False(bridges[0].activeSelf || bridges[1].activeSelf);
		Host.Jump(true);
		Assert.Equal(1.36f, GameObject.Find("SwitchHead").transform.localPosition.z);
		Assert.True(bridges[0].activeSelf && bridges[1].activeSelf);

		Host.Start(Game, ("RateMe", 1));
		Host.Frames(1);
		// Jumping the other way first lands on the switch's dead block and ends the game.
		Host.Jump(false);
		Assert.Null(GameObject.Find("Player"));
		Assert.NotNull(GameObject.Find("GameOver"));
	}

	[Fact]
	public void SavedCharacterThemesPlayerObstaclesAndSkyAndAnObstacleHitHidesItsModel() {
		// NowMonster 3 gives theme 3 to the sky, the materials, the player model and each active
		// obstacle.
		Host.Start(Game, ("RateMe", 1), ("NowMonster", 3));
		Host.Frames(30);
		var theme = Host.Get<SetThemeEnvironment>("SetTheme");
		Assert.Same(theme.theme3Sky, RenderSettings.skybox);
		Assert.Equal(theme.theme3Wood.color, theme.mainWood.color);
		Assert.Equal(theme.theme3Leaf.color, theme.mainLeaf.color);
		Assert.Equal(theme.theme3Block.color, theme.mainBlock.color);
		Assert.Equal("Monster3(Clone)", Host.Player.GetComponent<MonsterJumpChangeModel>().Model.name);
		var obstacles = Engine.Objects.Select(o => o.GetComponent<MonsterJumpObstacleModel>()).Where(o => o != null && o.gameObject.activeInHierarchy).ToList();
		Assert.NotEmpty(obstacles);
		Assert.All(obstacles, o => Assert.StartsWith("theme3Obstacle", o.model.name));

		Host.Jump(true);
		Assert.False(Host.JumpOntoObstacle().model.activeSelf);
	}

	[Fact]
	public void ClipAtGameOverGivesTwentyGemsAndReturnsOnTheSixthPlay() {
		Host.Start(Game, ("RateMe", 1), ("TotalGem", 190));
		Host.Frames(1);
		Host.Click("Player", "Dead");
		var clip = Host.Get<MonsterJumpClipGetGem>("ClipGetGem");
		Assert.True(clip.ClipButton.activeSelf);
		Assert.True(clip.ClipButton.GetComponent<EMOpenCloseMotion>().isOpen);
		Assert.Null(GameObject.Find("Notification"));
		// The clip adds 20 gems, 190 → 210, and hides the button; it returns only on the sixth
		// play.
		Host.Click("ClipGetGem", "ShowUnityADS");
		Assert.Equal(210, PlayerPrefs.GetInt("TotalGem"));
		Assert.Equal("x 210  [20]", Host.Text("Gem"));
		Assert.NotNull(GameObject.Find("Notification"));
		Assert.False(clip.ClipButton.activeSelf);
		for (int play = 2; play <= 6; play++) {
			Application.LoadLevel(Game);
			Host.Frames(2);
			Host.Click("Player", "Dead");
			Assert.Equal(play == 6, GameObject.Find("ClipButton") != null);
		}
	}
}
