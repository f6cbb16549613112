/*
 * Rates a finished run by the passenger-stop count in GUITEXTEFFECT and animates up to three star
 * objects. Start runs as a coroutine: it picks the star count, then grows each star in order
 * through GrowStar until its x scale reaches 0.2.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class StarAccordintToScore : MonoBehaviour
{
	public GameObject Star1;
	public GameObject Star2;
	public GameObject Star3;
	public int Stars = 0;
	//==================================================
	public virtual IEnumerator Start()
	{
		print("Total Number of Stops: " + GUITEXTEFFECT.TotalNumberOfPassengerStops);
		print("Stops at which Train Stops: " + GUITEXTEFFECT.PassengerStopsAtWhichTrainStop);
		int StopsAtWhichTrainStop = GUITEXTEFFECT.PassengerStopsAtWhichTrainStop;
		// Three or more stops served give three stars, exactly two give two, and zero, one or a
		// negative count give one.
		if (StopsAtWhichTrainStop >= 3)
		{
			print("3 Start");
			Stars = 3;
		}
		else if (StopsAtWhichTrainStop > 1 && StopsAtWhichTrainStop <= 2)
		{
			print("2 Start");
			Stars = 2;
		}
		else
		{
			Stars = 1;
		}
		// Stars can only be 1, 2 or 3 here, so exactly one of the three blocks below runs.
		if (Stars == 1)
		{
			while (Star1.transform.localScale.x < 0.2f)
			{
				GrowStar(Star1);
				// Yielding null waits one frame, so each star grows over several frames and the
				// next starts only once it is done.
				yield return null;
			}
		}
		if (Stars > 1 && Stars <= 2)
		{
			while (Star1.transform.localScale.x < 0.2f)
			{
				GrowStar(Star1);
				yield return null;
			}
			while (Star2.transform.localScale.x < 0.2f)
			{
				GrowStar(Star2);
				yield return null;
			}
		}
		if (Stars > 2)
		{
			while (Star1.transform.localScale.x < 0.2f)
			{
				GrowStar(Star1);
				yield return null;
			}
			while (Star2.transform.localScale.x < 0.2f)
			{
				GrowStar(Star2);
				yield return null;
			}
			while (Star3.transform.localScale.x < 0.2f)
			{
				GrowStar(Star3);
				yield return null;
			}
		}
	}
	
	private void GrowStar(GameObject star)
	{
		Vector3 scale = star.transform.localScale;
		// Growth is per second: x gains 0.35 and y 0.525, so at 60 fps x rises about 0.0058 per
		// frame. Only x is tested against 0.2.
		scale.x = scale.x + 0.01f * Time.deltaTime * 35;
		scale.y = scale.y + 0.015f * Time.deltaTime * 35;
		star.transform.localScale = scale;
	}
}
