/*
 * Shows a floating GUIText popup on two trigger events: entering a stop zone while XP reports at
 * least one passenger, and touching a coin. Each trigger moves the text to screen centre, makes it
 * fully opaque, stops any running fade and starts Fade, which raises the text and lowers its alpha
 * every frame until it reaches zero. Awake hides the text and zeroes the static stop counters. The
 * counters are read by other scripts. Leaving a stop zone clears XP's passenger count.
 */
using UnityEngine;
using System.Collections;

public class GUITEXTEFFECT : MonoBehaviour {

	private Color color;
	
	public GameObject GuiTextGameObject;
	
	private bool SomeThingCollideWithGoat;
	
	private GameObject NameOfGameObjectWhichYouWantToUntagge;
	
	public static  int TotalNumberOfPassengerStops = 0; // Total Number of Passenger stop
	
	public static int PassengerStopsAtWhichTrainStop;
	
	
	
	private Vector3 TempPosition;
	
	private Color TempColor;
	
	private void OnTriggerEnter(Collider col)
	{
	
	// The passenger count is raised by XP's trigger handler, so a stop only counts after a
	// passenger or an XP point was collected.
	if(col.gameObject.tag == "ForGuiTextEffect" && XP.HowMuchPassengerInTheTrain_ForGuiEffect>=1)  // In XP Script
	{
	
	if(TrainTouchTheCar_Or_Not1.TrainHitTheCar) // When Train hit The Car then Show There is a Bonus We give you XP 20
	{
		PassengerStopsAtWhichTrainStop++;
		
		
		GuiTextGameObject.GetComponent<GUIText>().transform.position = new Vector3(0.5f, 0.5f,0.5f);
		
		Color TempColor = GuiTextGameObject.GetComponent<GUIText>().material.color;
		TempColor.a = 1f;
		GuiTextGameObject.GetComponent<GUIText>().material.color = TempColor;
		
		// Stopping the old fade first keeps two coroutines from lowering the same alpha at once.
		StopAllCoroutines();
		StartCoroutine(Fade("XP 20"));
		
		// Clearing the flag means each car hit affects only the next stop.
		TrainTouchTheCar_Or_Not1.TrainHitTheCar = false;
		}
		
		else{
		PassengerStopsAtWhichTrainStop++;
		
		GuiTextGameObject.GetComponent<GUIText>().transform.position = new Vector3(0.5f, 0.5f,0.5f);
		
		Color TempColor = GuiTextGameObject.GetComponent<GUIText>().material.color;
		TempColor.a = 1f;
		GuiTextGameObject.GetComponent<GUIText>().material.color = TempColor;
		
		
		
		StopAllCoroutines();
		StartCoroutine(Fade("XP 20"));}
	
	}

	if(col.gameObject.tag == "WoodCoins")
	{
	GuiTextGameObject.GetComponent<GUIText>().transform.position = new Vector3(0.5f, 0.5f,0.5f);
		
		Color TempColor = GuiTextGameObject.GetComponent<GUIText>().material.color;
		TempColor.a = 1f;
		GuiTextGameObject.GetComponent<GUIText>().material.color = TempColor;
		
	StopAllCoroutines();
	StartCoroutine(Fade("+15"));
	}
	
	}
	
	
	private void OnTriggerExit(Collider col)
	{
		if(col.gameObject.tag == "ForGuiTextEffect")
		{
		// Resetting here means the next stop needs new passengers before it counts.
		XP.HowMuchPassengerInTheTrain_ForGuiEffect = 0;
		}
	}
	
	void Untagged()
	{
		if(NameOfGameObjectWhichYouWantToUntagge != null)
		{
	NameOfGameObjectWhichYouWantToUntagge.tag = "Untagged";
		}
	}
	
	
	void Awake()
	{
	 Color TempColor = GuiTextGameObject.GetComponent<GUIText>().material.color;
     // Alpha 0 keeps the text hidden until the first trigger sets it back to 1.
     TempColor.a = 0f; GuiTextGameObject.GetComponent<GUIText>().material.color = TempColor;
	 
	 GUITEXTEFFECT.TotalNumberOfPassengerStops = 0;
	 
	 GUITEXTEFFECT.PassengerStopsAtWhichTrainStop = 0;
	}
	
	IEnumerator Fade(string text)
	{
		GuiTextGameObject.GetComponent<GUIText>().text =  text;
		
		while(GuiTextGameObject.GetComponent<GUIText>().material.color.a > 0.0f) {
			// When this flag is set, the fade ends at once and the text keeps its current alpha.
			if(SomeThingCollideWithGoat)
			{
				break;}
			
			TempPosition = GuiTextGameObject.GetComponent<GUIText>().transform.position;
			// The text rises 0.24 units per second.
			TempPosition.y += 0.3f * Time.deltaTime * 0.8f;
			
			GuiTextGameObject.GetComponent<GUIText>().transform.position = TempPosition;
			
			
			
			Color TempColor = GuiTextGameObject.GetComponent<GUIText>().material.color;
			// Alpha falls 0.3 per second, so a fade from 1 takes about 3.3 seconds, in which time
			// the text rises about 0.8 units.
			TempColor.a -= 0.3f * Time.deltaTime * 1f;
			
			GuiTextGameObject.GetComponent<GUIText>().material.color = TempColor;
			yield return 0;
		}
	}
}
