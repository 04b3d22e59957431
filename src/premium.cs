/*
 * Calls go_premium with ThankyouMoney.Url on the Java class when the mouse is released after a
 * press on this object.
 */
using UnityEngine;

public class premium : MonoBehaviour {

	AndroidJavaClass cls_TelActivity;

	string premiumUrl;

	bool use;
	
	void Start () {
		AndroidJNI.AttachCurrentThread();
		cls_TelActivity = new AndroidJavaClass(ThankyouMoney.AndroidJavaClass);

		// Copied once in Start, so it holds the URL ThankyouMoney published in its Awake.
		premiumUrl = ThankyouMoney.Url;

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
			cls_TelActivity.CallStatic("go_premium",premiumUrl);
			
			use = false;
		}
		
	}
}
