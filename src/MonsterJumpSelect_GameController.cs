/*
 * Drives the character shop. The static nowIndexMonster browses 0 to MaxMonster-1. SetUI shows
 * either a locked view with price, gem cost and a grayscale camera, or an owned view with a tick
 * when the index equals the saved NowMonster. Ownership is stored in PlayerPrefs keys
 * Monster<index> and the gem balance in TotalGem, and each browse step also passes the index as a
 * theme to the monster and the obstacles.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

public class MonsterJumpSelect_GameController : MonoBehaviour
{    
    public Text ShowGemText;
    public GameObject SelectionButton;
    public GameObject BuyMoneyCharacter;
    public GameObject BuyGemCharacter;
    public GameObject NowSelected;
    public GameObject MyCamera;
    public Text PriceText;
    public Text GemText;
    public GameObject BuySuccessEffect;
    public GameObject[] ObstaclesBlock;
    public GameObject Monster;
    public float[] prices;
    /// <summary>
    /// Gem cost per index, taken from StaticWord.buyGem in Start. Like prices, it must cover every
    /// index below MaxMonster.
    /// </summary>
    int[] gems;
    public AudioSource BuySuccessSound;
    public AudioSource BuyFailSound;

    public int MaxMonster;
    public static int nowIndexMonster;
    public GameObject QuitGameUI;
    bool isQuitGame = false;
    void Start()
    {
        MyGooglePlayServiceUtil.CheckAchievementUnlockCharacter();
        gems = StaticWord.buyGem;
        nowIndexMonster = PlayerPrefs.GetInt("NowMonster");
        SetUI();
    }
    void Update()
    {
        CheckQuitGame();
    }
    void CheckQuitGame()
    {
        // The quit test comes before the arming test so that one Escape press cannot both show the
        // prompt and quit. The first press shows QuitGameUI and a second press quits.
        if (Input.GetKeyDown(KeyCode.Escape) && isQuitGame)
        {
            Application.Quit();
        }

        if (Input.GetKeyDown(KeyCode.Escape) && !isQuitGame)
        {
            isQuitGame = true;
            QuitGameUI.SetActive(true);
            QuitGameUI.SendMessage("RunAnimationStart");
        }
    }
    public void CancelQuitGame()
    {
        isQuitGame = false;
        QuitGameUI.SetActive(false);
    }
    void SetUI()
    {
        ShowGemText.text = "x " + PlayerPrefs.GetInt("TotalGem");
        int tempCheckMonster = PlayerPrefs.GetInt("Monster" + nowIndexMonster);

        // Index 0 counts as owned even without its Monster key.
        if (nowIndexMonster != 0 && tempCheckMonster == 0)
        {
            SelectionButton.SendMessage("SetLocked");
            BuyMoneyCharacter.SetActive(true);
            BuyGemCharacter.SetActive(true);
            PriceText.text = prices[nowIndexMonster] + "$";
            GemText.text = gems[nowIndexMonster] + " GEMS";
            MyCamera.GetComponent<Grayscale>().enabled=true;
            NowSelected.SetActive(false);
        }
        else
        {
            SelectionButton.SendMessage("SetSelect");
            BuyMoneyCharacter.SetActive(false);
            BuyGemCharacter.SetActive(false);
            MyCamera.GetComponent<Grayscale>().enabled = false;
            
            // Browsing does not change NowMonster, so the tick shows only on the monster last
            // selected or bought.
            int tempNowMonster = PlayerPrefs.GetInt("NowMonster");
            if (nowIndexMonster == tempNowMonster)
            {
                NowSelected.SetActive(true);
            }
            else
            {
                NowSelected.SetActive(false);
            }
        }
    }
    void SelectThisMonster()
    {
        PlayerPrefs.SetInt("NowMonster", nowIndexMonster);
        NowSelected.SetActive(true);
    }
    void BuyThisMonster()
    {
        int tempTotalGem = PlayerPrefs.GetInt("TotalGem");
        // Example: with a cost of 300 and 500 gems, 200 gems remain and the monster is marked
        // owned and selected. With 250 gems only the fail sound plays.
        if (tempTotalGem >= gems[nowIndexMonster])
        {
            tempTotalGem -= gems[nowIndexMonster];
            PlayerPrefs.SetInt("TotalGem", tempTotalGem);
            PlayerPrefs.SetInt("Monster" + nowIndexMonster, 1);
            PlayerPrefs.SetInt("NowMonster", nowIndexMonster);
            BuySuccessSound.Play();
            SetUI();
            MyGooglePlayServiceUtil.CheckAchievementUnlockCharacter();
        }
        else
        {
            BuyFailSound.Play();
        }
    }
    void BuyIABSuccess()
    {
        // Unlocks and selects the monster like BuyThisMonster but takes no gems.
        PlayerPrefs.SetInt("Monster" + nowIndexMonster, 1);
        PlayerPrefs.SetInt("NowMonster", nowIndexMonster);
        BuySuccessSound.Play();
        SetUI();
        MyGooglePlayServiceUtil.CheckAchievementUnlockCharacter();
    }
    void NextSelect()
    {
        nowIndexMonster++;
        if (nowIndexMonster > MaxMonster - 1)
        {
            nowIndexMonster = 0;
        }
        SetUI();
        SetAllModel(nowIndexMonster);
    }
    void BackSelect()
    {
        nowIndexMonster--;
        if (nowIndexMonster < 0)
        {
            nowIndexMonster = MaxMonster - 1;
        }
        SetUI();
        SetAllModel(nowIndexMonster);
    }
    /// <summary>
    /// The same index is sent as the monster model and as each obstacle's theme.
    /// </summary>
    void SetAllModel(int theme)
    {
        Monster.SendMessage("SetModel", theme);
        for (int i = 0; i < ObstaclesBlock.Length; i++)
        {
            ObstaclesBlock[i].SendMessage("SetModelObstacle", theme);
        }
    }
}
