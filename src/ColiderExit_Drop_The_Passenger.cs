/*
 * When the engine object named "Train06_Engine (1)" enters this trigger, it hides the
 * stop-at-station text if that text is active and sets PassengerScript.CounterForInstantiate to 0.
 */
using UnityEngine;

public class ColiderExit_Drop_The_Passenger : MonoBehaviour {


	void OnTriggerEnter (Collider col) 
	{
		if(col.gameObject.name == "Train06_Engine (1)")
		{
			if(GameObject.Find("TextFor_StopAtTheStation") != null)
			{
				GameObject.Find("TextFor_StopAtTheStation").SetActive(false);	
			}
			PassengerScript.CounterForInstantiate = 0;
		}
	}



}
