/*
 * Relays SetOnFly and SetOnWalk to every object in wings, so all wings switch state together.
 */
using UnityEngine;

public class NomalDragonControlWing : MonoBehaviour {

	
	public GameObject[] wings;
	
	void SetOnFly()
	{
		
		for(int i=0;i<wings.Length;++i)
		{
			wings[i].SendMessage("SetOnFly");
		}
	}
	
	void SetOnWalk()
	{
		
		for(int i=0;i<wings.Length;++i)
		{
			wings[i].SendMessage("SetOnWalk");
		}
	
	}
}
