/*
 * Sets the GUIText font size once at start, scaled to the screen. The size is 18 times a screen
 * dimension, divided by a divisor chosen from this object's name, then divided by 100. For
 * example, "TextForNumberOfPassengerOnBoard" on a screen 1920 wide gives 1920/5/100 = 3.84, and 18
 * × 3.84 = 69.12, which the int cast cuts to 69.
 */
using UnityEngine;

public class GUITextSize : MonoBehaviour {

	private float difference;

	// Use this for initialization
	void Start () 
	{
		if(gameObject.name == "TextForNumberOfPassengerOnBoard")
		{
			// Dividing by 5f forces float division; with plain integers the result would be cut
			// off before scaling.
			difference = Screen.width/5f/100f;
			GetComponent<GUIText>().fontSize = (int)(18 * difference);
		}
		else if(gameObject.name == "TextFor_StopAtTheStation")
		{
			difference = Screen.width/4f/100f;
			GetComponent<GUIText>().fontSize = (int)(18 * difference);
		}
		else if(gameObject.name == "DifferentTrainName")
		{
			difference = Screen.height / 3.5f/100;
			GetComponent<GUIText>().fontSize = (int)(18 * difference);
		}

		else if(gameObject.name == "Train Specification")
		{
			difference = Screen.height/5f/100f;
			GetComponent<GUIText>().fontSize = (int)(18 * difference);
		}

		else if(gameObject.name == "GameOver_Text")
		{
			difference = Screen.height/2f/100f;
			GetComponent<GUIText>().fontSize = (int)(18 * difference);
		}

		else
		{
			difference = Screen.height/3f/100f;
			GetComponent<GUIText>().fontSize = (int)(18 * difference);
		}
	}


	

}
