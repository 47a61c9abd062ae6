/*
 * Signs in to Google Play when the scene starts, then waits waitTime seconds in a coroutine before
 * loading the nextScene level.
 */
using UnityEngine;
using System.Collections;

public class LoadingScene : MonoBehaviour
{
	public float waitTime;
	public string nextScene;
	
	// Use this for initialization
	void Start ()
	{
		
		MyGooglePlayServiceUtil.LogInGooglePlay();
		StartCoroutine("LoadScene",waitTime);
	}
	
	IEnumerator LoadScene(float time)
	{
		yield return new WaitForSeconds(time);
		
		Application.LoadLevel(nextScene);
	}
}
