using UnityEngine;
using UnityEngine.UI;

public class TextWink : MonoBehaviour {

		private Text word;
		public float speed;
		private int toggle;
	
		// Use this for initialization
		void Start () {
				word = gameObject.GetComponent<Text> ();
				toggle = -1;
		}
	
		// Update is called once per frame
		void Update () {
				Vector4 opacity = word.color;
		
		
				opacity.w += toggle * speed;
					
				// Flipping at either bound makes alpha bounce between 0 and 1, overshooting by at
				// most speed.
				if (opacity.w <= 0 || opacity.w >= 1) {
						toggle *= -1;
				}
		
				word.color = opacity;
		}
}
