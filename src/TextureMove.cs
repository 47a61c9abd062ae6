/*
 * Scrolls the main texture at a constant rate, for example to an offset of 1.8 after two seconds
 * at 0.9.
 */
using UnityEngine;

public class TextureMove : MonoBehaviour {

		public float scollSpeedX = 0.9f;
		public float scollSpeedY = 0.9f;

		void Start () {
		}
		
		void FixedUpdate () {	
				float offsetX = Time.time * scollSpeedX;
				float offsetY = Time.time * scollSpeedY;
		
				gameObject.GetComponent<Renderer> ().material.mainTextureOffset = new Vector2 (offsetX, offsetY);
		}
}
