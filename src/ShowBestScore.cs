/*
 * Shows the saved best score in this object's Text component once, when it starts.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShowBestScore : MonoBehaviour {

    // Use this for initialization
    void Start() {
        // Reads 0 if no best score has been saved yet.
        int bestscore = PlayerPrefs.GetInt("BestScore");
        gameObject.GetComponent<Text>().text = "BEST SCORE : " + bestscore;
    }
}
