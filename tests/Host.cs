using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts a scene as the example builds it, on a fresh engine and with the game's statics as at launch.
static class Host {
	public static StringWriter Log;

	public static void Start(string scene, params (string, int)[] prefs) {
		Engine.Reset();
		UnityEngine.Random.InitState(7);
		MonsterJumpMainMenu_GameController.isNotFirst = false;
		MonsterJumpGameController.count = 0;
		MonsterJumpGameController.isCanShowClipGem = true;
		typeof(MyGooglePlayServiceUtil).GetField("isLoggedIn", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
		foreach (var (key, value) in prefs) PlayerPrefs.SetInt(key, value);
		Console.SetOut(Log = new StringWriter());
		Scenes.Register();
		if (scene != null) Engine.Load(scene);
	}

	public static void Frames(int n = 1) {
		for (int i = 0; i < n; i++) Engine.Frame();
	}

	public static void Click(string obj, string method) { GameObject.Find(obj).SendMessage(method); }
	public static T Get<T>(string obj) { return GameObject.Find(obj).GetComponent<T>(); }
	public static string Text(string obj) { return Get<Text>(obj).text; }
	public static bool Logged(string line) { return Log.ToString().Contains(line); }

	public const string Game = "MonsterJump_GameScene";

	public static MonsterJumpMove Player { get { return Get<MonsterJumpMove>("Player"); } }

	// Jumps to the next row's tile in that lane, or in the lane without an obstacle, and lands.
	public static void Jump(bool? left = null) {
		bool toLeft = left ?? Obstacle(Player.LeftTiles[1]) == null;
		Engine.Press(toLeft ? KeyCode.LeftArrow : KeyCode.RightArrow);
		Frames(8);
	}

	static MonsterJumpObstacleModel Obstacle(GameObject tile) { return tile.GetComponent<MonsterJumpObstacleModel>(); }

	// Jumps along safe tiles to the first row with an obstacle, then onto the obstacle.
	public static MonsterJumpObstacleModel JumpOntoObstacle() {
		while (Obstacle(Player.LeftTiles[1]) == null && Obstacle(Player.RightTiles[1]) == null) Jump();
		bool left = Obstacle(Player.LeftTiles[1]) != null;
		MonsterJumpObstacleModel hit = Obstacle(left ? Player.LeftTiles[1] : Player.RightTiles[1]);
		Jump(left);
		return hit;
	}
}
