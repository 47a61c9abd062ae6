/*
 * Eases a wing between its walking pose and a flying pose. Each frame it slerps the rotation
 * toward targetAngle or the start rotation and lerps the scale toward scaleOnFly or the start
 * scale, depending on the last message received.
 */
using UnityEngine;

public class NormalWing : MonoBehaviour {
	
	public float speed;
	Quaternion startAngle ;
	
	public Vector3 targetAngle;
	
	public float scaleSpeed;
	Vector3 scaleOnWalk;
	public Vector3 scaleOnFly;
	
	bool isOnFly;
	void Start()
	{
		// The pose at start is the walking pose that OnWalk returns to.
		scaleOnWalk = transform.localScale;
		startAngle = transform.rotation;
		
	}
	
	// Update is called once per frame
	void Update () {
		if(isOnFly)
		{
			OnFly();
		}
		else
		{
			OnWalk();
		}
	}
	
	void SetOnFly()
	{
		isOnFly = true;
	}
	
	void SetOnWalk()
	{
		isOnFly = false;
	}
	
	
	void OnFly()
	{
		
		Quaternion targetAngleOnFly = Quaternion.Euler(targetAngle);
		if(Quaternion.Angle(transform.rotation,targetAngleOnFly) > 0)
		{
			// Slerp with a factor of deltaTime times speed covers a fixed share of the remaining
			// angle each frame. For example, speed 5 at 60 fps moves about 8% of the gap per
			// frame, so the wing eases in and slows as it nears the target.
			transform.rotation = Quaternion.Slerp(transform.rotation, targetAngleOnFly,Time.deltaTime * speed);
		}
		
		// Scaling stops once within 0.1 of the target, so the final scale can differ slightly from
		// scaleOnFly.
		if(Vector3.Distance(transform.localScale,scaleOnFly) > 0.1f)
		{
			
			transform.localScale = Vector3.Lerp(transform.localScale ,scaleOnFly,scaleSpeed * Time.deltaTime);
		}
		
	}
	
	void OnWalk()
	{
		
		if(Quaternion.Angle(transform.rotation,startAngle) > 0)
		{
			transform.rotation = Quaternion.Slerp(transform.rotation, startAngle,Time.deltaTime * speed);
		}
		
		
		if(Vector3.Distance(transform.localScale,scaleOnWalk) > 0.1f)
		{
			
			transform.localScale = Vector3.Lerp(transform.localScale ,scaleOnWalk,scaleSpeed * Time.deltaTime);
		}
		
	}
}
