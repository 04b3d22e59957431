/*
 * An orthographic size of height times 0.005 gives 100 screen pixels per world unit.
 */
using UnityEngine;

public class ResizingCamera : MonoBehaviour {
	
	void Start () {
		camera.orthographicSize = Screen.height * 0.005f;
	}
}
