/*
 * Swaps an obstacle's placeholder model for one of two variants matching the saved NowMonster
 * theme, 0 to 11. SetModelObstacle rolls 0 to 9 and uses variant 1 for rolls 0 to 6 and variant 2
 * for rolls 7 to 9, a 70/30 split. The new model is parented to this object at zero local offset,
 * and the old one is destroyed. HideModel later disables whichever model is current.
 */
using UnityEngine;

public class MonsterJumpObstacleModel : MonoBehaviour {
	
	/// <summary>
	/// The model child being shown: it starts as the one assigned in the scene and is replaced in
	/// SetModelObstacle, so HideModel acts on the replacement.
	/// </summary>
	public GameObject model;
	/// <summary>
	/// Two prefab slots for each theme index; the index is the saved NowMonster value read in
	/// Start.
	/// </summary>
	[Header ("Theme 0")]
	public GameObject theme0Obstacle1;
	public GameObject theme0Obstacle2;
	[Header ("Theme 1")]
	public GameObject theme1Obstacle1;
	public GameObject theme1Obstacle2;
	[Header ("Theme 2")]
	public GameObject theme2Obstacle1;
	public GameObject theme2Obstacle2;
	[Header ("Theme 3")]
	public GameObject theme3Obstacle1;
	public GameObject theme3Obstacle2;
	[Header ("Theme 4")]
	public GameObject theme4Obstacle1;
	public GameObject theme4Obstacle2;
	[Header ("Theme 5")]
	public GameObject theme5Obstacle1;
	public GameObject theme5Obstacle2;
	[Header ("Theme 6")]
	public GameObject theme6Obstacle1;
	public GameObject theme6Obstacle2;
	[Header ("Theme 7")]
	public GameObject theme7Obstacle1;
	public GameObject theme7Obstacle2;
	[Header ("Theme 8")]
	public GameObject theme8Obstacle1;
	public GameObject theme8Obstacle2;
	[Header ("Theme 9")]
	public GameObject theme9Obstacle1;
	public GameObject theme9Obstacle2;
	[Header ("Theme 10")]
	public GameObject theme10Obstacle1;
	public GameObject theme10Obstacle2;
	[Header ("Theme 11")]
	public GameObject theme11Obstacle1;
	public GameObject theme11Obstacle2;
	
	void Start(){
		int theme = PlayerPrefs.GetInt ("NowMonster");
		SetModelObstacle (theme);
	}
	
	void SetModelObstacle(int theme){
		// Integer Random.Range leaves out its upper bound, so random is 0 to 9. Example: a roll of
		// 6 takes Obstacle1 and a roll of 7 takes Obstacle2.
		int random = Random.Range (0, 10);
		
		// An out-of-range theme leaves newModel null, so the parenting below throws.
		GameObject newModel = null;
		if (random < 7) {
			if (theme == 0) {
				// Each spawn takes this object's world position and the prefab's own rotation; the
				// parenting below sets the final local position.
				newModel = (GameObject)Instantiate(theme0Obstacle1, transform.position, theme0Obstacle1.transform.rotation);
			} else if (theme == 1) {
				newModel = (GameObject)Instantiate(theme1Obstacle1, transform.position, theme1Obstacle1.transform.rotation);
			} else if (theme == 2) {
				newModel = (GameObject)Instantiate(theme2Obstacle1, transform.position, theme2Obstacle1.transform.rotation);
			} else if (theme == 3) {
				newModel = (GameObject)Instantiate(theme3Obstacle1, transform.position, theme3Obstacle1.transform.rotation);
			} else if (theme == 4) {
				newModel = (GameObject)Instantiate(theme4Obstacle1, transform.position, theme4Obstacle1.transform.rotation);
			} else if (theme == 5) {
				newModel = (GameObject)Instantiate(theme5Obstacle1, transform.position, theme5Obstacle1.transform.rotation);
			} else if (theme == 6) {
				newModel = (GameObject)Instantiate(theme6Obstacle1, transform.position, theme6Obstacle1.transform.rotation);
			} else if (theme == 7) {
				newModel = (GameObject)Instantiate(theme7Obstacle1, transform.position, theme7Obstacle1.transform.rotation);
			} else if (theme == 8) {
				newModel = (GameObject)Instantiate(theme8Obstacle1, transform.position, theme8Obstacle1.transform.rotation);
			} else if (theme == 9) {
				newModel = (GameObject)Instantiate(theme9Obstacle1, transform.position, theme9Obstacle1.transform.rotation);
			} else if (theme == 10) {
				newModel = (GameObject)Instantiate(theme10Obstacle1, transform.position, theme10Obstacle1.transform.rotation);
			} else if (theme == 11) {
				newModel = (GameObject)Instantiate(theme11Obstacle1, transform.position, theme11Obstacle1.transform.rotation);
			}
		} else {
			if (theme == 0) {
				newModel = (GameObject)Instantiate(theme0Obstacle2, transform.position, theme0Obstacle2.transform.rotation);
			} else if (theme == 1) {
				newModel = (GameObject)Instantiate(theme1Obstacle2, transform.position, theme1Obstacle2.transform.rotation);
			} else if (theme == 2) {
				newModel = (GameObject)Instantiate(theme2Obstacle2, transform.position, theme2Obstacle2.transform.rotation);
			} else if (theme == 3) {
				newModel = (GameObject)Instantiate(theme3Obstacle2, transform.position, theme3Obstacle2.transform.rotation);
			} else if (theme == 4) {
				newModel = (GameObject)Instantiate(theme4Obstacle2, transform.position, theme4Obstacle2.transform.rotation);
			} else if (theme == 5) {
				newModel = (GameObject)Instantiate(theme5Obstacle2, transform.position, theme5Obstacle2.transform.rotation);
			} else if (theme == 6) {
				newModel = (GameObject)Instantiate(theme6Obstacle2, transform.position, theme6Obstacle2.transform.rotation);
			} else if (theme == 7) {
				newModel = (GameObject)Instantiate(theme7Obstacle2, transform.position, theme7Obstacle2.transform.rotation);
			} else if (theme == 8) {
				newModel = (GameObject)Instantiate(theme8Obstacle2, transform.position, theme8Obstacle2.transform.rotation);
			} else if (theme == 9) {
				newModel = (GameObject)Instantiate(theme9Obstacle2, transform.position, theme9Obstacle2.transform.rotation);
			} else if (theme == 10) {
				newModel = (GameObject)Instantiate(theme10Obstacle2, transform.position, theme10Obstacle2.transform.rotation);
			} else if (theme == 11) {
				newModel = (GameObject)Instantiate(theme11Obstacle2, transform.position, theme11Obstacle2.transform.rotation);
			}
		}
		
		// Assigning parent keeps world position, so localPosition is then set to zero to place the
		// model exactly on this object.
		newModel.transform.parent = this.gameObject.transform;
		newModel.transform.localPosition = Vector3.zero;
		
		// The old model is destroyed only after the new one is parented, and model then refers to
		// the new instance.
		Destroy (model);
		model = newModel;
	}
	
	/// <summary>
	/// Disables only the model child, leaving this object and its components active.
	/// </summary>
	void HideModel(){
		model.SetActive (false);
	}
}
