// Stand-in for the Unity engine's services and built-in components: time, input, screen,
// application, saved preferences, log, GUI, render and quality settings, the social API,
// physics bodies and colliders (no forces simulated), sound (none played), materials, textures.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public enum KeyCode { A, Escape, LeftArrow, RightArrow }

	public struct Touch {
		public Vector2 position;
	}

	public static class Time {
		public static float deltaTime { get { return Engine.FrameTime; } }
		public static float time { get; internal set; }
	}

	public static class Input {
		internal static HashSet<KeyCode> down = new HashSet<KeyCode>();
		internal static Touch[] held = new Touch[0];

		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static int touchCount { get { return held.Length; } }
		public static Touch[] touches { get { return held; } }
	}

	public static class Screen {
		/// <summary>
		/// A fixed 480 by 800 here, whereas the engine reports the actual screen size.
		/// </summary>
		public static int width { get { return 480; } }
		public static int height { get { return 800; } }
		public static int sleepTimeout;
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public static class Application {
		public static int targetFrameRate;
		public static string loadedLevelName { get; internal set; }

		// Takes effect at the end of the frame.
		public static void LoadLevel(string name) {
			if (Engine.scenes.ContainsKey(name)) Engine.pendingLevel = name;
			else Console.WriteLine("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
		}
		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
		public static void Quit() {
			Console.WriteLine("Quit");
			Engine.Quit = true;
		}
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Values live only in memory for the process, whereas the engine also saves them to disk.
		/// </summary>
		internal static SortedDictionary<string, int> ints = new SortedDictionary<string, int>();

		public static int GetInt(string key) { return ints.TryGetValue(key, out int v) ? v : 0; }
		public static void SetInt(string key, int value) { ints[key] = value; }
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class GUI {
		public static Color color = new Color(1, 1, 1, 1);
		public static int depth;
		public static void DrawTexture(Rect position, Texture image) { }
	}

	public static class RenderSettings {
		public static Material skybox;
	}

	public static class QualitySettings {
		public static int vSyncCount, antiAliasing, shadowCascades;
		public static float shadowDistance;
		/// <summary>
		/// Always 0 here, whereas the engine returns the current quality level.
		/// </summary>
		public static int GetQualityLevel() { return 0; }
	}

	// The game service's side: sign-in succeeds once a platform was activated; reports are kept.
	public static class Social {
		internal static bool activated;
		internal static Dictionary<string, double> progress = new Dictionary<string, double>();
		internal static Dictionary<string, long> scores = new Dictionary<string, long>();

		public static LocalUser localUser = new LocalUser();
		public static void ReportProgress(string achievementID, double progress, Action<bool> callback) {
			Social.progress[achievementID] = progress;
			callback(true);
		}
		public static void ReportScore(long score, string board, Action<bool> callback) {
			scores[board] = score;
			callback(true);
		}
		public static void ShowAchievementsUI() { Console.WriteLine("Achievements: " + string.Join(", ", progress.Keys)); }
		public static void ShowLeaderboardUI() { Console.WriteLine("Leaderboard: " + string.Join(", ", scores)); }
	}

	public class LocalUser {
		public void Authenticate(Action<bool> callback) { callback(Social.activated); }
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class HeaderAttribute : Attribute {
		public HeaderAttribute(string header) { }
	}

	public enum RigidbodyConstraints { FreezePositionY }

	public class Rigidbody : Component {
		public Vector3 velocity;
		public RigidbodyConstraints constraints;
		public bool isKinematic;
		public bool useGravity = true;
		public void AddForce(Vector3 force) { }
	}

	public class Collider : Component {
		public bool isTrigger;
	}

	public class AudioSource : Component {
		public bool isPlaying;
		/// <summary>
		/// isPlaying stays true once set, since no clip plays or ends; in the engine it turns false
		/// when the clip finishes.
		/// </summary>
		public void Play() { isPlaying = true; }
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }

	public class Material : Object {
		public Color color;
		public Texture mainTexture;
		public Vector2 mainTextureOffset;
	}

	public class Renderer : Component {
		public Material material = new Material();
	}
}

namespace UnityEngine.UI {
	public class Text : Component {
		public string text;
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Image : Component {
		public float fillAmount = 1;
	}
}

// src/ only names this namespace; its scene calls go through Application.
namespace UnityEngine.SceneManagement {
	public static class SceneManager { }
}
