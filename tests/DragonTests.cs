/*
 * Plays the dragon scenes: the dragon select screen (browsing wraps around, stars buy a locked
 * dragon, Home leaves only with an owned one), the fly and walk toggle driven by touches, and the
 * Dragon Play level's scrolling, block removal, obstacle and scene buttons. Each test starts a
 * scene with Host.Start, whose key and value pairs the assertions read back as PlayerPrefs, and
 * advances time with Host.Frames.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class DragonTests {
	[Fact]
	public void DragonSelectWrapsBuysWithStarsAndLeavesOnlyWithAnOwnedDragon() {
		// Starts with 250 stars and Unlock2 set; the first dragon shown is Dragon0, "Fire Dragon",
		// with no LockUI.
		Host.Start("SelectDragon", ("CollectStars", 250), ("Unlock2", 1));
		Host.Frames(1);
		Assert.Equal("Fire Dragon", Host.Text("DragonName"));
		Assert.NotNull(GameObject.Find("Dragon0(Clone)"));
		Assert.Null(GameObject.Find("LockUI"));
		// Back from the first dragon wraps to the last, Dragon3 ("Gold Dragon"), which is locked,
		// so LockUI and BuyMonster show and no dragon model does.
		Host.Click("ButtonController", "BackButton");
		Host.Frames(1);
		Assert.Equal("Gold Dragon", Host.Text("DragonName"));
		Assert.NotNull(GameObject.Find("LockUI"));
		Assert.NotNull(GameObject.Find("BuyMonster"));
		Assert.Null(GameObject.Find("Dragon0(Clone)"));
		Assert.Null(GameObject.Find("Dragon3(Clone)"));
		// Home with a locked dragon plays the fail sound, and 30 frames later the scene is still
		// SelectDragon.
		Host.Click("ButtonController", "HomeButton");
		Assert.True(Host.Get<ButtonControllerSelectMonster>("ButtonController").clickFailSound.isPlaying);
		Host.Frames(30);
		Assert.Equal("SelectDragon", Application.loadedLevelName);

		// 250 stars less the price leave "x 50", so Dragon3 costs 200.
		Host.Click("ButtonController", "BuyMonster");
		Assert.Equal(1, PlayerPrefs.GetInt("Unlock3"));
		Assert.Equal("x 50", Host.Text("Stars"));
		Assert.NotNull(GameObject.Find("Dragon3(Clone)"));
		Assert.Null(GameObject.Find("LockUI"));
		// Two Nexts go 3 → 0 → 1, "Ice Dragon"; with only 50 stars the purchase changes neither
		// Unlock1 nor the stars.
		Host.Click("ButtonController", "NextButton");
		Host.Click("ButtonController", "NextButton");
		Assert.Equal("Ice Dragon", Host.Text("DragonName"));
		Host.Click("ButtonController", "BuyMonster");
		Assert.Equal(0, PlayerPrefs.GetInt("Unlock1"));
		Assert.Equal(50, PlayerPrefs.GetInt("CollectStars"));
		// Next reaches dragon 2, unlocked at start, so Home saves NowMonster 2 and loads Dragon
		// Play.
		Host.Click("ButtonController", "NextButton");
		Host.Click("ButtonController", "HomeButton");
		Assert.Equal(2, PlayerPrefs.GetInt("NowMonster"));
		Host.Frames(24);
		Assert.Equal("Dragon Play", Application.loadedLevelName);
	}

	[Fact]
	public void EachNewTouchTogglesFlyAndWalkAndAChangedDragonKeepsTheMode() {
		Host.Start("SelectDragon", ("Unlock1", 1));
		Host.Frames(2);
		GameObject player = GameObject.Find("Player"), dragon = GameObject.Find("Dragon0(Clone)");
		GameObject wing = GameObject.Find("LeftWing"), head = GameObject.Find("Head");
		var effects = dragon.GetComponent<MonsterControlEffect>().effects;
		// A touch held for 40 frames switches to flying: the player rises to y 2.3 without
		// gravity, the wings grow and tilt to 60 degrees, the effects turn on and the head's wave
		// stops.
		Engine.Touch(100);
		Host.Frames(40);
		Assert.Equal(2.3f, player.transform.position.y, 2);
		Assert.False(player.GetComponent<Rigidbody>().useGravity);
		Assert.True(wing.transform.localScale.x > 1.4f);
		Assert.Equal(60, wing.transform.eulerAngles.z, 0);
		Assert.NotEqual(0, Quaternion.Angle(Quaternion.identity, dragon.transform.rotation));
		Assert.True(effects.All(e => e.activeSelf));
		Assert.False(head.GetComponent<WaveRotateControl>().enabled);

		// Lifting for a frame makes the next Touch a new one, which switches back to walking.
		Engine.Lift();
		Host.Frames(1);
		Engine.Touch(100);
		Host.Frames(40);
		Assert.Equal(0.95f, player.transform.position.y, 2);
		Assert.True(player.GetComponent<Rigidbody>().useGravity);
		Assert.True(wing.transform.localScale.x < 1.1f);
		Assert.Equal(0, Quaternion.Angle(Quaternion.identity, wing.transform.rotation), 1);
		Assert.True(effects.All(e => !e.activeSelf));
		Assert.True(head.GetComponent<WaveRotateControl>().enabled);

		Engine.Lift();
		Host.Frames(1);
		Engine.Touch(100);
		Host.Frames(1);
		// A third touch set flying again, and the next dragon keeps it: Dragon1's effects are
		// already on.
		Host.Click("ButtonController", "NextButton");
		Assert.True(GameObject.Find("Dragon1(Clone)").GetComponent<MonsterControlEffect>().effects.All(e => e.activeSelf));
	}

	[Fact]
	public void DragonLevelMovesRemovesBlocksKeepsSomeStarsEasesTheObstacleAndLoadsByButton() {
		Host.Start("Dragon Play");
		Host.Frames(1);
		int stars = Engine.Objects.Count(o => o.name.StartsWith("Star"));
		Assert.InRange(stars, 2, 12);
		GameObject level = GameObject.Find("Level"), block = GameObject.Find("Block0");
		// After 30 frames in all the level is at x -3; StopActive holds it there, and 10 frames
		// after SetActive it is at -4, so it moves 0.1 per frame.
		Host.Frames(29);
		Assert.Equal(-3f, level.transform.position.x, 3);
		Assert.False(block.GetComponent<Rigidbody>().isKinematic);
		Host.Click("Level", "StopActive");
		Host.Frames(10);
		Assert.Equal(-3f, level.transform.position.x, 3);
		Host.Click("Level", "SetActive");
		Host.Frames(10);
		Assert.Equal(-4f, level.transform.position.x, 3);
		Host.Frames(36);
		Assert.NotNull(GameObject.Find("Block0"));
		Host.Frames(1);
		Assert.Null(GameObject.Find("Block0"));
		Assert.True(GameObject.Find("Block5").GetComponent<Rigidbody>().isKinematic);

		Transform obstacle = GameObject.Find("Obstacle").transform;
		// Holding a touch lowers the obstacle to y 1 in 30 frames; 30 frames after lifting it is
		// back at y 3.
		Engine.Touch(100);
		Host.Frames(30);
		Assert.Equal(1f, obstacle.position.y, 1);
		Engine.Lift();
		Host.Frames(30);
		Assert.Equal(3f, obstacle.position.y, 1);

		Host.Click("ButtonController", "RateMe");
		Assert.True(Host.Logged("OpenURL market://details?id=com.example.springninja"));
		Host.Click("ButtonController", "NextScene");
		Host.Frames(21);
		Assert.Equal("SelectDragon", Application.loadedLevelName);
		Application.LoadLevel("Dragon Play");
		Host.Frames(1);
		Host.Click("ButtonController", "NextHome");
		Host.Frames(21);
		Assert.Equal("MonsterJump_MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void TestAdsObjectShowsAnAd() {
		Host.Start("Dragon Play");
		Host.Frames(1);
		Host.Click("UnityAds", "ShowUnityADS");
		Assert.True(Host.Logged("Advertisement.Show: Finished"));
	}
}
