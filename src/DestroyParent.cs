/*
 * When any collider enters this trigger, destroys the parent object along with this child.
 */
using UnityEngine;

public class DestroyParent : MonoBehaviour {

	void OnTriggerEnter () 
	{
		Destroy(transform.parent.gameObject);
	}
}
