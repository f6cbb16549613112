using UnityEngine;

public class CameraRotation : MonoBehaviour {

	public GameObject target; //the target object
	private Vector3 point; //the coord to the point where the camera looks at
	private float speedMod = 2.0f; //a speed modifier

	void Start (){ //Set up things on the start method
		point = target.transform.position; //get target's coords
		transform.LookAt( point ); //makes the camera look to it
	}
	
	void Update (){ //makes the camera rotate around
		// the "point" coords, rotating around its Y axis, 15 degrees per second times the speed modifier
		point = target.transform.position; //get target's coords
		transform.LookAt( point ); //makes the camera look to it
		transform.RotateAround( point, new Vector3(0.0f, 1.0f, 0.0f), 15 * Time.deltaTime * speedMod);
	}
}
