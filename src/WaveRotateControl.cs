using UnityEngine;

public class WaveRotateControl : MonoBehaviour {

		public float amplitude;
		public float speed;
		public float offset;
		public Vector3 direction;

		Vector3 firstEulerAngles;

		// Use this for initialization
		void Start () {
				firstEulerAngles = transform.localEulerAngles;
		}
	
		// Update is called once per frame
		void Update () {
				// offset shifts the phase; the added angle spans 0 to 2 * amplitude along
				// direction.
				transform.localEulerAngles = firstEulerAngles + amplitude * (1 + Mathf.Sin (offset + (Time.time * speed))) * direction ;
		}
}
