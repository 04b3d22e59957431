/*
 * On start, calls one of two static methods on the Java class named in
 * ThankyouMoney.AndroidJavaClass, chosen by AD_On.
 */
using UnityEngine;

public class AdListener : MonoBehaviour {
	
	public bool AD_On;
	private AndroidJavaClass cls_TelActivity;	
	// Use this for initialization
	void Start () {
		AndroidJNI.AttachCurrentThread();		

		cls_TelActivity= new AndroidJavaClass(ThankyouMoney.AndroidJavaClass);
		
		if(AD_On)
		{
			cls_TelActivity.CallStatic("setAdVisible");
		}else
		{
			cls_TelActivity.CallStatic("setAdGone");
		}

	}

	void Update () {
	}

}
