/*
 * Buttons for the monster select screen. Next, Back and Buy forward by name to the object called
 * GameController, whose matching methods are in GameControllerSelectMonster. Home leaves the
 * screen only for a usable monster and reads the shared static nowIndex.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class ButtonControllerSelectMonster : MonoBehaviour {
    public AudioSource clickSound;
    public AudioSource clickFailSound;
    public string homeSceneName;

    public void NextButton()
    {
        clickSound.Play();
        GameObject.Find("GameController").SendMessage("NextSelect");
    }
    public void BackButton()
    {
        clickSound.Play();
        GameObject.Find("GameController").SendMessage("BackSelect");
    }
    public void HomeButton()
    {
        // Index 0 needs no unlock, while any other index needs its Unlock key set to 1 before
        // NowMonster is saved. CheckUnlock applies the same rule.
        if(GameControllerSelectMonster.nowIndex == 0)
        {
            clickSound.Play();
            PlayerPrefs.SetInt("NowMonster", 0);
            StartCoroutine("LoadScene", homeSceneName);
        }
        else if (PlayerPrefs.GetInt("Unlock"+ GameControllerSelectMonster.nowIndex) == 1)
        {
            clickSound.Play();
            PlayerPrefs.SetInt("NowMonster", GameControllerSelectMonster.nowIndex);
            StartCoroutine("LoadScene", homeSceneName);
        }
        else
        {
            clickFailSound.Play();
        }
        
    }
    IEnumerator LoadScene(string sceneName)
    {
        // The fade length that BeginFade returns sets the delay before the scene loads.
        float waitTime = gameObject.GetComponent<Fading>().BeginFade(1);
        yield return new WaitForSeconds ( waitTime );
        Application.LoadLevel(sceneName);
    }
    public void BuyMonster()
    {
        clickSound.Play();
        GameObject.Find("GameController").SendMessage("BuyMonster");
    }
}
