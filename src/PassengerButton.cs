using UnityEngine;

public class PassengerButton : MonoBehaviour {

	public static bool PassengerButton_Is_Pressesd = false;

	void Awake(){
		PassengerButton_Is_Pressesd = false;
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Set true by any tap, whatever the alpha; Awake resets it for each scene load.
		if (Input.GetMouseButtonUp (0) && GetComponent<GUITexture> ().HitTest (Input.mousePosition)) {
				PassengerButton_Is_Pressesd = true;
				if (GetComponent<GUITexture> ().color.a >= 1) {

					PassengerButton_Is_Pressesd = true;
				}
		}
	
	}
}
