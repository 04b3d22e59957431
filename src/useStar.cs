/*
 * On release after a press on this object, type picks the puzzle or paint pair of Java calls; any
 * other value only disarms.
 */
using UnityEngine;

public class useStar : MonoBehaviour {

	public string type;
	
	public GameObject 	dialog;
	public GameObject 	panel;
	public GameObject 	pane2;
	
	bool use;
	
	AndroidJavaClass cls_TelActivity;
	
	void Start () {
		
		// Attaches the JNI thread before creating the Java class, as premium and ThankyouMoney
		// also do.
		AndroidJNI.AttachCurrentThread();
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
			
			if(type == "puzzle"){
				
				// If the get call reports true, dialog closes at once. Otherwise the set call
				// decides: true closes dialog, false hides panel and shows pane2. Paint follows
				// the same steps.
				if(cls_TelActivity.CallStatic<bool>("get_prefPuzzle")){
					
					dialog.SetActiveRecursively(false);
					
				}else{
					
					if(cls_TelActivity.CallStatic<bool>("set_prefPuzzle")){
						dialog.SetActiveRecursively(false);
					}else{
						panel.SetActiveRecursively(false);
						pane2.SetActiveRecursively(true);
					}
					
				}
				
			}
			
			if(type == "paint"){
				
				if(cls_TelActivity.CallStatic<bool>("get_prefPaint")){
					
					dialog.SetActiveRecursively(false);
					
				}else{
					
					if(cls_TelActivity.CallStatic<bool>("set_prefPaint")){
						dialog.SetActiveRecursively(false);
					}else{
						panel.SetActiveRecursively(false);
						pane2.SetActiveRecursively(true);
					}
					
				}
				
			}
			
			use = false;
		}
	}
}
