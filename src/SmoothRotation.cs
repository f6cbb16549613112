/*
 * Turns the object smoothly toward Target's direction. Because y and z are zeroed, only the world
 * x component remains, so the object faces along plus or minus x.
 */
using UnityEngine;

public class SmoothRotation : MonoBehaviour {
	
	public Transform Target;
	public float RotationSpeed;

	Quaternion _lookRotation;
	Vector3 _direction;

	void Update () {
		_direction = (Target.position - transform.position).normalized;
		_direction.y = 0;
		_direction.z = 0;
		_lookRotation = Quaternion.LookRotation(_direction);

		transform.rotation = Quaternion.Slerp(transform.rotation, _lookRotation, Time.deltaTime * RotationSpeed);
	}
}
