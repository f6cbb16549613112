using UnityEngine;

public class PassengerButtonTexture : MonoBehaviour {
	public Texture AnimalTexture,PassengerTexture;
	// Use this for initialization
	void Start (){
		// Null textures leave the existing texture unchanged.
		if (PlayerPrefs.GetInt ("Animals")==1) {
			if(AnimalTexture!=null){
				transform.GetComponent<GUITexture>().texture=AnimalTexture;
			}
		} else if(PassengerTexture!=null) {
			transform.GetComponent<GUITexture>().texture=PassengerTexture;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
