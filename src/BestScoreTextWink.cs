using UnityEngine;
using UnityEngine.UI;
public class BestScoreTextWink : MonoBehaviour {

	Text word;
	
	public float speed;
	public float delayTime;
	
	public bool isActive;
	
	public Vector4 targetColor;
	Vector4 firstColor;
	
	bool toggleToTaget;
	float time;
	
	// Use this for initialization
	void Start () {
		word = this.gameObject.GetComponent<Text>();
		firstColor = word.color;
		toggleToTaget = true;
		// The first colour swap waits one full delay after Start.
		time = delayTime;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(isActive)
		{
			time -= Time.deltaTime;
			
			// Each time the delay runs out, the colour swaps between the target and the original.
			if(time < 0)
			{
				if(toggleToTaget)
				{
					
					word.color = targetColor;
					toggleToTaget = false;
				}
				else
				{
					
					word.color = firstColor;
					toggleToTaget = true;
				}
				
				time = delayTime;
			}
		}
	}
	
	/// <summary>
	/// Has no caller here; the game controller sets isActive itself. Once on, the blinking never stops.
	/// </summary>
	void SetActive()
	{
		isActive = true;
	}
}
