using UnityEngine;
using System.Collections;

/// <summary>
/// Result screen: grows the star objects one after another, based on the stops served in the round.
/// </summary>
public class StarAccordintToScore : MonoBehaviour {
	
	
	public GameObject Star1;
	private Vector3 TempScale;
	public GameObject Star2;
	public GameObject Star3;
	private int Stars;
	
	
	// Use this for initialization
	
	
	
	IEnumerator Start()
	{
		
		// Reads statics left over from the finished round. They are reset only when a
		// GUITEXTEFFECT wakes.
		print("Total Number of Stops: " + GUITEXTEFFECT.TotalNumberOfPassengerStops);
		
		print("Stops at which Train Stops: " + GUITEXTEFFECT.PassengerStopsAtWhichTrainStop);
		int TotalNumberOfStop = GUITEXTEFFECT.TotalNumberOfPassengerStops; // Total Number of Passenger Stop
		
		int StopsAtWhichTrainStop = GUITEXTEFFECT.PassengerStopsAtWhichTrainStop; // Stop of At whcih Train Stop
		
		
		// 3 or more stops give 3 stars. Every other count, including 0, gives 2.
		if(StopsAtWhichTrainStop>2)
		{
			print("3 Start");
			Stars = 3;
			
		}
		
		else if(StopsAtWhichTrainStop>1 && StopsAtWhichTrainStop<=2)
		{
			print("2 Start");
			
			Stars = 2;
			
		}
		
		
		else
		{
			Stars = 2;
		}
		
		
		if(Stars==1)
		{
			
			// Each star grows until its x scale reaches 0.2. x rises 0.35 per second and y 0.525,
			// so from 0 it takes about 0.57 seconds.
			while(Star1.transform.localScale.x<0.2f)
			{
				
				
				TempScale = Star1.transform.localScale;
				
				TempScale.x += (0.01f * Time.deltaTime) * 35f;
				
				TempScale.y += (0.015f * Time.deltaTime) * 35f;
				
				Star1.transform.localScale = TempScale;
				
				
				yield return 0;
				
				
			}
			
			
		}
		
		
		else if(Stars>1 && Stars<=2)
		{
			
			while(Star1.transform.localScale.x<0.2f)
			{
				
				
				TempScale = Star1.transform.localScale;
				
				TempScale.x += (0.01f * Time.deltaTime) * 35f;
				
				TempScale.y += (0.015f * Time.deltaTime) * 35f;
				
				Star1.transform.localScale = TempScale;
				
				
				yield return 0;
				
				
			}
			
			
			// The loops yield every frame, so Star2 starts only after Star1 reaches full size.
			while(Star2.transform.localScale.x<0.2f)
			{
				
				
				TempScale = Star2.transform.localScale;
				
				TempScale.x += (0.01f * Time.deltaTime) * 35f;
				
				TempScale.y += (0.015f * Time.deltaTime) * 35f;
				
				Star2.transform.localScale = TempScale;
				
				
				yield return 0;
				
				
			}
			
			
			
			
		}
		else if(Stars>2)
		{
			
			while(Star1.transform.localScale.x<0.2f)
			{
				
				
				TempScale = Star1.transform.localScale;
				
				TempScale.x += (0.01f * Time.deltaTime) * 35f;
				
				TempScale.y += (0.015f * Time.deltaTime) * 35f;
				
				Star1.transform.localScale = TempScale;
				
				
				yield return 0;
				
				
			}
			
			
			while(Star2.transform.localScale.x<0.2f)
			{
				
				
				TempScale = Star2.transform.localScale;
				
				TempScale.x += (0.01f * Time.deltaTime) * 35f;
				
				TempScale.y += (0.015f * Time.deltaTime) * 35f;
				
				Star2.transform.localScale = TempScale;
				
				
				yield return 0;
				
				
			}
			while(Star3.transform.localScale.x<0.2f)
			{
				
				
				TempScale = Star3.transform.localScale;
				
				TempScale.x += (0.01f * Time.deltaTime) * 35f;
				
				TempScale.y += (0.015f * Time.deltaTime) * 35f;
				
				Star3.transform.localScale = TempScale;
				
				
				yield return 0;
				
				
			}
			
			
			
			
		}
		
		
	}
}
