/*
 * Rebuilds a static list of thirteen path strings on each Awake; index i holds "paint/" followed
 * by i+1, so index 0 is "paint/1" and index 12 is "paint/13".
 */
using UnityEngine;
using System.Collections;

public class RManager : MonoBehaviour {
	
	
	public static ArrayList sketchResource;
	
	// Use this for initialization
	void Awake() {
		sketchResource = new ArrayList();
		
		sketchResource.Add("paint/1");
		sketchResource.Add("paint/2");
		sketchResource.Add("paint/3");
		sketchResource.Add("paint/4");
		sketchResource.Add("paint/5");
		sketchResource.Add("paint/6");
		sketchResource.Add("paint/7");
		sketchResource.Add("paint/8");
		sketchResource.Add("paint/9");
		sketchResource.Add("paint/10");
		sketchResource.Add("paint/11");
		sketchResource.Add("paint/12");
		sketchResource.Add("paint/13");
	}
}
