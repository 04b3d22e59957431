/*
 * On press, asks the Java class for get_prefPaint. True shows the pressed texture and writes 1 to
 * SpaceFinder.Msg_PageChange; false activates pop instead.
 */
using UnityEngine;

public class RightButton : MonoBehaviour {

	public Texture2D tex_Normal;
	public Texture2D tex_OnPress;
	
	public GameObject pop;
	
	AndroidJavaClass cls_TelActivity;
	
	// Use this for initialization
	void Awake () {
		gameObject.renderer.material.SetTexture("_MainTex", tex_Normal);
		
	}
	
	void Start () {
		
		// Created in Start, so ThankyouMoney's Awake has already set the class name.
		cls_TelActivity = new AndroidJavaClass(ThankyouMoney.AndroidJavaClass);
		
	}
	
	void Click()
	{
		if(cls_TelActivity.CallStatic<bool>("get_prefPaint")){
			gameObject.renderer.material.SetTexture("_MainTex", tex_OnPress);
			SpaceFinder.Msg_PageChange = 1;
		}else{
			pop.SetActiveRecursively(true);
		}
	}
	
	void ClickUp()
	{
		gameObject.renderer.material.SetTexture("_MainTex", tex_Normal);
		
	}
}
