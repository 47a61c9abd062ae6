/*
 * On Start, picks one of four block and sky themes at random, copies its colour and texture into
 * the shared mainBlock material and sets the scene skybox.
 */
using UnityEngine;

public class MonsterJumpSetTheme : MonoBehaviour {
	
	public Material mainBlock;

	public Material theme1Block;
	public Material theme1Sky;
	
	public Material theme2Block;
	public Material theme2Sky;
	
	public Material theme3Block;
	public Material theme3Sky;
	
	public Material theme4Block;
	public Material theme4Sky;
	
	// Use this for initialization
	void Start () {
		// Integer Range(1,5) yields 1 to 4, one per branch; changing mainBlock alters every
		// renderer using that material.
		int random = Random.Range (1,5);
		
		if (random == 1) {
			mainBlock.color = theme1Block.color;
			mainBlock.mainTexture = theme1Block.mainTexture;
			RenderSettings.skybox = theme1Sky;
		} else if (random == 2) {
			mainBlock.color = theme2Block.color;
			mainBlock.mainTexture = theme2Block.mainTexture;
			RenderSettings.skybox = theme2Sky;
		} else if (random == 3) {
			mainBlock.color = theme3Block.color;
			mainBlock.mainTexture = theme3Block.mainTexture;
			RenderSettings.skybox = theme3Sky;
		} else if (random == 4) {
			mainBlock.color = theme4Block.color;
			mainBlock.mainTexture = theme4Block.mainTexture;
			RenderSettings.skybox = theme4Sky;
		}
	}
}
