/*
 * Sends Dead to any Player-tagged collider entering this trigger.
 */
using UnityEngine;

public class MonsterJumpSwitchCheckDead : MonoBehaviour {
	
	void OnTriggerEnter(Collider col){
		if (col.gameObject.tag == "Player") {
			col.gameObject.SendMessage("Dead");
		}
	}
}
