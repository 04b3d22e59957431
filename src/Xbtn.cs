/*
 * Deactivates dialog when the mouse is released anywhere after a press that hit this object; use
 * remembers that press across frames.
 */
using UnityEngine;

public class Xbtn : MonoBehaviour {
	
	public GameObject dialog;
	
	bool use;
	
	void Start () {
		use = false;
	}
	
	void Update () {
		
		if(Input.GetKeyDown(KeyCode.Mouse0)) {
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit rcHit;
			
			if (Physics.Raycast(ray, out rcHit, 100 )) {
				if(rcHit.collider.gameObject == this.gameObject) {
					use = true;
				}
			}
		}
		
		if(Input.GetKeyUp(KeyCode.Mouse0) && use) {
			dialog.SetActiveRecursively(false);
			use = false;
		}
		
	}
}
