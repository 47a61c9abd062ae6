using UnityEngine;

public class ScaleGameObject : MonoBehaviour {

		public Vector3 scaleVector;
		public float speed;
	
		Vector3 firstScale;
		
		// Use this for initialization
		void Start () {
				firstScale = transform.localScale;
		}
	
		// Update is called once per frame
		void Update () {
				// Since 1 + sin runs from 0 to 2, scale swings between firstScale and firstScale
				// minus scaleVector.
				transform.localScale = firstScale - scaleVector * 0.5f * (1 + Mathf.Sin (Time.time * speed));

		}
}
