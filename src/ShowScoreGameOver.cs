/*
 * Shows the static MonsterJumpGameController.WalkPoint in this object's Text when the object
 * starts.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShowScoreGameOver : MonoBehaviour {

	// Use this for initialization
	void Start () {

		 this.gameObject.GetComponent<Text>().text = ""+MonsterJumpGameController.WalkPoint;
	}
}
