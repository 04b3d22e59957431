/*
 * Swaps to the pressed texture while held, and writes 2 to SpaceFinder.Msg_PageChange on press,
 * not on release.
 */
using UnityEngine;

public class LeftButton : MonoBehaviour {

	public Texture2D tex_Normal;
	public Texture2D tex_OnPress;

	// Use this for initialization
	void Awake () {
		gameObject.renderer.material.SetTexture("_MainTex", tex_Normal);
	}
	
	void Click()
	{
		gameObject.renderer.material.SetTexture("_MainTex", tex_OnPress);
		SpaceFinder.Msg_PageChange = 2;
	}
	
	void ClickUp()
	{
		gameObject.renderer.material.SetTexture("_MainTex", tex_Normal);
		
	}
	

}
