using UnityEngine;

public class MonsterRotateBody : MonoBehaviour {

	bool isActive;
	
	// Update is called once per frame
	void Update () {
	
		if(isActive)
		{
			// Spins 300 degrees per second around the vertical axis while flying.
			transform.Rotate(Vector3.up * Time.deltaTime * 300.0f);
		}
	}
	
	void SetOnFly()
	{
		isActive = true;
	}
	
	void SetOnWalk()
	{
		isActive = false;
	}
}
