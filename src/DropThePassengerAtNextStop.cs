using UnityEngine;

/// <summary>
/// Station trigger whose behavior depends on this object's name. "Drop_The_Passenger_At_Next_Stop"
/// resets the PassengerScript flags and counter when the engine arrives. "EndPoint" finishes the
/// run: it forces the passenger view, stops the train, hides the slider, turns on the fade after 6
/// seconds, and unlocks the next track. Animal mode and passenger mode store their unlocks under
/// separate keys. The engine leaving any of these triggers resets the instantiate counter.
/// </summary>
public class DropThePassengerAtNextStop : MonoBehaviour {

	public GameObject SliderUI;
	public GameObject Carriage_A_WayPoints_For_Dropping_Passenger;
	public GameObject Carriage_B_WayPoints_For_Dropping_Passenger;
	public GameObject ForGuiText_StopAtTheStation;
	private bool OnlyOnce = true;

	/// <summary>
	/// Static, so Awake resets it for each level. It is set only at the end point when not in
	/// animal mode.
	/// </summary>
	public static bool Not_Drop_Passenger_At_The_First_Stop = false;

	void Awake () 
	{
		AnimalsOutSideScript.AnimalsGoOutSide = false;
		Not_Drop_Passenger_At_The_First_Stop = false;
		// The fade stays off until the end point is reached, so it does not run when the level
		// starts.
		if(GetComponent<FadeScript>() != null)
		{
			GetComponent<FadeScript>().enabled = false;
		}
		ForGuiText_StopAtTheStation.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {

	}
	void OnTriggerEnter (Collider col) 
	{
		if(transform.gameObject.name == "Drop_The_Passenger_At_Next_Stop" && col.gameObject.name == "Train06_Engine (1)" && gameObject.name != "EndPoint")
		{
			PassengerScript.OnlyOnce = true;
			PassengerScript.OnlyOnce2 = true;
			PassengerScript.CounterForInstantiate = 0;
		}	
		if(col.gameObject.name == "Train06_Engine (1)" && gameObject.name == "EndPoint")
		{
			Enable_AND_Disable_Button.PassengerCameraView = true;
			if(PlayerPrefs.GetInt("Animals") != 1)
			{
				Not_Drop_Passenger_At_The_First_Stop = true;
			}
			else
			{
				AnimalsOutSideScript.AnimalsGoOutSide = true;
			}

			AdjustSpeedOfTrain.currentSpeed = 0;
			SliderUI.gameObject.SetActive (false);
			// Calls this class's FadeScript method by name, which enables the FadeScript
			// component.
			Invoke("FadeScript", 6);
			if(PlayerPrefs.GetInt("Animals") == 1)
			{
				// For example, finishing Track02 with Animals set to 1 saves EnableTrack3 as 1,
				// and passenger mode saves PEnableTrack3. Any other scene name unlocks nothing.
				if(Application.loadedLevelName == "Track01")
				{
					PlayerPrefs.SetInt("EnableTrack2", 1);
				}
				if(Application.loadedLevelName == "Track02")
				{
					PlayerPrefs.SetInt("EnableTrack3", 1);
				}
				if(Application.loadedLevelName == "Track03")
				{
					PlayerPrefs.SetInt("EnableTrack4", 1);
				}
				if(Application.loadedLevelName == "Track04")
				{
					PlayerPrefs.SetInt("EnableTrack5", 1);
				}
			}
			else if(PlayerPrefs.GetInt("Animals") == 0)
			{
				if(Application.loadedLevelName == "Track01")
				{
					PlayerPrefs.SetInt("PEnableTrack2", 1);
				}
				if(Application.loadedLevelName == "Track02")
				{
					PlayerPrefs.SetInt("PEnableTrack3", 1);
				}
				if(Application.loadedLevelName == "Track03")
				{
					PlayerPrefs.SetInt("PEnableTrack4", 1);
				}
				if(Application.loadedLevelName == "Track04")
				{
					PlayerPrefs.SetInt("PEnableTrack5", 1);
				}

			}



		}
	}
	void OnTriggerExit (Collider col) 
	{
		if(col.gameObject.name == "Train06_Engine (1)")
		{
			PassengerScript.CounterForInstantiate = 0;
		}
	}

	void FadeScript ()
	{
		GetComponent<FadeScript>().enabled = true;
	}
}
