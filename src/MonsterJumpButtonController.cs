/*
 * Handles the game-over and rate-me buttons: each plays the click sound, then reloads this level,
 * loads the home or buy scene, opens a store page, or shows a leaderboard. Scene changes go
 * through ShowAds and a fade before loading.
 */
using UnityEngine;
using System.Collections;

public class MonsterJumpButtonController : MonoBehaviour {

	public AudioSource ClickSound;
	public string HomeSceneName;
	
	public string BuySceneName;
	
	public GameObject GameController;
	
	public void GameOverRetry()
	{
		ShowAds();
		ClickSound.Play();
		// Passing the current level name restarts the same scene.
		StartCoroutine("LoadScene",Application.loadedLevelName);
	}
	
	public void GameOverHome()
	{
		ShowAds();
		
		ClickSound.Play();
		StartCoroutine("LoadScene",HomeSceneName);
	}
	
	public void GameOverBuy()
	{
		ShowAds();
		
		ClickSound.Play();
		StartCoroutine("LoadScene",BuySceneName);
	}
	
	public void GameOverMoreGame()
	{
		ClickSound.Play();
		
		Application.OpenURL("market://search?q=pub:alreVan");
		
	}
	
	public void RateMe_Close()
	{	
		ClickSound.Play();
		
		GameController.SendMessage("CloseRate");
	}
	
	public void GameOver_LeaderBoard()
	{
		ClickSound.Play();
		MyGooglePlayServiceUtil.ShowLeaderboard();
	}
	
	
	/// <summary>
	/// Shows an ad only when the static count is a multiple of 4, including 0. Of those, draws 0 to
	/// 7 of 0 to 9 (80%) use the first interstitial object and the rest the second, each only if
	/// that object exists.
	/// </summary>
	void ShowAds()
	{
		
		if(MonsterJumpGameController.count%4 == 0)
		{
			
			int tempRandom = Random.Range(0,10);
			if(tempRandom < 8)
			{
				if(GameObject.Find("AdmobInterstitial"))
				{
					
					GameObject.Find("AdmobInterstitial").SendMessage("ShowAdsOnFail");
				}
				
				
			}else
			{
				if(GameObject.Find("ChartBoostInterstitial"))
				{
					GameObject.Find("ChartBoostInterstitial").SendMessage("ShowInterstitial");
				
				}
			}
		}
	}
	
	
	public void GameOver_Rate()
	{
		
		ClickSound.Play();
		
		
		Application.OpenURL(StaticWord.androidMarket);
		
		// Stores RateMe as 1 in PlayerPrefs.
		PlayerPrefs.SetInt("RateMe",1);
	}
	
	public void RateMe_Rate()
	{
		ClickSound.Play();
		
		Application.OpenURL(StaticWord.androidMarket);
		
		PlayerPrefs.SetInt("RateMe",1);
		
		GameController.SendMessage("CloseRate");
	}
	
	
	
	IEnumerator LoadScene(string sceneName)
	{
		
		
		// BeginFade(1) starts the fade and returns 0.8, so the load waits 0.8 seconds for the
		// screen to cover.
		float waitTime = this.gameObject.GetComponent<Fading>().BeginFade(1);
		
		
		yield return new WaitForSeconds(waitTime);
		
		
			Application.LoadLevel(sceneName);
		
	}
}
