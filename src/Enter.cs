/*
 * When the engine enters a station trigger, this shows the stop-at-station text for 2 seconds. It
 * also marks the passenger button as not pressed, turns the passenger camera view on, and makes
 * the passenger button texture fully opaque. Exit reverses these settings when the engine reaches
 * the matching exit trigger.
 */
using UnityEngine;

public class Enter : MonoBehaviour {

	public static GameObject StopAtStationEffect;
	public GameObject PassengerButtonGuiTextureFading;
	public GameObject StopAtStationTextEffect;

	void Awake ()
	{
		if(StopAtStationTextEffect != null)
		{
			StopAtStationTextEffect.SetActive (false);
		}
	}
	void OnTriggerEnter (Collider col) 
	{

		// The name check on this object keeps the engine's own trigger from acting on itself.
		if(transform.gameObject.name != "Train06_Engine (1)" && col.gameObject.name == "Train06_Engine (1)")
		{

			if(StopAtStationTextEffect != null)
			{
				StopAtStationTextEffect.SetActive (true);
			}

			Invoke("DeactiveText", 2);
			PassengerButtonScalling.PassengerButton_Is_Not_Pressesd = true;
			Enable_AND_Disable_Button.PassengerCameraView = true;

			// Color is a struct, so it is copied, its alpha changed, and then written back.
			Color tempAlpha = PassengerButtonGuiTextureFading.GetComponent<GUITexture>().color;
			tempAlpha.a = 1f;
			PassengerButtonGuiTextureFading.GetComponent<GUITexture>().color = tempAlpha;
		}


	}
	void DeactiveText()
	{
		if(StopAtStationTextEffect != null)
		{
			StopAtStationTextEffect.SetActive (false);
		}
		
	}

}
