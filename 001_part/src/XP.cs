using System;
using UnityEngine;

[Serializable]
public class XP : MonoBehaviour
{
	[NonSerialized]
	public static int HowMuchPassengerInTheTrain_ForGuiEffect;
	//=======================================================
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	//=======================================================
	public virtual void OnTriggerEnter(Collider col)
	{
		// Each passenger trigger adds one, and its collider is destroyed so it cannot count twice.
		if (col.gameObject.tag == "Passenger")
		{
			HowMuchPassengerInTheTrain_ForGuiEffect++;
			UnityEngine.Object.Destroy(col);
		}
		else if (col.gameObject.tag == "CarXpPoint")
		{
			print("CarXpPoint");
			// Car and animal points set the count straight to 3 rather than adding.
			HowMuchPassengerInTheTrain_ForGuiEffect = 3;
		}
		else if (col.gameObject.name == "AnimalXpPoint")
			HowMuchPassengerInTheTrain_ForGuiEffect = 3;
	}
	
	public void Main()
	{
	}
}
