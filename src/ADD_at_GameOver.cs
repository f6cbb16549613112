using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Holds no behaviour, since Start and Update are both empty.
/// </summary>
public class ADD_at_GameOver : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}// end start
	
	// Update is called once per frame
	void Update () {

	}// end update
}
