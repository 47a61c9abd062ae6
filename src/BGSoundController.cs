/*
 * Keeps one background music player alive across scene loads. The first instance claims the name
 * BGSoundPlay, survives loads and starts its AudioSource, and later instances destroy themselves.
 * After each load the survivor stays only if the new scene's name contains an entry of
 * dontDestroyInScene, and in that case it removes any object named BGSound.
 */
using UnityEngine;

public class BGSoundController : MonoBehaviour {

    public string staticWord;
    string[] dontDestroyInScene = new string[0];
	void Start ()
    {
        // Find sees only active objects, so the name is the single marker of which instance
        // already plays.
        if (!GameObject.Find("BGSoundPlay"))
        {
            gameObject.name = "BGSoundPlay";
        }
        else
        {
            Destroy(gameObject);
            return;
        }
        DontDestroyOnLoad(gameObject);
        gameObject.GetComponent<AudioSource>().Play();
    }
    void OnLevelWasLoaded()
    {
        if (gameObject.name != "BGSoundPlay")
        {
            return;
        }
        bool tempIsContain = false;
        // dontDestroyInScene is filled only for the MainMenu word; any other value keeps it empty,
        // so no scene keeps the music.
        if (staticWord == "MainMenu")
        {
            dontDestroyInScene = StaticWord.mainMenu;
        }
        for(int i =0;i<dontDestroyInScene.Length;i++)
        {
            // Contains is a substring test, so an entry matches every scene whose name includes
            // it.
            if (Application.loadedLevelName.Contains(dontDestroyInScene[i]))
            {
                tempIsContain = true;
            }
        }
        if(!tempIsContain)
        {
            // Destroy waits until the end of the frame, so the name changes first; otherwise a new
            // instance looking up BGSoundPlay would still find this dying player.
            gameObject.name = "BGSoundDestroy";
            Destroy(gameObject);
        }
        else
        {
            if(GameObject.Find("BGSound"))
            {
                Destroy(GameObject.Find("BGSound").gameObject);
            }
        }
    }
}
