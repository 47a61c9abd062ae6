// The host's part, which the engine's player does on a device: registers the scenes, loads
// "Loading", then runs frames and gives input, one typed command a line, until the input ends or
// the game quits.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program {
	public static void Main() {
		Scenes.Register();
		Engine.Load("Loading");
		string line;
		while (!Engine.Quit && (line = Console.ReadLine()) != null) Command(line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries));
	}

	static void Command(string[] words) {
		if (words.Length == 0) return;
		string rest = string.Join(" ", words.Skip(1));
		switch (words[0]) {
		case "frames":
			int n = 1;
			if (words.Length > 1 && !int.TryParse(words[1], out n)) Console.WriteLine("frames takes a number: " + words[1]);
			for (int i = 0; i < n && !Engine.Quit; i++) Engine.Frame();
			break;
		case "key":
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
		Console.WriteLine("scene " + Application.loadedLevelName + ", skybox " + (RenderSettings.skybox == null ? "none" : RenderSettings.skybox.name) + ", fade " + GUI.color.a.ToString("0.00"));
		foreach (var g in Engine.Objects.Where(o => o.activeInHierarchy && o.name.Contains(word))) {
			Text text = g.GetComponent<Text>();
			Console.WriteLine("  " + g.name + " " + g.transform.position + (text == null ? "" : " \"" + text.text + "\""));
		}
		Console.WriteLine("prefs " + string.Join(" ", Engine.Prefs.Select(p => p.Key + "=" + p.Value)));
	}
}
