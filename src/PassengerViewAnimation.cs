/*
 * Animates this camera, in animal mode only, based on PassengerButton.PassengerButton_Is_Pressesd.
 * While the button is not pressed, it plays the static state and counts those frames. While it is
 * pressed, it plays one of two animations chosen by whether that count is even. DisableAnimator
 * turns the animator off and puts the camera back in the pose saved at Start.
 */
using UnityEngine;

public class PassengerViewAnimation : MonoBehaviour {

	Vector3 RestPosition;

	private bool OnlyOnce = true;

	private Quaternion RestRotation;

	/// <summary>
	/// Static, so Awake sets it back to 3. For example, one unpressed frame makes it 4, which is
	/// even, so pressing plays "PassengerCameraAnimation". Two unpressed frames make it 5, so
	/// pressing plays "PassengerCameraAnimation2".
	/// </summary>
	private static int UnpressedFrames = 3;

	void Awake ()
	{
		UnpressedFrames = 3;
		GetComponent<Animator>().enabled = false;
		// Clears the shared pressed flag at load, so the first frames play the static state.
		PassengerButton.PassengerButton_Is_Pressesd = false;
	}

	void Start ()
	{
		// The pose the camera rests in, restored when the animator is turned off.
		RestPosition = transform.position;
		RestRotation = transform.rotation;
	}
	
	// Update is called once per frame
	void Update () {

		if(PlayerPrefs.GetInt("Animals") == 1)
		{
			if(PassengerButton.PassengerButton_Is_Pressesd)
			{
				if(UnpressedFrames % 2 == 0)
				{
					GetComponent<Animator>().enabled = true;
					GetComponent<Animator>().Play("PassengerCameraAnimation");

				}
				else 
				{
					GetComponent<Animator>().enabled = true;
					GetComponent<Animator>().Play("PassengerCameraAnimation2");
				}
			}
			else
			{
				UnpressedFrames ++;
				GetComponent<Animator>().enabled = true;
				GetComponent<Animator>().Play("PassengerCameraStaticAnimation");
			}
		}
	}

	public void DisableAnimator()
	{
		GetComponent<Animator>().enabled = false;
		transform.position = RestPosition;
		transform.rotation = RestRotation;
		print("DisableAnimator");
	}
}
