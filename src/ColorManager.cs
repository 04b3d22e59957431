/*
 * ColorTube sets static flags on press and release, and Update consumes each flag on the next
 * frame. A press redraws every tube unpressed except obj_Color[Selected_Color]. A release returns
 * this object and obj_TubeBtn to their resting heights and sets the button's color.
 */
using UnityEngine;

public class ColorManager : MonoBehaviour {

	public GameObject[] obj_Color;
	public GameObject obj_TubeBtn;
	public static bool isTubeClickUp;
	public static bool isTubeClick;

	public static int Selected_Color = 10;

	// Use this for initialization
	void Start () {
		isTubeClick = false;
		isTubeClickUp = false;
		transform.position = new Vector3(transform.position.x, 2*ResizingTextrue.HeightSize, transform.position.z);
		
	}
	
	void Click()
	{
	}
	
	void ClickUp()
	{
	}
	
	void Update () {
		
		if(isTubeClick == true){
			isTubeClick = false;
			for(int i=0; i<obj_Color.Length;i++) {
				obj_Color[i].GetComponent<ColorTube>().isStateChange = true;
				obj_Color[i].GetComponent<ColorTube>().isPress = false;
			}
			// Selected_Color must be a valid index into obj_Color, so each tube's colorNum should
			// equal its position there.
			obj_Color[Selected_Color].GetComponent<ColorTube>().isPress = true;
		}
		
		if(isTubeClickUp == true){
			isTubeClickUp = false;
			transform.position = new Vector3(transform.position.x,2*ResizingTextrue.HeightSize, transform.position.z);
			obj_TubeBtn.transform.position = new Vector3(obj_TubeBtn.transform.position.x, 1.9f*ResizingTextrue.HeightSize, obj_TubeBtn.transform.position.z);
			obj_TubeBtn.GetComponent<BrushButton>().setColor(Selected_Color);
		}
		
	}
}
