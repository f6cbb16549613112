/*
 * Sets Run on the first trigger entry by any collider.
 */
using UnityEngine;

public class RunStag : MonoBehaviour {
	public bool Run;

	void Start () {
	
	}

	void Update () {
	
	}

	void OnTriggerEnter(Collider col) {
		Run = true;
	}
}
