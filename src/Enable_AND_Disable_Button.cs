using UnityEngine;

/// <summary>
/// Holds the static PassengerCameraView flag. Enter sets it, Exit clears it, and the camera
/// switching script reads it. It starts true.
/// </summary>
public class Enable_AND_Disable_Button : MonoBehaviour {

	public GameObject PassengerButtonGuiTextureFading;
	public static bool PassengerCameraView = true;

}
