/*
 * Scene navigation buttons: each plays the click sound, waits 0.7 seconds so the sound can be
 * heard, then loads the next or home scene. RateMe opens a store page instead.
 */
using UnityEngine;
using System.Collections;

public class ButtonController : MonoBehaviour
{
    public string nextScene;
    public string homeScene;
    public AudioSource clickSound;
	void Start ()
    {
	}
	void Update ()
    {
	}
    public void NextScene()
    {
        StartCoroutine(LoadScene(nextScene));
    }
    public void NextHome()
    {
        StartCoroutine(LoadScene(homeScene));
    }
    public void RateMe()
    {
        Application.OpenURL("market://details?id=com.example.springninja");
    }
    IEnumerator LoadScene(string sceneName)
    {
        clickSound.Play();
        yield return new WaitForSeconds (0.7f);
        Application.LoadLevel(sceneName);
    }
}
