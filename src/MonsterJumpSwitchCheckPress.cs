/*
 * When a Player-tagged collider enters, moves the switch head to a fixed local position and
 * activates every bridge collected through AddBridge.
 */
using UnityEngine;
using System.Collections.Generic;

public class MonsterJumpSwitchCheckPress : MonoBehaviour {
	
	public GameObject SwitchHead;
	public List<GameObject> bridges;
	
	void OnTriggerEnter(Collider col){
		if (col.gameObject.tag == "Player") {
			SwitchHead.transform.localPosition = new Vector3(0,0,1.36f);
			
			if(bridges.Count != 0){
				for (int i=0; i<bridges.Count; i++) {
					bridges[i].SetActive(true);
				}
			}
		}
	}
	
	void AddBridge(GameObject bridge){
		bridges.Add (bridge);
	}
}
