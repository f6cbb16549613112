/*
 * Loads the GameOver scene when the engine enters this trigger before any passenger stop has been
 * counted.
 */
using UnityEngine;

public class GameOverIfScoreIsless : MonoBehaviour {
	
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.name == "Train06_Engine (1)" && GUITEXTEFFECT.PassengerStopsAtWhichTrainStop<1)
			
		{
			
			Application.LoadLevelAsync("GameOver");
		}
	}
}
