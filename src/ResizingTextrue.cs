using UnityEngine;

public class ResizingTextrue : MonoBehaviour {
	
	private float DefaultWidth = 800.0f;
	private float DefaultHeight = 480.0f;
	public static float HeightSize = 0;
	public static float WidthSize = 0;
	
	void Awake(){
		// These static factors are relative to 800x480, and other scripts read them after this
		// Awake. Each object that has this script scales its own transform once.
		WidthSize = Screen.width / DefaultWidth;
		HeightSize = Screen.height / DefaultHeight;
		float x = transform.localScale.x * WidthSize;
		float y = transform.localScale.y * HeightSize;
		transform.localScale = new Vector3(x, y, 1);
		
		float p1 = transform.position.x * WidthSize;
		float p2 = transform.position.y * HeightSize;
		transform.position = new Vector3(p1, p2, transform.position.z);
	}
}
