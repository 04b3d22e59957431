using UnityEngine;

public class SpaceFinder : MonoBehaviour {

	// The page asked for: 1 the paint page, 2 the other page; 0 while none is asked for.
	public static int Msg_PageChange = 0;

	void Update () {
		if(Msg_PageChange != 0) {
			int page = Msg_PageChange;
			Msg_PageChange = 0;
			Application.LoadLevel(page);
		}
	}
}
