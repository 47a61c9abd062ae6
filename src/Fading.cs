using UnityEngine;
using System.Collections;

/// <summary>
/// Draws a full-screen texture over everything and fades its alpha; it starts opaque and fading
/// out.
/// </summary>
public class Fading : MonoBehaviour {
	
	public Texture2D fadeOutTexture;	// the texture used for the fade texture
	public float fadeSpeed = 2.0f;	// fading speed
	
	/// <summary>
	/// Lower GUI depth draws on top, so -1000 keeps the overlay above other OnGUI output.
	/// </summary>
	int drawDepth = -1000;			// texture layer placement (low number makes the texture apear ontop of other UI elements)
	float alpha = 1.0f;			
	int fadeDir = -1;
	
	bool isActive = true;
	// Update is called once per frame
	
	void Update ()
	{
		if (Input.GetKeyDown(KeyCode.A))
		{
		}
		
	}
	
	void OnGUI ()	// do this at the end of every frame (to draw the changes)
	{
		if(isActive == true)
		{
			// At speed 2 a full fade from 1 to 0 takes about half a second.
			alpha += fadeDir * fadeSpeed * Time.deltaTime;
			alpha = Mathf.Clamp01(alpha);
			
			GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, alpha);
			
			GUI.depth = drawDepth;
			
			GUI.DrawTexture(new Rect(0,0,Screen.width, Screen.height), fadeOutTexture);	
		}
		
		// Once fully transparent, drawing stops until BeginFade or BeginFadeInScene turns it back
		// on.
		if(alpha == 0)
		{
			isActive = false;
		}

	}

	public void BeginFadeInScene()
	{	
		isActive = true;
		StartCoroutine("FadeInScene");

	}
	
	/// <summary>
	/// Brightens the overlay for 0.25 s, reaching about alpha 0.5 from clear, then fades it out
	/// again.
	/// </summary>
	IEnumerator FadeInScene()
	{
		isActive = true;
		fadeSpeed = 2.0f;
		fadeDir = 1;
		yield return new WaitForSeconds(0.25f);
		
		fadeSpeed = 2.0f;
		fadeDir = -1;
	}
	
	/// <summary>
	/// Direction 1 darkens and -1 clears; callers wait the returned 0.8 s before switching scenes.
	/// </summary>
	public float BeginFade (int direction)
	{
		isActive = true;
		fadeDir = direction;
		return(0.8f);	//sec
	}
	
	/// <summary>
	/// Each newly loaded scene starts by fading the overlay away.
	/// </summary>
	void OnLevelWasLoaded()
	{
		BeginFade(-1);
	}
}
