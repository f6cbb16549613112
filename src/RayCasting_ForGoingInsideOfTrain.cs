/*
 * Casts a 100-unit ray forward on the chosen layers each frame. When it hits an object tagged
 * Player and the passenger button is pressed, with either slow animal speed or the handbrake on,
 * it sets the boarding flag after 0.1 seconds; this flag is never cleared here.
 */
using UnityEngine;

public class RayCasting_ForGoingInsideOfTrain : MonoBehaviour {

	public LayerMask layer;
	RaycastHit hit;

	public bool You_Can_Go_Inside_The_Train;

	public bool OnlyOnce = true;

	void Start () {
	
	}

	void Update () {
		if(Physics.Raycast(transform.position, gameObject.transform.forward, out hit, 100, layer)) {
			if (hit.transform.gameObject.tag == "Player") {
				if(AnimalsOutSideScript.Speed <= 0.5f && PassengerButton.PassengerButton_Is_Pressesd == true) {
					Invoke("GoInsideTheTrain", 0.1f);
					OnlyOnce = false;
				}
				if(PassengerButton.PassengerButton_Is_Pressesd == true && HandBrakeScript.HandBrakeIsPressed == true) {
					Invoke("GoInsideTheTrain", 0.1f);
				}
			}
		}
	}

	void OnTriggerEnter(Collider col) {
	
	}

	void GoInsideTheTrain() {
		You_Can_Go_Inside_The_Train = true;
	}
}
