/*
 * Moves the player monster along two parallel lists of tiles. A touch on the left or right half of
 * the screen, or an arrow key, picks the next left or right tile as the target. JumpToTile throws
 * off the current pair of tiles, removes them from the lists and tells the controller a step was
 * made. FixedUpdate then glides the monster to the target. Tiles arrive through AddLeftTile and
 * AddRightTile, gems are collected by trigger, and Dead leaves a gravestone before destroying
 * itself and the block generator.
 */
using UnityEngine;
using System.Collections.Generic;

public class MonsterJumpMove : MonoBehaviour {
	
	bool isActive;
	/// <summary>
	/// True while gliding to a target; it blocks new jumps until the monster lands.
	/// </summary>
	bool isNear;
	/// <summary>
	/// Stays set while a touch is held, so one touch gives one jump.
	/// </summary>
	bool isTap;
	
	public AudioSource JumpSound;
	public AudioSource GemSound;
	
	public GameObject GraveStone;
	public GameObject DeadEffect;
	
	public GameObject blockGenerator;
	public List<GameObject> RightTiles;
	public List<GameObject> LeftTiles;
	
	Vector3 targetPosition;
	//Gem
	public GameObject textGem1;
	public GameObject textGem2;
	public GameObject textGem3;
	
	public GameObject GameController;
	
	#region UnityMethods
	
	// Use this for initialization
	void Start () {
		
	}
	
	void FixedUpdate () {
		if(isActive == true){
			JumpMove();
		}
	}
	#endregion
	
	#region SendMessageMethods

	void ActivePlayer(){
		isActive = true;
	}
	
	void Dead(){
		//Effect
		Instantiate(DeadEffect, transform.position, transform.rotation);

		//GraveStone
		GameObject grave  = (GameObject)Instantiate(GraveStone, transform.position + new Vector3(0,0.2f,0), transform.rotation);
		grave.GetComponent<Rigidbody>().velocity = Vector3.zero;
		
		// SendMessage runs at once, so game over is handled before Destroy removes the generator
		// and this object at the end of the frame.
		GameController.SendMessage("SetGameOver");
		
		//send message to mainGameController & destroy blockGenerator
		Destroy (blockGenerator);
		
		//destroy this
		Destroy (this.gameObject);
	}
	
	void JumpToTile(){
		isNear = true;
		
		// The pair just left gets a body, a push along its up axis with Y position frozen, and
		// trigger colliders, and is destroyed after 2 seconds.
		LeftTiles[0].AddComponent<Rigidbody>();
		RightTiles[0].AddComponent<Rigidbody>();
		LeftTiles[0].GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezePositionY;
		RightTiles[0].GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezePositionY;
		LeftTiles[0].GetComponent<Rigidbody> ().AddForce (LeftTiles[0].transform.up * 300);
		RightTiles[0].GetComponent<Rigidbody> ().AddForce (RightTiles[0].transform.up * 300);
		LeftTiles[0].GetComponent<Collider>().isTrigger = true;
		RightTiles[0].GetComponent<Collider>().isTrigger = true;
		
		Destroy (LeftTiles[0], 2);
		Destroy (RightTiles[0], 2);
		
		LeftTiles.RemoveAt(0);
		RightTiles.RemoveAt(0);
		
		this.gameObject.GetComponent<Rigidbody> ().AddForce (Vector3.up * 200);
		
		//send message
		GameController.SendMessage ("TapToMove");
	}
	
	void AddLeftTile(GameObject tile){
		LeftTiles.Add (tile);
	}
	
	void AddRightTile(GameObject tile){
		RightTiles.Add (tile);
	}
	#endregion
	
	/// <summary>
	/// Tags Gem1 to Gem3 are worth 1, 2 and 3 gems; each gem is destroyed after it is counted.
	/// </summary>
	void OnTriggerEnter(Collider col){
		if (col.tag == "Gem1") {
			Instantiate(textGem1, col.transform.position + new Vector3 (0,0.5f,0), textGem1.transform.rotation);
			GemSound.Play();
			GameController.SendMessage("PlayerGetGem", 1);
			Destroy(col.gameObject);
		}else if (col.tag == "Gem2") {
			Instantiate(textGem2, col.transform.position + new Vector3 (0,0.5f,0), textGem2.transform.rotation);
			GemSound.Play();
			GameController.SendMessage("PlayerGetGem", 2);
			Destroy(col.gameObject);
		}else if (col.tag == "Gem3") {
			Instantiate(textGem3, col.transform.position + new Vector3 (0,0.5f,0), textGem3.transform.rotation);
			GemSound.Play();
			GameController.SendMessage("PlayerGetGem", 3);
			Destroy(col.gameObject);
		}
	}
	
	#region SelfMethods

	void JumpMove(){
		if (Input.touchCount > 0) {
			if (isTap == false && isNear == false) {
				isTap = true;
				
				// A touch exactly on the centre line matches neither side and gives no jump,
				// though isTap is already set.
				if (Input.touches [0].position.x < Screen.width / 2) {
					// Index 1 is the tile ahead; JumpToTile then removes index 0, so this target
					// becomes the front of the list.
					targetPosition = new Vector3 (LeftTiles[1].transform.position.x, transform.position.y, LeftTiles[1].transform.position.z);
					JumpToTile();
				} else if (Input.touches [0].position.x > Screen.width / 2) {
					targetPosition = new Vector3 (RightTiles[1].transform.position.x, transform.position.y, RightTiles[1].transform.position.z);
					JumpToTile();
				}
				
				
			}
		} else {
			isTap = false;
		}
		
		//Testig key jump
		if (Input.GetKeyDown (KeyCode.LeftArrow) && isNear == false) {
			targetPosition = new Vector3 (LeftTiles[1].transform.position.x, transform.position.y, LeftTiles[1].transform.position.z);
			JumpToTile();
		}else if (Input.GetKeyDown (KeyCode.RightArrow) && isNear == false) {
			targetPosition = new Vector3 (RightTiles[1].transform.position.x, transform.position.y, RightTiles[1].transform.position.z);
			JumpToTile();
		}
		
		// Time.deltaTime in FixedUpdate is the fixed step, so the glide covers 8 units per second;
		// within 0.1 it snaps to the target and clears the velocity left by the jump push.
		if (isNear == true) {
			if (Vector3.Distance (this.transform.position, targetPosition) > 0.1f) {
				transform.position = Vector3.MoveTowards (this.transform.position, targetPosition, 8 * Time.deltaTime);
			} else {
				this.gameObject.GetComponent<Rigidbody> ().velocity = Vector3.zero;
				transform.position = targetPosition;
				JumpSound.Play();
				isNear = false;
			}
		}
	}
	#endregion
}
