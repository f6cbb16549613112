/*
 * Lets the player choose animal or passenger mode by clicking one of two GUI textures. The choice
 * is stored under the PlayerPrefs key "Animals", which PassengerScript reads, and then SelectLevel
 * is loaded.
 */
using UnityEngine;

public class Select_Animal_Or_Passenger : MonoBehaviour {

	public GameObject Animal;
	public GameObject Passenger;

	bool ActiveButton;

	void Start () {
		// Clicks are ignored for the first half second.
		Invoke("ActiveButtonFunc",0.5f);
	}
	
	void Update () {
		if(ActiveButton == true) {
			if(Input.GetMouseButtonDown(0) && Animal.GetComponent<GUITexture>().HitTest(Input.mousePosition)) {
				PlayerPrefs.SetInt("Animals", 1);
				ChaneOpacity(Animal.GetComponent<GUITexture>());
				Application.LoadLevel("SelectLevel");
			}
			else if(Input.GetMouseButtonDown(0) && Passenger.GetComponent<GUITexture>().HitTest(Input.mousePosition)) {
				PlayerPrefs.SetInt("Animals", 0);
				ChaneOpacity(Passenger.GetComponent<GUITexture>());
				Application.LoadLevel("SelectLevel");
			}
		}
	}
	void ActiveButtonFunc() {
		ActiveButton = true;
	}

	/// <summary>
	/// Only the alpha changes, dimming the clicked texture to 0.2.
	/// </summary>
	void ChaneOpacity(GUITexture Obj) {
		Color t = Obj.color;
		t.a = 0.2f;
		Obj.color = t;
	}
}
