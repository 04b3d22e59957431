using UnityEngine;

public class sub2Txt : MonoBehaviour {

	// The chosen language, 1 to 4; 0 while none is chosen.
	public static int language = 0;

	void Awake () {
		// mainManager saves the choice under "languge", so it lasts to the next start.
		language = PlayerPrefs.GetInt("languge");
	}
}
