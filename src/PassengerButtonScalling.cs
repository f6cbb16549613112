using UnityEngine;
using System.Collections;

public class PassengerButtonScalling : MonoBehaviour {

	public static bool PassengerButton_Is_Not_Pressesd = true;
	private Vector3 LocalScaleObject;
	private bool Wait=true;
	void Awake(){
		PassengerButton_Is_Not_Pressesd = true;
	}
	// Use this for initialization
	void Start () {
		LocalScaleObject=transform.localScale;
	}
	
	// Update is called once per frame
	void Update () {
		// Wait stops a second coroutine starting while one runs; it is cleared as one starts.
		if (Wait) {
			Wait=false;
			StartCoroutine(Scalling());
		}

		if (Input.GetMouseButtonUp (0) && GetComponent<GUITexture> ().HitTest (Input.mousePosition)) {
			PassengerButton_Is_Not_Pressesd = false;
		}
	}



	IEnumerator Scalling(){
		// Grows until x reaches 0.15 unless pressed; about 0.125 x-units per second, roughly 0.4 s
		// from 0.1.
		while(transform.localScale.x <0.15f && PassengerButton_Is_Not_Pressesd){
						Wait=false;
						LocalScaleObject.x +=0.01f*Time.deltaTime*12.5f;
						LocalScaleObject.y +=0.013f*Time.deltaTime*13.0f;
						transform.localScale=LocalScaleObject;
						yield return 0;
		}

		// Shrinks back to 0.1, then allows the next pulse; after a press this loop alone runs, so
		// the button keeps shrinking to 0.1 and stops.
		while(transform.localScale.x >0.1f){
			LocalScaleObject.x -=0.01f*Time.deltaTime*12.5f;
			LocalScaleObject.y -=0.013f*Time.deltaTime*13.0f;
			transform.localScale=LocalScaleObject;
			yield return 0;
		}
		Wait=true;

	}


}
