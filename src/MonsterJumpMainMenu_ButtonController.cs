/*
 * Main-menu buttons: each plays a click sound, then starts play, opens the buy scene, or shows
 * Google Play achievements or leaderboards. Scene changes wait out the Fading fade first.
 */
using UnityEngine;
using System.Collections;

public class MonsterJumpMainMenu_ButtonController : MonoBehaviour {

	public AudioSource Click1Sound;
	public AudioSource Click2Sound;
	
	public string TapToPlaySceneName;
	public string BuySceneName;
	
	
	/// <summary>
	/// Set on the first tap and never cleared here, so further taps during the fade start no second
	/// load.
	/// </summary>
	bool isTapToPlay;
	
	public void TapToPlay()
	{
		
		if(!isTapToPlay)
		{
			isTapToPlay = true;
			
			Click2Sound.Play();
			
			StartCoroutine("LoadScene",TapToPlaySceneName);
			
		}
	}
	
	public void MainMenu_ShowAchievements()
	{
		Click1Sound.Play();
		MyGooglePlayServiceUtil.ShowAchievements();
	}
	
	
	public void MainMenu_ShowLeaderBoard()
	{
		Click1Sound.Play();
		MyGooglePlayServiceUtil.ShowLeaderboard();
	}
	
	public void BuyScene()
	{
		Click1Sound.Play();
		StartCoroutine("LoadScene",BuySceneName);
	}
	
	
	IEnumerator LoadScene(string sceneName)
	{
		
		// BeginFade(1) returns 0.8 seconds, the wait before the level loads.
		float waitTime = this.gameObject.GetComponent<Fading>().BeginFade(1);
		
		
		yield return new WaitForSeconds(waitTime);
		
		Application.LoadLevel(sceneName);
	}
}
