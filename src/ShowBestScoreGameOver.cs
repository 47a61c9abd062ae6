/*
 * Writes the saved BestScore into this object's Text when it starts, showing 0 if none is saved.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShowBestScoreGameOver : MonoBehaviour {

	// Use this for initialization
	void Start () {
		int tempScore = PlayerPrefs.GetInt("BestScore");
		
		this.gameObject.GetComponent<Text>().text = "" + tempScore;
	}
}
