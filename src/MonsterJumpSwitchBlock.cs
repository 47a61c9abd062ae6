/*
 * Forwards each bridge it receives to the checkPress object by message.
 */
using UnityEngine;

public class MonsterJumpSwitchBlock : MonoBehaviour {
	
	public GameObject checkPress;
	
	void AddBridge(GameObject bridge){
		checkPress.SendMessage ("AddBridge", bridge);
	}
}
