/*
 * A touch that begins on this GUITexture sets the handbrake flag. The next Update then sets train
 * speed, animal speed and the slider to 0 once, and records that speed. The flag is cleared when
 * AdjustSpeedOfTrain.currentSpeed moves away from the recorded value.
 */
using UnityEngine;

public class HandBrakeScript : MonoBehaviour {


	public static bool HandBrakeIsPressed = false;
	private float sliderValue;
	private GameObject SliderObj;
	private bool OnlyOnce = true;
	// Use this for initialization

	void Awake ()
	{
		// Needs an active object named "Slider" when this script wakes, because GameObject.Find
		// skips inactive objects.
		SliderObj = GameObject.Find("Slider");
	}
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () 
	{





		foreach(Touch touch in Input.touches)
		{
			
				if(GetComponent<GUITexture>().HitTest (touch.position) && touch.phase == TouchPhase.Began )
			{
				print ("HandBrakeIsPressed");
				HandBrakeIsPressed = true;
			}
		}

		if(HandBrakeIsPressed && OnlyOnce)
		{
			AdjustSpeedOfTrain.currentSpeed = 0;
			AnimalsOutSideScript.Speed = 0;
			// The chained assignment sets AnimalsOutSideScript.Speed and the slider value to 0
			// together.
			SliderObj.GetComponent<UnityEngine.UI.Slider>().value = AnimalsOutSideScript.Speed = 0;
			sliderValue = AdjustSpeedOfTrain.currentSpeed;
			OnlyOnce = false;
		}

		if(HandBrakeIsPressed && !OnlyOnce && sliderValue != AdjustSpeedOfTrain.currentSpeed)
		{
			HandBrakeIsPressed = false;
			OnlyOnce = true;
		}
	}
}
