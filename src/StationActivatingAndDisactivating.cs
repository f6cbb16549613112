/*
 * Records the train's starting position in a static field and hides all station children; any
 * trigger entry shows them again.
 */
using UnityEngine;

public class StationActivatingAndDisactivating : MonoBehaviour {

	public GameObject PlayerTrain;

	public static Vector3 TrainPositionForStation;

	void Awake() {
		TrainPositionForStation = PlayerTrain.transform.position;
		foreach(Transform t in transform) {
			t.gameObject.SetActive(false);
		}
	}
	
	void Start () {
		
	}
	
	void Update () {
		
	}

	void OnTriggerEnter(Collider col) {
		foreach(Transform t in transform) {
			t.gameObject.SetActive(true);
		}
	}
}
