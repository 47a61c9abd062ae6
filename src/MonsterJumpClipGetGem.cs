/*
 * Offers a rewarded ad through a clip button. ShowClipButton, sent by the game controller at game
 * over, shows the button only when an ad is ready. ShowUnityADS plays the ad, and only a finished
 * view tells the controller to grant gems.
 */
using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// ClipGetGem ใน GameScene
/// </summary>
public class MonsterJumpClipGetGem : MonoBehaviour {
	public GameObject GameController;
	public GameObject ClipButton;
	public AudioSource ClickSound;

	void Start () {
		if (Advertisement.isSupported)
			Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID", false); 
		else
		   Debug.Log("Platform not supported"); 
	}	
	
	#region UnityADS APIs
	
	public void ShowUnityADS(){
		ClickSound.Play ();
		var option = new ShowOptions ();
		option.resultCallback = res => {
			var isSucceed = true;
			switch (res) {
			case ShowResult.Finished:
				isSucceed = true;
				GameController.SendMessage ("GetGemsFromClip");
				// Clearing the shared flag keeps the clip from being offered again until the
				// controller's round count next reaches a multiple of 6.
				MonsterJumpGameController.isCanShowClipGem = false;
				break;
			case ShowResult.Skipped:
				isSucceed = false;
				break;
			case ShowResult.Failed:
				isSucceed = false;
				break;
			default:
				break;
			}
		};
		Advertisement.Show (null, option);//null = defalut zone
		ClipButton.SetActive (false);
	}
	
	#endregion
	
	void ShowClipButton(){
		if (Advertisement.IsReady ()) {
			ClipButton.SetActive(true);
			ClipButton.GetComponent<EMOpenCloseMotion>().Close();
			ClipButton.GetComponent<EMOpenCloseMotion>().Open();
		} else {
			ClipButton.SetActive(false);
		}
	}
}
