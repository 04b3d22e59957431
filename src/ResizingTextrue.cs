/*
 * In Awake, scales this object's x and y scale and its position by screen size over 800x480, and
 * publishes the factors that BrushButton and ColorManager read later.
 */
using UnityEngine;

public class ResizingTextrue : MonoBehaviour {
	
	private float DefaultWidth = 800.0f;
	private float DefaultHeight = 480.0f;
	public static float HeightSize = 0;
	public static float WidthSize = 0;
	
	void Awake(){
		WidthSize = Screen.width / DefaultWidth;
		HeightSize = Screen.height / DefaultHeight;
		transform.localScale = new Vector3(transform.localScale.x * WidthSize, transform.localScale.y * HeightSize, 1);
		
		transform.position = new Vector3(transform.position.x * WidthSize, transform.position.y * HeightSize, transform.position.z);
	}
}
