// Stand-in for the Google Play Games plug-in: activating it makes the engine's Social sign-in
// succeed.
namespace GooglePlayGames {
	public class PlayGamesPlatform {
		public static void Activate() { UnityEngine.Social.activated = true; }
	}
}
