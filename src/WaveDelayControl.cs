/*
 * Moves the object between its start position and the start plus offsetPostion, pausing delayTime
 * seconds at each end. The first pause uses nowTime's initial value.
 */
using UnityEngine;

public class WaveDelayControl : MonoBehaviour {

		public float speed;
		public float delayTime;
		public float nowTime;
		public Vector3 offsetPostion;

		Vector3 firstPosition;
		bool isActiveMove;
		bool isToTarget;

		// Use this for initialization
		void Start () {
				firstPosition = transform.localPosition;
		}
	
		// Update is called once per frame
		void Update () {
				Move ();
		}

		private void Move(){
				if (isActiveMove == false) {
						nowTime-=Time.deltaTime;
						if (nowTime <= 0){
								isActiveMove = true;
								// isToTarget starts false, so the first move goes to the offset
								// position.
								isToTarget = !isToTarget;
						}
				}else {
						Vector3 targetMove = Vector3.zero;
						if(isToTarget){
								targetMove = firstPosition + offsetPostion;
						}else {
								targetMove = firstPosition;
						}
			
			
						if (Vector3.Distance (transform.localPosition, targetMove) < 0.02f) {
								isActiveMove = false;
								nowTime = delayTime;
				
				
						} else {			
								// Each frame Lerp covers speed*deltaTime of the remaining
								// distance, so the object slows near the target and the 0.02
								// threshold ends the move.
								transform.localPosition = Vector3.Lerp (transform.localPosition, targetMove, speed * Time.deltaTime);

			
						}
				}
		}
}
