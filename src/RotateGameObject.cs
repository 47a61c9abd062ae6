using UnityEngine;

public class RotateGameObject : MonoBehaviour {

		public Vector3 direction;
		public float speed;
	
		// Use this for initialization
		void Start () {
		
		}
	
		// Update is called once per frame
		void Update () {
				// deltaTime makes speed per second, not per frame.
				transform.Rotate (direction * speed * Time.deltaTime);	
		}
}
