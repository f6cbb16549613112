/*
 * At start, if the handbrake is not pressed, sets the slider's maximum to 20. Otherwise it sets
 * the slider's value to 0 and leaves the maximum unchanged.
 */
using UnityEngine;

public class GivingMaxSpeedToSliderAcordingtoTrainSpeed : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{
		if(!HandBrakeScript.HandBrakeIsPressed)
		{
			GetComponent<UnityEngine.UI.Slider>().maxValue = 20;
		}
		else
		{
			GetComponent<UnityEngine.UI.Slider>().value = 0;
		}
	}

}
