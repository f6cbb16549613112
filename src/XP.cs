/*
 * Counts points on trigger entry and keeps the static passenger count that GUITEXTEFFECT checks
 * when a stop is reached.
 */
using UnityEngine;

public class XP : MonoBehaviour {
	
	public static int HowMuchPassengerInTheTrain_ForGuiEffect;
	
	public static int Points = 0;
	
	
	void Awake()
	{
		// Static values survive scene loads, so Points is zeroed here.
		Points = 0;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "Passenger")
		{
			HowMuchPassengerInTheTrain_ForGuiEffect++;
			Points++;
			// Destroying the collider component, not the object, stops it from triggering again.
			Destroy(col);
		}
		else if(col.gameObject.tag == "CarXpPoint")
		{
			Points++;
			// Setting the count to 3 makes the next stop pass GUITEXTEFFECT's check of one or
			// more.
			HowMuchPassengerInTheTrain_ForGuiEffect = 3;
		}
		else if(col.gameObject.name == "AnimalXpPoint")
		{
			Points++;
			HowMuchPassengerInTheTrain_ForGuiEffect = 3;
		}
	}
}
