// The host's part, which the engine's player does on a device: registers the scenes, reads the saved
// PlayerPrefs, loads "Loading", then runs frames and gives input, one typed command a line, until
// the input ends or the game quits, and saves the PlayerPrefs again.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program {
	// The device's saved data, in the working folder: one key=value a line.
	const string SavedPrefs = "PlayerPrefs.txt";

	public static void Main() {
		// Builders must be registered before the first load, because the engine looks each scene's
		// builder up by name when it loads that scene.
		Scenes.Register();
		if (File.Exists(SavedPrefs))
			foreach (string saved in File.ReadAllLines(SavedPrefs)) {
				string[] pair = saved.Split('=');
				// A line must split into exactly two parts on '=' with an int value, or it is
				// reported and skipped. The key is trimmed and int.TryParse accepts spaces round
				// the number, so "BestScore = 12" sets BestScore to 12.
				if (pair.Length == 2 && int.TryParse(pair[1], out int value)) PlayerPrefs.SetInt(pair[0].Trim(), value);
				else Console.WriteLine(SavedPrefs + " takes key=value: " + saved);
			}
		Engine.Load("Loading");
		// Quit is checked before each line is read, so input left over after the game quits is
		// never consumed; the end of input also stops the loop.
		string line;
		while (!Engine.Quit && (line = Console.ReadLine()) != null) Command(line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries));
		// The file is rewritten however the loop ended, with every int pref, including keys the
		// game set itself.
		File.WriteAllLines(SavedPrefs, Saved());
	}

	static IEnumerable<string> Saved() { return Engine.Prefs.Select(p => p.Key + "=" + p.Value); }

	static void Command(string[] words) {
		if (words.Length == 0) return;
		string rest = string.Join(" ", words.Skip(1));
		switch (words[0]) {
		case "frames":
			int n = 1;
			// When the count does not parse, TryParse leaves n at 0, so "frames x" prints the
			// warning and runs no frame.
			if (words.Length > 1 && !int.TryParse(words[1], out n)) Console.WriteLine("frames takes a number: " + words[1]);
			for (int i = 0; i < n && !Engine.Quit; i++) Engine.Frame();
			break;
		case "key":
			// Names are matched case-sensitively to KeyCode members. The key counts as pressed
			// during the next frame only, because Frame moves the pending presses into Input.down
			// and starts a new set.
			if (Enum.TryParse(rest, out KeyCode key)) Engine.Press(key);
			else Console.WriteLine("no key " + rest);
			break;
		case "touch":
			if (float.TryParse(rest, out float x)) Engine.Touch(x);
			else Console.WriteLine("touch takes a screen x: " + rest);
			break;
		case "lift":
			Engine.Lift();
			break;
		case "click":
			if (words.Length < 3) {
				Console.WriteLine("click takes an object and a method");
				break;
			}
			// The last word is the method and the words between are the object's name, so "click
			// Play Button OnPlay" looks up "Play Button" and sends it OnPlay.
			string name = string.Join(" ", words.Skip(1).Take(words.Length - 2));
			GameObject target = GameObject.Find(name);
			if (target == null) Console.WriteLine("no active object " + name);
			else target.SendMessage(words[words.Length - 1]);
			break;
		case "pause":
		case "resume":
			Engine.Pause(words[0] == "pause");
			break;
		case "load":
			// Unlike Engine.Load, this only requests the scene. The engine builds it at the end of
			// the next frame that is run.
			Application.LoadLevel(rest);
			break;
		case "show":
			Show(rest);
			break;
		default:
			Console.WriteLine("unknown command " + words[0] + " (frames, key, touch, lift, click, pause, resume, load, show)");
			break;
		}
	}

	static void Show(string word) {
		bool fading = Engine.Objects.Any(o => o.activeInHierarchy && o.GetComponent<Fading>() is Fading f && f.enabled);
		Console.WriteLine("scene " + Application.loadedLevelName + ", skybox " + (RenderSettings.skybox == null ? "none" : RenderSettings.skybox.name) + ", fade " + (fading ? GUI.color.a.ToString("0.00") : "none"));
		foreach (var g in Engine.Objects.Where(o => o.activeInHierarchy && o.name.Contains(word))) {
			Text text = g.GetComponent<Text>();
			Console.WriteLine("  " + g.name + " " + g.transform.position + (text == null ? "" : " \"" + text.text + "\""));
		}
		Console.WriteLine("prefs " + string.Join(" ", Saved()));
	}
}
