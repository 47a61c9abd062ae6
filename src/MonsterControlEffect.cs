/*
 * Receiving SetOnFly switches every object in effects on, and SetOnWalk switches them all off
 * again.
 */
using UnityEngine;

public class MonsterControlEffect : MonoBehaviour {

	public GameObject[] effects;
	
	void SetOnFly()
	{
		for(int i=0;i<effects.Length;++i)
		{
			effects[i].SetActive(true);
		}
	}
	
	void SetOnWalk()
	{
		for(int i=0;i<effects.Length;++i)
		{
			effects[i].SetActive(false);
		}
	}
}
