/*
 * Runs the monster select screen. nowIndex is a static shared with the buttons and wraps through
 * monsterNames; each change updates the name text and sends Player either the index or -1 for a
 * locked monster. Unlocks are stored as Unlock<index> and bought with CollectStars.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameControllerSelectMonster : MonoBehaviour
{
    public Text monsterName;
    public Text showCollecStars;
    public string[] monsterNames;
    public GameObject lockUI;
    public GameObject buyMonster;
    public static int nowIndex=0;
	
	void Start ()
    {
        SetInitial();
	}
	
	void Update ()
    {

    }
    void SetInitial()
    {
        // Expects the saved NowMonster to be a valid index into monsterNames.
        nowIndex = PlayerPrefs.GetInt("NowMonster");
        int tempCollectStars = PlayerPrefs.GetInt("CollectStars");
        showCollecStars.text = "x " + tempCollectStars;
        monsterName.text = monsterNames[nowIndex];
        SendCreateMonster();
    }
    void NextSelect()
    {
        nowIndex++;
        // Wraps around: with 4 names, Next from 3 gives 0, and Back from 0 below gives 3.
        if (nowIndex > monsterNames.Length - 1)
        {
            nowIndex = 0;
        }
        monsterName.text = monsterNames[nowIndex];
        SendCreateMonster();
    }
    void BackSelect()
    {
        nowIndex--;
        if (nowIndex < 0)
        {
            nowIndex = monsterNames.Length - 1;
        }
        monsterName.text = monsterNames[nowIndex];
        SendCreateMonster();
    }
    void SendCreateMonster()
    {
        if (CheckUnlock())
        {
            lockUI.SetActive(false);
            buyMonster.SetActive(false);
            GameObject.Find("Player").SendMessage("CreateMonster", nowIndex);
        }
        else
        {
            lockUI.SetActive(true);
            buyMonster.SetActive(true);
            // PlayerSelectMonster treats -1 as remove the current preview without creating a new
            // one.
            GameObject.Find("Player").SendMessage("CreateMonster", -1);
        }
    }
    void BuyMonster()
    {
        int tempCollectStars = PlayerPrefs.GetInt("CollectStars");
        // Costs 200 stars: 250 stars unlocks the monster and leaves 50; below 200 nothing changes
        // and no sound plays.
        if (tempCollectStars >= 200)
        {
            PlayerPrefs.SetInt("Unlock" + nowIndex, 1);
            tempCollectStars -= 200;
            showCollecStars.text = "x " + tempCollectStars;
            PlayerPrefs.SetInt("CollectStars", tempCollectStars);
            SendCreateMonster();
        }
    }
    bool CheckUnlock()
    {
        bool isCheckUnlock = false;
        // PlayerPrefs.GetInt returns 0 for a missing key, so monsters never bought stay locked.
        if(nowIndex == 0)
        {
            isCheckUnlock = true;
        }
        else if(PlayerPrefs.GetInt("Unlock" + nowIndex)==1)
        {
            isCheckUnlock = true;
        }
        return isCheckUnlock;
    }

}
