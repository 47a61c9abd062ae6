/*
 * Runs one round of the jump game. FixedUpdate waits for a first touch or arrow key, then drains a
 * 0 to 100 life bar each physics step, and each TapToMove jump adds score and life. SetGameOver
 * saves the best score and gems, then shows either the rate prompt or the game-over panel with an
 * optional gem clip. Other objects reach its private handlers by SendMessage name, and the statics
 * count, WalkPoint and isCanShowClipGem keep their values across scene reloads.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class MonsterJumpGameController : MonoBehaviour {
	public GameObject TapToPlay;
	public GameObject PlayingGame;
	public GameObject GameOver;
	public GameObject RateMe;
	public GameObject ClipGetGem;
	public GameObject Notification;
	public GameObject QuitGameUI;
	
	public GameObject HeartImage;
	public Text ShowWalkPoint;
	public Text ShowNowScore;
	public Text ShowBestScore;
	public Text ShowGetNewBestScore;
	public Text ShowGem;
	
	public GameObject BlockController;
	public GameObject player;
	
	public AudioSource DeadSound;
	public AudioSource GetBestScoreSound;
	
	bool isActivePlayer;
	bool isGameOver;
	
	float LifePoint;
	/// <summary>
	/// Drain per physics step; at the starting 0.3, a full bar with no jumps reaches zero after
	/// about 334 steps.
	/// </summary>
	float StepLife;
	public static float WalkPoint;
	int BestWalkPoint;
	
	bool isGetNewBestWalk;
	bool isQuitGame;
	
	/// <summary>
	/// Rounds started this session, raised in Start; SetShowClipGem reads it to offer the clip
	/// again every sixth round.
	/// </summary>
	public static int count;
	int totalGem;
	int getGem;
	
	public static bool isCanShowClipGem = true;
	
	#region UnityMethods
	
	void Start () {
		int playTimes = PlayerPrefs.GetInt ("TotalPlay");
		playTimes++;
		PlayerPrefs.SetInt ("TotalPlay",playTimes);
		
		count++;
		
		BestWalkPoint = PlayerPrefs.GetInt("BestScore");
	 	SetInitial();
	}
	
	// Key-down holds for one frame, so Escape is read once a frame here and not per physics step.
	void Update () {
		CheckQuitGame();
	}
	
	void FixedUpdate () {
		CheckTapToStart();
		
		if(isActivePlayer){
			LifePoint = LifePoint - StepLife;
			
			// Dead sends SetGameOver, as a death on an obstacle does; the isGameOver it sets keeps
			// this from firing again while life stays at or below zero.
			if(LifePoint <= 0 && isGameOver != true){
				player.SendMessage("Dead");
			}
			
			HeartImage.GetComponent<Image>().fillAmount = LifePoint/100;
		}
	}

	/// <summary>
	/// The first Escape opens the quit dialog, and a second Escape while it is open quits. The quit
	/// test comes first, so the press that opens the dialog cannot also quit in the same call.
	/// </summary>
	void CheckQuitGame(){
		if (Input.GetKeyDown (KeyCode.Escape) && isQuitGame == true) {
			Application.Quit();
		}
		
		if (Input.GetKeyDown (KeyCode.Escape) && isQuitGame != true) {
			isQuitGame = true;
			
			QuitGameUI.SetActive(true);
			QuitGameUI.SendMessage("RunAnimationStart");
		}
	}
	
	public void CancelQuitGame(){
		isQuitGame = false;
		QuitGameUI.SetActive(false);
	}
	
	void CheckGetNewBestWalk(){
		// A saved best of zero means there is no prior record, so a first game shows no banner;
		// the flag limits the banner to once a round.
		if(BestWalkPoint != 0 && isGetNewBestWalk == false && WalkPoint > BestWalkPoint){
			GetBestScoreSound.Play();
			isGetNewBestWalk = true;
			ShowGetNewBestScore.gameObject.SetActive(true);
			ShowGetNewBestScore.gameObject.GetComponent<EMOpenCloseMotion>().Open();
		}
	}
	
	#endregion
	
	
	#region SendMessageMethods
	
	void SetInitial(){
		LifePoint = 100;
		WalkPoint = 0;
		StepLife = 0.3f;
		
		PlayingGame.SetActive(true);
		GameOver.SetActive(false);
		RateMe.SetActive(false);
	}
	
	void SetGameOver(){
		//SetScore
		SetAllData();
		
		//Sound
		DeadSound.Play();

		//Game State
		isGameOver = true;
		
		PlayingGame.SetActive(false);
		
		// Until the store page was opened, the rate prompt comes first and CloseRate shows the rest.
		if(PlayerPrefs.GetInt("RateMe") != 1){
			RateMe.SetActive(true);
			RateMe.SendMessage("RunAnimationStart");
			return;
		}
		
		SetShowClipGem();
		
		//Instantiate GameOver UI
		GameOver.SetActive(true);
		GameOver.SendMessage("RunAnimationStart");
		
	}
	
	void SetShowClipGem(){
		
		// Example: the clip is watched in round 3, which clears the flag; it is offered again in
		// round 6, when count % 6 is 0.
		if(count % 6  == 0 && isCanShowClipGem == false){
			isCanShowClipGem = true;
		}
		
		if (isCanShowClipGem == true) {
			ClipGetGem.SendMessage("ShowClipButton");	
		}
	}
	
	void CloseRate(){
		RateMe.SetActive(false);
		
		SetShowClipGem();
		GameOver.SetActive(true);
		GameOver.SendMessage("RunAnimationStart");
	}
	
	/// <summary>
	/// A watched clip adds a flat 20 to the saved total, on top of any round gems SetAllData
	/// already saved.
	/// </summary>
	void GetGemsFromClip(){
		totalGem = PlayerPrefs.GetInt ("TotalGem");
		PlayerPrefs.SetInt ("TotalGem", totalGem + 20);
		
		ShowGem.text = "x " + PlayerPrefs.GetInt("TotalGem") + "  [" + 20 +"]";
		Notification.SetActive (true);
	}
	
	void SetAllData(){
		//Score
		int BestScore = PlayerPrefs.GetInt ("BestScore");
		
		if (WalkPoint > BestScore) {
			
			PlayerPrefs.SetInt ("BestScore", (int)WalkPoint);
			// Set directly: the game-over panel is still hidden here, and a message would reach nothing.
			ShowBestScore.GetComponent<BestScoreTextWink>().isActive = true;
			ShowBestScore.text = "NEW BEST SCORE : " + PlayerPrefs.GetInt ("BestScore");
		} else {
			ShowBestScore.text = "BEST SCORE : " + PlayerPrefs.GetInt ("BestScore");
		}
		
		ShowNowScore.text = "" + WalkPoint;
		
		//Gem
		totalGem = PlayerPrefs.GetInt ("TotalGem");
		// getGem is this round's pickups, summed by PlayerGetGem.
		PlayerPrefs.SetInt ("TotalGem", totalGem + getGem);
		
		if(getGem != 0){
			ShowGem.text = "x " + PlayerPrefs.GetInt ("TotalGem") + "  [" + getGem +"]";
		}else{
			ShowGem.text = "x " + PlayerPrefs.GetInt("TotalGem");
		}
		
		//Check Google PlayService
		MyGooglePlayServiceUtil.CheckAllAchievementAndLeaderBoard();
	}
	
	void PlayerGetGem(int numGem){
		getGem += numGem;
	}
	
	/// <summary>
	/// Each jump adds 1 score and 5 life, capped at 100. Every 100th jump raises the drain by 0.025
	/// up to 0.4: 0.325 at 100, 0.35 at 200, 0.375 at 300, then 0.4 from 400 on.
	/// </summary>
	void TapToMove(){
		//Change Value
		WalkPoint++;
		MyGooglePlayServiceUtil.CheckAchievementOnPlay((int)WalkPoint);
		//Write UI
		ShowWalkPoint.text = "" + WalkPoint;
		
		//Change Life
		LifePoint = LifePoint + 5;
				
		if(WalkPoint % 100 == 0){
			StepLife = StepLife + 0.025f;
			
			if(StepLife > 0.4f){
				StepLife = 0.4f;
			}
		}
		
		if(LifePoint > 100){
			LifePoint = 100;
		}
		
		CheckGetNewBestWalk();
	}
	
	#endregion
	
	#region SelfMethods
	
	void CheckTapToStart(){
		//then active player
		if(Input.touchCount > 0 || Input.GetKeyDown(KeyCode.RightArrow) || Input.GetKeyDown(KeyCode.LeftArrow)){
			if(isActivePlayer != true){
				isActivePlayer = true;
				TapToPlay.SetActive(false);
				player.SendMessage("ActivePlayer");
			}
		}
	}
	#endregion
}
