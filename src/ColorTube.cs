/*
 * One selectable color. A click sent by ClickManager writes colorNum and a flag into ColorManager,
 * and Update redraws the texture only when ColorManager has set isStateChange.
 */
using UnityEngine;

public class ColorTube : MonoBehaviour {
	

	public Texture2D tex_Normal;
	public Texture2D tex_Press;
	public bool isPress;
	
	public bool isStateChange;
	
	public int colorNum;

	// Use this for initialization
	void Awake () {
		isPress = false;
		isStateChange = false;
		gameObject.renderer.material.SetTexture("_MainTex", tex_Normal);
	}
	
	void Click()
	{
		ColorManager.Selected_Color = colorNum;
		ColorManager.isTubeClick = true;
	}
	
	void ClickUp()
	{
		ColorManager.isTubeClickUp = true;
	}

	void Update () {
		
		if(isStateChange == true){
			if(isPress){
				gameObject.renderer.material.SetTexture("_MainTex", tex_Press);
			}
			else{
				gameObject.renderer.material.SetTexture("_MainTex", tex_Normal);
			}
			
			// Clearing the flag keeps the texture from being reset every frame.
			isStateChange = false;
		}
	}
}
