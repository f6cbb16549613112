/*
 * Exit trigger that matches Enter. When the engine arrives, it clears the passenger view flag so
 * the camera script restores the selected camera. It also clears both passenger button flags and
 * dims that button to alpha 0.3.
 */
using UnityEngine;

public class Exit : MonoBehaviour {

	public GameObject PassengerButtonGuiTextureFading;

	void OnTriggerEnter (Collider col) 
	{
		if(col.gameObject.name == "Train06_Engine (1)")
		{

			PassengerButtonScalling.PassengerButton_Is_Not_Pressesd = false;
			Enable_AND_Disable_Button.PassengerCameraView = false;

			Color tempAlpha = PassengerButtonGuiTextureFading.GetComponent<GUITexture>().color;
			tempAlpha.a = 0.3f;
			PassengerButtonGuiTextureFading.GetComponent<GUITexture>().color = tempAlpha;
			PassengerButton.PassengerButton_Is_Pressesd = false;
		}
		
		else
		{
			print ("NOOOOOOOOOOOOOOOOO");
		}

	}
}
