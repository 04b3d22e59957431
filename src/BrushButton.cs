/*
 * Button whose texture shows the selected color; ColorManager calls setColor with the index of the
 * chosen tube.
 */
using UnityEngine;

public class BrushButton : MonoBehaviour {

	public Texture2D[] tex_Normal;

	public GameObject obj_ColorManager;

	// Use this for initialization
	void Awake () {
		if(tex_Normal != null) {
			// Index 10 matches the default ColorManager.Selected_Color.
			renderer.material.SetTexture("_MainTex", tex_Normal[10]);
		}
	}

	void Click()
	{
	}
	
	void ClickUp()
	{
		// On release, y becomes 3 times HeightSize for this button and 0.7 times HeightSize for
		// the color object.
		transform.position = new Vector3(transform.position.x, 3*ResizingTextrue.HeightSize, transform.position.z);
		obj_ColorManager.transform.position = new Vector3(obj_ColorManager.transform.position.x, 0.7f*ResizingTextrue.HeightSize, obj_ColorManager.transform.position.z);
	}
	
	public void setColor(int n)
	{
		renderer.material.SetTexture("_MainTex", tex_Normal[n]);
	}
}
