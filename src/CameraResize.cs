/*
 * Scales the main camera's orthographic size once at start by screen height over 480, so a 960 px
 * tall screen doubles it.
 */
using UnityEngine;

public class CameraResize : MonoBehaviour {
	
	float deWidth = 800f;
	float deHeight = 480f;
	
	public float SW;
	public float SH;
	public float gCamSize; 
	
	void Start () {
		SH = Screen.height / deHeight;
		SW = Screen.width / deWidth;
		
		gCamSize = Camera.main.orthographicSize*SH;
		Camera.main.orthographicSize = gCamSize;
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
