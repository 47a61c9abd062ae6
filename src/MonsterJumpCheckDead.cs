/*
 * On contact with the player, sends it Dead; on contact with the player or a GraveStone, tells the
 * parent to HideModel.
 */
using UnityEngine;

public class MonsterJumpCheckDead : MonoBehaviour {

	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "Player")
		{
			col.gameObject.SendMessage("Dead");
			
			this.gameObject.transform.parent.SendMessage("HideModel");
		}
		
		
		if(col.gameObject.tag == "GraveStone")
		{
			this.gameObject.transform.parent.SendMessage("HideModel");
		}
	}
}
