// Stand-ins for outside components the scenes carry: the Grayscale image effect, the
// EMOpenCloseMotion UI motion, the UI panel animation that receives RunAnimationStart, and the
// AdMob and Chartboost ad objects. They hold their state or print the call; nothing is drawn.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects {
	public class Grayscale : MonoBehaviour { }
}

public class EMOpenCloseMotion : MonoBehaviour {
	public bool isOpen;
	public void Open() { isOpen = true; }
	public void Close() { isOpen = false; }
}

public class PanelAnimation : MonoBehaviour {
	void RunAnimationStart() { Debug.Log(gameObject.name + " RunAnimationStart"); }
}

public class AdmobBanner : MonoBehaviour {
	void DestroyADS() { Debug.Log("Admob banner DestroyADS"); }
}

public class AdmobInterstitial : MonoBehaviour {
	void ShowAdsOnFail() { Debug.Log("Admob interstitial ShowAdsOnFail"); }
	void DestroyADS() { Debug.Log("Admob interstitial DestroyADS"); }
}

public class ChartboostInterstitial : MonoBehaviour {
	void ShowInterstitial() { Debug.Log("Chartboost ShowInterstitial"); }
}
