/*
 * Disables the head's WaveRotateControl while flying and re-enables it when walking.
 */
using UnityEngine;

public class StopHeadMove : MonoBehaviour {
	
	public GameObject head;
	
	void SetOnFly()
	{
		head.GetComponent<WaveRotateControl>().enabled=false;
	}
	
	void SetOnWalk()
	{	
		head.GetComponent<WaveRotateControl>().enabled=true;
	}
}
