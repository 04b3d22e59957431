using UnityEngine;

public class ClickManager : MonoBehaviour {
	
	public static GameObject touchedObject;
	
	public GameObject pop;

	void Awake()
	{
		touchedObject = null;
	}
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Mouse0)) {		
			// 마우스 포인트(터치된 점)에서 카메라로 ray를 쏴 오브젝트를 판별한다.
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit rcHit;

			// Presses are ignored while pop is active, and the last touched object stays stored.
			if (Physics.Raycast(ray, out rcHit, 100 ) && !pop.active) {
				touchedObject = rcHit.collider.gameObject;
				touchedObject.SendMessage("Click", SendMessageOptions.DontRequireReceiver);
			}
		}		
		else if(Input.GetKeyUp(KeyCode.Mouse0)) {
			// 마우스 포인트(터치된 점)에서 카메라로 ray를 쏴 오브젝트를 판별한다.
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit rcHit;
			
			if (Physics.Raycast(ray, out rcHit, 100 )) {
				// ClickUp is only sent when the release hits the same object as the press.
				if(rcHit.collider.gameObject == touchedObject && !pop.active) {
					touchedObject.SendMessage("ClickUp", SendMessageOptions.DontRequireReceiver);

				}
				// The exit tag is checked on every release, whether or not the popup is shown.
				if(rcHit.collider.gameObject.tag == "exitBTN"){
					Application.Quit();
				}
			}
		}
	}
	
	
	// 클릭된 오브젝트 리턴
	public static GameObject getTouchedObject()
	{
		if(touchedObject != null) {
			return touchedObject;
		}
		else {
			return null;
		}
	}
}
