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
}
