/*
 * Animates a menu monster hopping back and forth along Tiles. It waits delayTime, then kicks its
 * Rigidbody up and glides toward the next tile. On landing it snaps into place and resets the
 * timer.
 */
using UnityEngine;
using System.Collections.Generic;

public class MonsterJumpMainMenu_MonsterMove : MonoBehaviour {

	
	public List<GameObject> Tiles;
	
	public float delayTime;
	
	float time;
	bool isNear;
	int countDirection;
	/// <summary>
	/// Index of the tile the next hop goes to; starts at 1, so the monster is expected to begin on
	/// Tiles[0].
	/// </summary>
	int nowIndex;
	Vector3 targetPosition;
	
	// Use this for initialization
	void Start ()
	{	
		
		time = delayTime;
		nowIndex = 1;
		countDirection = 1;
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		
		JumpMove();
	}
	
	void JumpMove()
	{
		if(!isNear)
		{
			// Inside FixedUpdate, Time.deltaTime gives the fixed step, so this counts down in
			// physics time.
			time -= Time.deltaTime;
			
			if(time < 0)
			{
				isNear = true;
				
				// The target keeps the monster's current height, so only the glide below moves it
				// across. The Rigidbody force supplies the jump arc.
				targetPosition = new Vector3(Tiles[nowIndex].transform.position.x,this.transform.position.y,Tiles[nowIndex].transform.position.z);
				this.gameObject.GetComponent<Rigidbody>().AddForce(Vector3.up * 200.0f);
				
				// Ping-pongs over the list. With 4 tiles the hops go to 1, 2, 3, 2, 1, 0, 1 and
				// onward. At 4 it turns back to index 2, and at -1 it goes forward to index 1.
				nowIndex += countDirection;
				
				if(nowIndex < 0)
				{
					countDirection = 1;
					nowIndex = 1;
				}
				else if(nowIndex >= Tiles.Count)
				{
					countDirection = -1;
					nowIndex = Tiles.Count - 2;
				}
					
	
			}
		}
		
		if(isNear)
		{
			
			if(Vector3.Distance(transform.position,targetPosition) > 0.1f)
			{
				
				// Moves at 8 units per second until within 0.1 of the target.
				transform.position = Vector3.MoveTowards(transform.position, targetPosition, 8.0f * Time.deltaTime );
			}
			else
			{
				// Clears leftover jump velocity before snapping, so the monster lands exactly and
				// does not drift.
				this.gameObject.GetComponent<Rigidbody>().velocity = Vector3.zero;
				
				transform.position = targetPosition;
				
				time = delayTime;
				isNear = false;
				
				// These checks test the index of the next hop after landing. On this scene they
				// set a one-second pause and turn the monster around at the turning points.
				if(Application.loadedLevelName == "MonsterJump_SelectCharacter")
				{
					if(nowIndex == 1 && countDirection == 1)
					{
						time = 1.0f;
						this.gameObject.transform.eulerAngles = Vector3.zero;
					}
					else if(nowIndex == 2 && countDirection == -1)
					{
						time = 1.0f;
						this.gameObject.transform.eulerAngles = new Vector3(0,-180,0);
					}
					
				}
				
				
				// On the main menu, the turning points get a 0.9-second pause and a new facing for
				// each leg of the path.
				if(Application.loadedLevelName == "MonsterJump_MainMenu")
				{
					if(nowIndex == 1 && countDirection == 1)
					{
						time = 0.9f;
						this.gameObject.transform.eulerAngles = Vector3.zero;
					}
					else if(nowIndex == 3 && countDirection == -1)
					{
						time = 0.9f;
						this.gameObject.transform.eulerAngles = new Vector3(0,-90,0);
					}
					else if(nowIndex == 1 && countDirection == -1)
					{
						this.gameObject.transform.eulerAngles = new Vector3(0,-180,0);
					}
					else if(nowIndex == 3 && countDirection == 1)
					{
						this.gameObject.transform.eulerAngles = new Vector3(0,90,0);
					}
					
				}
			}
		}
	}
}
