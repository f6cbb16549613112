/*
 * Sets the static TrainHitTheCar flag when a Player-tagged collider enters this object's trigger,
 * and zeroes XP's passenger count.
 */
using System;
using UnityEngine;

[Serializable]
public class TrainTouchTheCar_Or_Not1 : MonoBehaviour
{
	[NonSerialized]
	public static bool TrainHitTheCar;
	//===============================
	public virtual void Start()
	{
		// Clears the shared static flag so each scene starts with no hit.
		TrainHitTheCar = false;
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player")
		{
			if (transform.gameObject.name != "STAG")
			{
				TrainHitTheCar = true;
				// After Hit-------------
				XP.HowMuchPassengerInTheTrain_ForGuiEffect = 0;
			}
			else
			{
				TrainHitTheCar = true;
				// After Hit-------------
				XP.HowMuchPassengerInTheTrain_ForGuiEffect = 0;
				print(XP.HowMuchPassengerInTheTrain_ForGuiEffect);
			}
		}
	}
}
