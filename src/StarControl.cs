/*
 * Keeps the star with 30% chance: draws 3 to 9 out of 0 to 9 destroy it.
 */
using UnityEngine;

public class StarControl : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
		int tempRandom = Random.Range(0,10);
		
		if(tempRandom >= 3)
		{
			Destroy(this.gameObject);
		}
	}
	

}
