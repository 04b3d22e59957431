/*
 * In Awake, publishes the inspector package name and URL through statics so other scripts can
 * build the same Java class in their Start. Every frame it then shows get_point's result in
 * textMesh, with "0" for null.
 */
using UnityEngine;

public class ThankyouMoney : MonoBehaviour {

	public string pakageName;
	public string premiumUrl;
	public TextMesh textMesh;

	public static string AndroidJavaClass;
	public static string Url;
	
 	string starCnt; // 별갯수
	
	AndroidJavaClass cls_TelActivity;
	
	void Awake(){

		AndroidJavaClass = pakageName;
		Url = premiumUrl;

		AndroidJNI.AttachCurrentThread();
		print(AndroidJavaClass);
		cls_TelActivity = new AndroidJavaClass(AndroidJavaClass);
		
	}
	
	void Start () 
	{
		cls_TelActivity.CallStatic("setMainVisible");
	}
	
	void Update () {
		starCnt = cls_TelActivity.CallStatic<string>("get_point");
		if(starCnt == null){
			textMesh.text = "0";
		}else{
			textMesh.text = starCnt;
		}
	}	
}
