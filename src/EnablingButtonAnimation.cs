/*
 * Watches trigger enter and exit events and matches the colliding object against the engine's
 * object name.
 */
using UnityEngine;

public class EnablingButtonAnimation : MonoBehaviour {
	
	void OnTriggerEnter(Collider col)
	{
	
	if(col.gameObject.name == "Train06_Engine (1)") {

	}
	}

	
	
	void OnTriggerExit(Collider col)
	{
		if(col.gameObject.name == "Train06_Engine (1)")
		{
		
	}
	}
}
