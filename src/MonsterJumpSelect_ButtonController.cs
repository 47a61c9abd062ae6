/*
 * Button handlers for the monster select screen. Most play a click sound and forward to the select
 * controller by message name; Home fades out and loads the home scene, and BuyGemCharacter plays
 * no sound.
 */
using UnityEngine;
using System.Collections;

public class MonsterJumpSelect_ButtonController : MonoBehaviour {
	
	public GameObject GameController;
	public string HomeSceneName;
	
	public AudioSource Click1Sound;
	public AudioSource Click2Sound;
	
	public void Home(){
		Click1Sound.Play ();
		StartCoroutine ("LoadScene", HomeSceneName);
	}
	
	IEnumerator LoadScene(string sceneName){
		// The value BeginFade returns is waited out before the load, so the scene changes after
		// the fade.
		float waitTime = this.gameObject.GetComponent<Fading>().BeginFade(1);
		yield return new WaitForSeconds(waitTime);
		Application.LoadLevel (sceneName);
	}
	
	public void NextSelection(){
		Click2Sound.Play ();
		GameController.SendMessage ("NextSelect");
	}
	
	public void BackSelection(){
		Click2Sound.Play ();
		GameController.SendMessage ("BackSelect");
	}
	
	public void SelectionButton_Select(){
		Click1Sound.Play ();
		GameController.SendMessage ("SelectThisMonster");
	}
	
	public void BuyGemCharacter(){
		GameController.SendMessage ("BuyThisMonster");
	}
}
