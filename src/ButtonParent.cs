/*
 * Shows tex_OnPress after a mouse press on this object; on release it restores tex_Normal and
 * deactivates obj_pop if one is set.
 */
using UnityEngine;

public class ButtonParent : MonoBehaviour {

	public Texture2D tex_Normal;
	public Texture2D tex_OnPress;
	public GameObject obj_pop=null;

	bool use = false;

	void Awake () {
		gameObject.renderer.material.SetTexture("_MainTex", tex_Normal);
	}

	void Start () {
	}

	void Update () {
		if(Input.GetKeyDown(KeyCode.Mouse0)) {
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit rcHit;
			
			if (Physics.Raycast(ray, out rcHit, 100 )) {
				if(rcHit.collider.gameObject == this.gameObject) {
					use = true;
					gameObject.renderer.material.SetTexture("_MainTex", tex_OnPress);
				}
			}
		}

		// Release counts wherever the pointer is, as long as the press began on this object.
		if(Input.GetKeyUp(KeyCode.Mouse0) && use) {
			gameObject.renderer.material.SetTexture("_MainTex", tex_Normal);			
			if(obj_pop!=null){
				obj_pop.SetActiveRecursively(false);
			}
			use = false;
		}
	}
}
