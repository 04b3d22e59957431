/*
 * Same press-then-release pattern as Xbtn, but the release first calls enter_ThankyouMoney on the
 * Java class and then hides dialog.
 */
using UnityEngine;

public class freeCoin : MonoBehaviour {
	
	public GameObject dialog;
	
	AndroidJavaClass cls_TelActivity;
	
	bool use;
	
	void Start () {
		// Needs ThankyouMoney's Awake to have run, so that the class name is set.
		cls_TelActivity = new AndroidJavaClass(ThankyouMoney.AndroidJavaClass);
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
			cls_TelActivity.CallStatic("enter_ThankyouMoney");
			use = false;
			dialog.SetActiveRecursively(false);
		}
		
	}
}
