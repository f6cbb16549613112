/*
 * Each frame sets the Rigidbody velocity to speed times direction, component by component; the
 * defaults give 10 units per second along negative x.
 */
using UnityEngine;

public class MoveScript : MonoBehaviour {

	private Vector3 movement;
	public Vector3 speed = new Vector3 (10.0f, 10.0f, 10.0f);
	public Vector3 direction = new Vector3 (-1.0f, 0.0f, 0.0f);

	void Update () {

		movement = new Vector3 (speed.x * direction.x,  speed.y * direction.y, speed.z * direction.z);
		GetComponent<Rigidbody> ().velocity = movement;
		if (gameObject.name == "Train06_Engine (1)") {

		}
	}
}
