using UnityEngine;

public class GemTextMove : MonoBehaviour {

	public Vector3 direction;
	public float speed;
	public float deadTime;
	// Use this for initialization
	void Start () 
	{
		// The floating text removes itself after deadTime, so it needs no other cleanup.
		Destroy(this.gameObject,deadTime);
	}
	
	// Update is called once per frame
	void Update () 
	{
	
		transform.Translate(direction * speed * Time.deltaTime);
	}
}
