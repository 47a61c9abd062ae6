/*
 * Removes the ad objects and the ad button, either when the saved flag is set as a scene wakes or
 * when ActiveRemoveAds is reached by message after a purchase.
 */
using UnityEngine;

public class MyRemoveAdsController : MonoBehaviour {

	void Awake() {
		// GetInt returns 0 when the key is absent, so the ads stay until the flag is 1.
		int isRemove = PlayerPrefs.GetInt ("RemoveADS");
		
		if (isRemove == 1) {
						RemoveButton();
						RemoveAllAds ();
				}
	}
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	private void RemoveAllAds(){
		if(GameObject.Find("Admob")){
			GameObject.Find("Admob").SendMessage("DestroyADS");
			Destroy(GameObject.Find("Admob").gameObject);
		}
		if(GameObject.Find("AdmobInterstitial")){
			GameObject.Find("AdmobInterstitial").SendMessage("DestroyADS");
			Destroy(GameObject.Find("AdmobInterstitial").gameObject);
		}
		if(GameObject.Find("ChartBoostInterstitial")){
			Destroy(GameObject.Find("ChartBoostInterstitial").gameObject);
		}
	}
	private void RemoveButton(){
		if(GameObject.Find("ADS Button")){
			Destroy(GameObject.Find("ADS Button").gameObject);
		}
	}
	private void ActiveRemoveAds(){
		// The flag is saved first so that Awake strips the ads again in later scenes.
		PlayerPrefs.SetInt("RemoveADS",1);
		RemoveButton ();
		RemoveAllAds();
	}
}
