/*
 * Shows the saved CollectStars count in this object's Text as "x " followed by the number, for
 * example "x 12".
 */
using UnityEngine;
using UnityEngine.UI;

public class ShowCollectStars : MonoBehaviour {

	// Use this for initialization
	void Start () {
		int tempCollectStars = PlayerPrefs.GetInt("CollectStars");
		
		this.gameObject.GetComponent<Text>().text = "x "+tempCollectStars;
	}
}
