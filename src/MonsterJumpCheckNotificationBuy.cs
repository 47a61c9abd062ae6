/*
 * Each time this object is enabled, it hides itself unless some monster index from 1 to
 * MaxMonster-1 has a saved flag of 0 and a buyGem price within the saved gem total; ignoreFirst
 * spares it from hiding once.
 */
using UnityEngine;

public class MonsterJumpCheckNotificationBuy : MonoBehaviour {
	public bool ignoreFirst;
	public int MaxMonster = 12;
	
	// Use this for initialization
	void OnEnable () {
		CheckNotification ();
	}	
	
	void CheckNotification(){
		bool isSetActive = false;
		int totalGem = PlayerPrefs.GetInt ("TotalGem");
		
		for (int i = 1; i<MaxMonster; i++) {
			if(isSetActive == false){
				if(PlayerPrefs.GetInt("Monster" + i) == 0){
					if(totalGem >= StaticWord.buyGem[i]){
						isSetActive = true;
					}
				}
			}
		}
		
		if (isSetActive == false && ignoreFirst == false) {
			this.gameObject.SetActive (false);
		}
		
		if (ignoreFirst == true) {
			ignoreFirst = false;
		}
	}
}
