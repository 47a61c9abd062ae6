/*
 * Replaces the placeholder Model with the monster prefab at the saved NowMonster index (0 when
 * nothing is saved). The new model keeps the placeholder's pose and becomes a child of this
 * object.
 */
using UnityEngine;

public class MonsterJumpChangeModel : MonoBehaviour {

	public GameObject[] Monsters;
	public GameObject Model;
	
	int nowIndex;
	// Use this for initialization
	void Start () {
	
		nowIndex = PlayerPrefs.GetInt("NowMonster");
		
		SetModel(nowIndex);
	}
	
	void SetModel(int tempIndex)
	{
		GameObject newModel = (GameObject)Instantiate(Monsters[tempIndex], Model.transform.position, Model.transform.rotation);
		
		newModel.transform.parent = this.gameObject.transform;
		
		Destroy(Model.gameObject);
		
		Model = newModel;
	}
}
