/*
 * Signs in to Google Play once per run and handles Escape on the main menu: the first press opens
 * the quit dialog and the next press quits.
 */
using UnityEngine;

public class MonsterJumpMainMenu_GameController : MonoBehaviour {

	public GameObject QuitGameUI;
	
	bool isQuitGame;
	
	/// <summary>
	/// Static, so it survives scene reloads and the sign-in happens only the first time this menu
	/// starts.
	/// </summary>
	public static bool isNotFirst;
	// Use this for initialization
	void Start ()
	{
		
		if(!isNotFirst)
		{
			MyGooglePlayServiceUtil.LogInGooglePlay();
			isNotFirst = true;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
		CheckQuitGame();
	}
	
	void CheckQuitGame()
	{
		// The quit check comes before the flag is set below. Otherwise the first Escape would set
		// the flag and quit in the same frame.
		if(Input.GetKeyDown(KeyCode.Escape)&&isQuitGame)
		{
			Application.Quit();
		}
		
		if(Input.GetKeyDown(KeyCode.Escape)&&!isQuitGame)
		{	
			isQuitGame = true;
			QuitGameUI.SetActive(true);
			QuitGameUI.SendMessage("RunAnimationStart");
		}
	}
	
	
	
	/// <summary>
	/// Clears the flag and hides the dialog, so the next Escape shows it again.
	/// </summary>
	public void CancelQuitGame()
	{
		isQuitGame = false;
		
		
		QuitGameUI.SetActive(false);
	}
}
