/*
 * A press on the premium button, the settings button or one of four language buttons arms use. The
 * release raycasts again and acts only on whichever of them is under the pointer then. Premium and
 * settings open their dialogs. A language button stores its number and calls choosePosition, which
 * moves the Choose marker and swaps the background, title and exit textures.
 */
using UnityEngine;

public class mainManager : MonoBehaviour {
	
	public GameObject primiumBTN;
	public GameObject primiumDialog;
	public GameObject settingBTN;
	public GameObject settingDialog;
	public GameObject[] Language;
	public GameObject Choose;
	public GameObject mainBG;
	public Texture2D[] mainBGTexture;
	public GameObject mainTXT;
	public Texture2D[] mainTXTTexture;
	public GameObject exitTXT;
	public Texture2D[] exitTXTTexture;

	bool use = false; 
	
	/// <summary>
	/// The first layout uses the current sub2Txt.language; if it is not 1 to 4, nothing changes.
	/// </summary>
	void Start () {
		choosePosition();
	}
	
	void Update () {
		if(Input.GetKeyDown(KeyCode.Mouse0)) {
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit rcHit;
			
			if (Physics.Raycast(ray, out rcHit, 100 )) {
				// Language needs at least four entries, since all four are compared on each hit.
				if(rcHit.collider.gameObject == primiumBTN || rcHit.collider.gameObject == settingBTN ||
				    rcHit.collider.gameObject == Language[0] || rcHit.collider.gameObject == Language[1] || rcHit.collider.gameObject == Language[2] || rcHit.collider.gameObject == Language[3] ) {
					use = true;
				}
			}
		}
		
		if(Input.GetKeyUp(KeyCode.Mouse0) && use) {
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit rcHit;
			
			if (Physics.Raycast(ray, out rcHit, 100 )) {
				// Premium and settings checks are separate ifs and the language checks form an
				// else-if chain; only one can match the single hit object.
				if(rcHit.collider.gameObject == primiumBTN){
					primiumDialog.SetActiveRecursively(true);
				}
				if(rcHit.collider.gameObject == settingBTN){
					settingDialog.SetActiveRecursively(true);
				}
				// Language button i stores value i+1, both in sub2Txt.language and in PlayerPrefs
				// under "languge".
				if(rcHit.collider.gameObject == Language[0]){
					print("what"+rcHit.collider.name);
					sub2Txt.language = 1;
					PlayerPrefs.SetInt("languge", 1);
					choosePosition();
				}else if(rcHit.collider.gameObject == Language[1]){
					sub2Txt.language = 2;
					PlayerPrefs.SetInt("languge", 2);
					choosePosition();
				}else if(rcHit.collider.gameObject == Language[2]){
					sub2Txt.language = 3;
					PlayerPrefs.SetInt("languge", 3);
					choosePosition();
				}else if(rcHit.collider.gameObject == Language[3]){
					sub2Txt.language = 4;
					PlayerPrefs.SetInt("languge", 4);
					choosePosition();
				}
			}
			// Disarmed after every release, even when the release hit nothing.
			use = false;
		}
	}
	
	

	/// <summary>
	/// Values 1 to 4 place Choose on a two-by-two grid, with x at -1.76 or 0.45 and y at 0.176 or
	/// -0.6. Only value 2 uses the second texture of each array; the others use the first.
	/// </summary>
	void choosePosition(){
		switch(sub2Txt.language){
			case 1:
				Choose.transform.localPosition = new Vector3 (-1.76f, 0.176f, -0.6f);
				mainBG.renderer.material.mainTexture = mainBGTexture[0];
				mainTXT.renderer.material.mainTexture = mainTXTTexture[0];
				exitTXT.renderer.material.mainTexture = exitTXTTexture[0];
			break;
			case 2:
				Choose.transform.localPosition = new Vector3 (0.45f, 0.176f, -0.6f);
				mainBG.renderer.material.mainTexture = mainBGTexture[1];
				mainTXT.renderer.material.mainTexture = mainTXTTexture[1];
				exitTXT.renderer.material.mainTexture = exitTXTTexture[1];
			break;
			case 3:
				Choose.transform.localPosition = new Vector3 (-1.76f, -0.6f, -0.6f);
				mainBG.renderer.material.mainTexture = mainBGTexture[0];
				mainTXT.renderer.material.mainTexture = mainTXTTexture[0];
				exitTXT.renderer.material.mainTexture = exitTXTTexture[0];
			break;
			case 4:
				Choose.transform.localPosition = new Vector3 (0.45f, -0.6f, -0.6f);
				mainBG.renderer.material.mainTexture = mainBGTexture[0];
				mainTXT.renderer.material.mainTexture = mainTXTTexture[0];
				exitTXT.renderer.material.mainTexture = exitTXTTexture[0];
			break;
			
			
		}
	}	
	
	
	
}
