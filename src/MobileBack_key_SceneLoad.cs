using UnityEngine;

public class MobileBack_key_SceneLoad : MonoBehaviour
{
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{

		// Escape is the Android back key; each scene goes one step back, and Menu quits.
		if (Input.GetKeyDown(KeyCode.Escape)) {//For after clicking on the play button from the menu screen,
			if(Application.loadedLevelName=="Menu"){
					Application.Quit();
			}
			if(Application.loadedLevelName=="SelectCircus_Passenger_Transport"){
				Application.LoadLevel("Menu");
			}
				if(Application.loadedLevelName=="SelectLevel"){
					Application.LoadLevel("SelectCircus_Passenger_Transport");
				}
		}
	               

    
	}
	
}
