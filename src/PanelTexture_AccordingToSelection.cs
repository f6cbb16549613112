using UnityEngine;

public class PanelTexture_AccordingToSelection : MonoBehaviour {
	public Texture AnimalTexture,PassengerTexture;
	// Use this for initialization
	void Start () {
		// Animals is 1 for animals; any other value, including unset (0), shows passengers.
		if (PlayerPrefs.GetInt("Animals")==1) {
			GetComponent<GUITexture>().texture=AnimalTexture;
		} else {
			GetComponent<GUITexture>().texture=PassengerTexture;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
