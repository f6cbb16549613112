/*
 * Ends the level when the engine stays in this trigger at a speed above a limit that depends on
 * the active train. Train 1 and the all-zero default use DisableSpeed_Train1, and train 2 uses
 * DisableSpeed_Train2. Trains 3 and 4 are not checked. Going too fast hides the "Sound" object,
 * sets the static flag the camera script reacts to, and starts a chain of two one-second Invokes
 * that loads GameOver.
 */
using UnityEngine;

public class DisablingTheTrainOnTheTrack : MonoBehaviour {

	public float DisableSpeed_Train1;
	public float DisableSpeed_Train2;
	/// <summary>
	/// Static, so it keeps its value across scene loads; Awake clears it for each level.
	/// </summary>
	public static bool DisableTheTrainOnTheTrack;
	// Use this for initialization
	void Awake ()
	{
		DisableTheTrainOnTheTrack = false;
	}
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerStay(Collider col)
	{
		if(col.gameObject.name == "Train06_Engine (1)")
		{
			if(PlayerPrefs.GetInt("Train1_Active_Level") == 0 && PlayerPrefs.GetInt("Train2_Active_Level") == 0 && PlayerPrefs.GetInt("Train3_Active_Level") == 0 && PlayerPrefs.GetInt("Train4_Active_Level") == 0 || PlayerPrefs.GetInt("Train1_Active_Level") == 1)
			{
				if(AdjustSpeedOfTrain.CheckingSpeed > DisableSpeed_Train1)
				{
					GameObject.Find("Sound").SetActive(false);
					// Turning off the collider stops further OnTriggerStay calls, so the Invoke
					// chain starts only once.
					transform.GetComponent<BoxCollider>().enabled = false;
					DisableTheTrainOnTheTrack = true;
					Invoke ("DisableIt", 1);
				}
				
			}
			else if(PlayerPrefs.GetInt("Train2_Active_Level") == 1)
			{
				if(AdjustSpeedOfTrain.CheckingSpeed > DisableSpeed_Train2)
				{
					GameObject.Find("Sound").SetActive(false);
					transform.GetComponent<BoxCollider>().enabled = false;
					DisableTheTrainOnTheTrack = true;
					Invoke ("DisableIt", 1);
				}	
			}
		
		}
	}

	void DisableIt()
	{
		DisableTheTrainOnTheTrack = true;
		Invoke ("TimeScaleBackToNormal", 1);
	}
	void TimeScaleBackToNormal()
	{
		// Saves the current scene name so the GameOver scene can reload it.
		PlayerPrefs.SetString("RestartLevelName", Application.loadedLevelName);
		Application.LoadLevelAsync("GameOver");
		Time.timeScale = 1f;
		print("LOADLEVEL");
	}
}
