using UnityEngine;

public class WaveControl : MonoBehaviour
{

		public Vector3 direction;
		public float speed;
		public float amplitude;
		
		Vector3 firstPos;
	
		// Use this for initialization
		void Start ()
		{		
				firstPos = transform.localPosition;
		}
	
		// Update is called once per frame
		void Update ()
		{
				Move ();
		}
	
		private void Move ()
		{
				// 1 + sin spans 0 to 2, so position runs from firstPos to firstPos + 2 * amplitude
				// * direction.
				transform.localPosition = firstPos + amplitude * (1 + Mathf.Sin (Time.time * speed)) * direction;

		}
}
