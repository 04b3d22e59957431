/*
 * Rescales this object's x and y scale by screen size over an 800x480 base. When NonBG is set it
 * also scales the position; otherwise, when isText is set, it scales the GUIText pixel offset.
 */
using UnityEngine;

public class MultiSolution1 : MonoBehaviour {
	
	float deWidth = 800f;
	float deHeight = 480f;
	
	public static float SW;
	public static float SH;
	
	public float gScaleX;
	public float gScaleY;
	public float gX;
	public float gY;
	public float gZ;	
	
	public float textX;
	public float textY;	
	
	public bool NonBG;
	public bool isText;
	
	void Start () {
		SH = Screen.height / deHeight;
		SW = Screen.width / deWidth;
		
		gScaleX = this.gameObject.transform.localScale.x;
		gScaleY = this.gameObject.transform.localScale.y;
		gX = this.gameObject.transform.position.x;
		gY = this.gameObject.transform.position.y;
		gZ = this.gameObject.transform.position.z;
		
		// The factors are also saved to PlayerPrefs; at 1280x720 they are 1.6 and 1.5.
		PlayerPrefs.SetFloat("gx",SW);
		PlayerPrefs.SetFloat("gy",SH);
		
		this.transform.localScale = new Vector3( gScaleX*SW , gScaleY*SH , 1 );
		
		if(NonBG){
			this.transform.position = new Vector3(gX*SW , gY*SH , gZ);
		}else if(isText){
			textX = guiText.pixelOffset.x;
			textY = guiText.pixelOffset.y;
			guiText.pixelOffset = new Vector2(textX*SW , textY*SH);
			
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
}
