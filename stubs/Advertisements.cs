// Stand-in for the Unity Ads SDK: no ad is fetched; once initialized an ad is ready, and showing
// it prints a line and reports it finished.
using System;

namespace UnityEngine.Advertisements {
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions {
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement {
		internal static bool ready;

		public static bool isSupported { get { return true; } }
		public static void Initialize(string appId, bool testMode) { ready = true; }
		public static bool IsReady() { return ready; }
		public static void Show(string zoneId, ShowOptions options) {
			ShowResult result = ready ? ShowResult.Finished : ShowResult.Failed;
			Console.WriteLine("Advertisement.Show: " + result);
			if (options.resultCallback != null) options.resultCallback(result);
		}
	}
}
