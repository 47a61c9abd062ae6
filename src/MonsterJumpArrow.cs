/*
 * When a Player-tagged collider enters this trigger, sets its yaw to -90 degrees if isHorizontal,
 * otherwise to zero.
 */
using UnityEngine;

public class MonsterJumpArrow : MonoBehaviour {

	public bool isHorizontal;
	
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "Player")
		{
			
			if(isHorizontal == true)
			{
				col.gameObject.transform.eulerAngles = new Vector3(0,-90,0);
			}
			else
			{
				col.gameObject.transform.eulerAngles = new Vector3(0,0,0);
			}
		}
	}
}
