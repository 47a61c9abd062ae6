/*
 * Shared static data: menu labels, a gem price table, the store link and ad unit IDs, with empty
 * iOS values.
 */
using UnityEngine;

public class StaticWord : MonoBehaviour {

		public static string[] mainMenu = {
				"Dragon Play",
				"SelectDragon",
				"MonsterJump"
		};

		/// <summary>
		/// Twelve entries for indexes 0 to 11, and entry 0 is 0.
		/// </summary>
		public static int[] buyGem = {

			0,
			200,
			200,
			200,
			200,
			400,
			400,
			400,
			600,
			600,
			600,
			800

		};
	
		public static string androidMarket = "market://details?id=com.alreVan.AmazingRunnerInFantasyLand";
		public static string iosMarket = "";
	
	// ADMOB ID
	
		public static string androidBanner = "YOUR_ADMOB_BANNER_UNIT_ID";
		public static string iosBanner = "";
		
		public static string androidInterstitial = "YOUR_ADMOB_INTERSTITIAL_UNIT_ID";
		public static string iosInterstitial = "";
	
}
