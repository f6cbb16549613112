/*
 * Decides each frame which camera object is active, using two static flags and taps on this
 * object's GUITexture. While Enable_AND_Disable_Button.PassengerCameraView is true, only the
 * passenger camera shows and the button is hidden. On the first frame after that flag clears, the
 * camera that Counter selects is brought back and the button reappears. A tap steps Counter and
 * switches among the above, front, side and top cameras. When
 * DisablingTheTrainOnTheTrack.DisableTheTrainOnTheTrack is set, every camera is hidden and
 * DestroyView is shown, whatever was chosen earlier that frame.
 */
using UnityEngine;

public class CameraViewHandlingButton : MonoBehaviour 
{

	public GameObject AboveView;
	public GameObject FronView;
	public GameObject SideView;
	public GameObject TopView;
	public GameObject PassengerView;
	public GameObject DestroyView;
	/// <summary>
	/// Selected camera: 0 is above, 1 is front, 2 is side, 3 is top. It keeps its value while the
	/// passenger view is forced, so the earlier choice comes back afterwards.
	/// </summary>
	private int Counter = 0;
	public bool OnlyOnce = false;
	public GameObject DisableCameraButton_InPassengerView;
	private int CameraNumber;
	void Awake ()
	{
		// The button starts hidden. It first appears when the passenger view ends or when a tap
		// lands on it.
		transform.GetComponent<GUITexture>().enabled = false;
	}

	// Update is called once per frame
	void Update () 
	{
		if(Enable_AND_Disable_Button.PassengerCameraView)
		{
			AboveView.gameObject.SetActive(false);
			FronView.gameObject.SetActive(false);
			SideView.gameObject.SetActive (false);
			TopView.gameObject.SetActive(false);
			PassengerView.gameObject.SetActive(true);

			transform.GetComponent<GUITexture>().enabled = false;
			// OnlyOnce records that the passenger view was shown. On the first frame after the flag
			// clears, the camera Counter points at is restored and the button reappears.
			OnlyOnce = true;
		}
		else if(OnlyOnce)
		{
			OnlyOnce = false;
		// Restores the camera selected before the passenger view took over.
		if(Counter == 0)
		{							
			transform.GetComponent<GUITexture>().enabled = true;
			FronView.gameObject.SetActive(false);
			SideView.gameObject.SetActive (false);
			TopView.gameObject.SetActive(false);
			PassengerView.gameObject.SetActive(false);
			AboveView.gameObject.SetActive(true);				
		}
		else if(Counter == 1)
		{
			transform.GetComponent<GUITexture>().enabled = true;
			SideView.gameObject.SetActive (false);
			TopView.gameObject.SetActive(false);
			PassengerView.gameObject.SetActive(false);
			AboveView.gameObject.SetActive(false);
			FronView.gameObject.SetActive(true);				
		}
		else if(Counter == 2)
		{
			transform.GetComponent<GUITexture>().enabled = true;
			AboveView.gameObject.SetActive(false);
			FronView.gameObject.SetActive(false);
			TopView.gameObject.SetActive(false);
			PassengerView.gameObject.SetActive (false);
			SideView.gameObject.SetActive (true);				
		}
		else if(Counter == 3)
		{
			transform.GetComponent<GUITexture>().enabled = true;
			AboveView.gameObject.SetActive(false);
			FronView.gameObject.SetActive(false);
			SideView.gameObject.SetActive (false);
			PassengerView.gameObject.SetActive(false);
			TopView.gameObject.SetActive(true);		
	

		}
		}

			// Taps are read even while the passenger view is forced. The passenger block overrides
			// that choice on the next frame.
			if(Input.GetMouseButtonDown(0) && GetComponent<GUITexture>().HitTest(Input.mousePosition))
			{			
		
				transform.GetComponent<GUITexture>().enabled = true;
				// Wraps at 3. For example, a tap when Counter is 3 makes it 4, which resets to 0,
				// so the above camera is shown.
				Counter ++;
				if(Counter > 3)
				{
					Counter = 0;
				}

		
				if(Counter == 0)
				{
					FronView.gameObject.SetActive(false);
					SideView.gameObject.SetActive (false);
					TopView.gameObject.SetActive(false);
					PassengerView.gameObject.SetActive(false);
					AboveView.gameObject.SetActive(true);				
				}
				else if(Counter == 1)
				{
					AboveView.gameObject.SetActive(false);
					SideView.gameObject.SetActive (false);
					TopView.gameObject.SetActive(false);
					PassengerView.gameObject.SetActive(false);
					FronView.gameObject.SetActive(true);				
				}
				else if(Counter == 2)
				{
					AboveView.gameObject.SetActive(false);
					FronView.gameObject.SetActive(false);
					TopView.gameObject.SetActive(false);
					PassengerView.gameObject.SetActive (false);
					SideView.gameObject.SetActive (true);				
				}
				else if(Counter == 3)
				{
					AboveView.gameObject.SetActive(false);
					FronView.gameObject.SetActive(false);
					SideView.gameObject.SetActive (false);
					PassengerView.gameObject.SetActive(false);
					TopView.gameObject.SetActive(true);				
				}
			}

		// Checked last, so the destroy view replaces any camera chosen above in the same frame.
		if(DisablingTheTrainOnTheTrack.DisableTheTrainOnTheTrack)
		{

			AboveView.gameObject.SetActive(false);
			FronView.gameObject.SetActive(false);
			SideView.gameObject.SetActive (false);
			TopView.gameObject.SetActive(false);
			PassengerView.gameObject.SetActive(false);
			DestroyView.gameObject.SetActive(true);				
		}
		}

}
