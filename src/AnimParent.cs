/*
 * Flip-book animation that swaps the renderer's main texture through tex_ani. It starts through
 * AutoPlay or through a click on this object or on ClickObject. Each PlayAnimation call waits
 * aniFps seconds, advances one frame and sets b_CoroutineStart, so the next Update launches the
 * following step; playback is a chain of one-step coroutines.
 */
using UnityEngine;
using System.Collections;

public class AnimParent : MonoBehaviour {

	public Texture2D[] tex_ani;
	public float aniFps = 0;
	public bool AutoPlay = false;
	public bool OncePlay = false;
	public bool ButtonPlay = false;
	public GameObject ClickObject=null;

	int curFrame = 0;
	float defaultFps = 0.2f;
	bool b_CoroutineStart = false;

	void Awake () {
		curFrame = 0;
		b_CoroutineStart = false;
		
		// An unset aniFps of 0 becomes a 0.2 second frame delay.
		if(aniFps == 0) {
			aniFps = defaultFps;
		}
		if(!ButtonPlay){
			ClickObject = null;
		}

		if(tex_ani.Length > 0) {
			gameObject.renderer.material.SetTexture("_MainTex", tex_ani[curFrame]);

			if(AutoPlay) {
				StartCoroutine(PlayAnimation());
				b_CoroutineStart = true;
			}
		}
		
	}

	void Start () {
		curFrame = 0;
	}

	void Update () {
		if(Input.GetKeyUp(KeyCode.Mouse0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit rcHit;
			if (Physics.Raycast(ray,	out rcHit, 100))  // all object ray cast
			{
				// A click starts playback only while curFrame is 0, such as before the first step
				// or after a OncePlay run ends.
				if(rcHit.collider.gameObject == this.gameObject && curFrame == 0 
				   || rcHit.collider.gameObject == ClickObject && curFrame == 0)
				{
					StartCoroutine(PlayAnimation());
				}
			}
		}

		if(b_CoroutineStart) {
			StartCoroutine(PlayAnimation());
		}
	}



	IEnumerator PlayAnimation() {
		// Clearing the flag first keeps Update from starting a second step while this one waits.
		b_CoroutineStart = false;
		curFrame++;
		yield return new WaitForSeconds(aniFps);

		// Past the last frame playback wraps back to 0; OncePlay stops there and resets to the
		// first texture.
		if( curFrame >= tex_ani.Length) {
			curFrame = 0;
			if(OncePlay){
				gameObject.renderer.material.SetTexture("_MainTex", tex_ani[0]);
				b_CoroutineStart = false;
				Debug.Log("OncePlay");
				yield break;
			}
		}
		gameObject.renderer.material.SetTexture("_MainTex", tex_ani[curFrame]);
		b_CoroutineStart = true;
	}

	void OnDestroy() {
		// 할당되었던 메모리 해제
		for(int i=0; i<tex_ani.Length; i++) {
			tex_ani[i] = null;
		}
	}
}
