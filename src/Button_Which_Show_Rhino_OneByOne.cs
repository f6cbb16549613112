/*
 * Shows one of four rhino objects at a time, chosen by a counter that clickable GUITexture buttons
 * step through. The object named "NextButton" moves the counter forward and any other object with
 * this script moves it back. Both wrap inside the range 0 to 2. Because the counter is static,
 * every button in the scene steps the same value. After each step, the rhino for that value is
 * shown and the others are hidden.
 */
using UnityEngine;

public class Button_Which_Show_Rhino_OneByOne : MonoBehaviour {

	public GameObject Rhino1;
	public GameObject Rhino2;
	public GameObject Rhino3;
	public GameObject Rhino4;
	/// <summary>
	/// Static, so it is shared by every instance and keeps its value across scene loads; Awake sets
	/// it back to 0.
	/// </summary>
	public static int CounterForRhino = 0;
	// Use this for initialization
	void Awake ()
	{
		// With the counter just set to 0, Awake always shows Rhino1 and hides the other three.
		CounterForRhino = 0;
		if(CounterForRhino == 0)
		{
			Rhino1.gameObject.SetActive(true);
			Rhino2.gameObject.SetActive (false);	
			Rhino3.gameObject.SetActive (false);
			Rhino4.gameObject.SetActive (false);
		}
		else if(CounterForRhino == 1)
		{
			Rhino2.gameObject.SetActive(true);
			Rhino1.gameObject.SetActive (false);	
			Rhino3.gameObject.SetActive (false);
			Rhino4.gameObject.SetActive (false);			
		}
		else if(CounterForRhino == 2)
		{
			Rhino3.gameObject.SetActive(true);
			Rhino2.gameObject.SetActive (false);	
			Rhino1.gameObject.SetActive (false);		
			Rhino4.gameObject.SetActive (false);	
		}
		else if(CounterForRhino == 3)
		{
			Rhino4.gameObject.SetActive(true);
			Rhino2.gameObject.SetActive (false);	
			Rhino1.gameObject.SetActive (false);		
			Rhino3.gameObject.SetActive (false);	
		}
	}

	void Update () 
	{
		if(Input.GetMouseButtonDown(0) && GetComponent<GUITexture>().HitTest(Input.mousePosition))
		{
			if(gameObject.name == "NextButton")
			{
				// Steps forward with wrap: 0 becomes 1, 1 becomes 2, and 2 goes back to 0.
				if(CounterForRhino < 2)
				{
					CounterForRhino ++;
				}
				else 
				{
					CounterForRhino = 0;	
				}
				
				print(CounterForRhino);
			}
			else
			{
				// Steps back with wrap: 2 becomes 1, 1 becomes 0, and 0 goes to 2.
				if(CounterForRhino > 0)
				{
					CounterForRhino --;
				}
				else 
				{
					CounterForRhino = 2;
				}
			}
			
			
			if(CounterForRhino == 0)
			{
				Rhino1.gameObject.SetActive(true);
				Rhino2.gameObject.SetActive (false);	
				Rhino3.gameObject.SetActive (false);
				Rhino4.gameObject.SetActive (false);
			}
			else if(CounterForRhino == 1)
			{
				Rhino2.gameObject.SetActive(true);
				Rhino1.gameObject.SetActive (false);	
				Rhino3.gameObject.SetActive (false);
				Rhino4.gameObject.SetActive (false);			
			}
			else if(CounterForRhino == 2)
			{
				Rhino3.gameObject.SetActive(true);
				Rhino2.gameObject.SetActive (false);	
				Rhino1.gameObject.SetActive (false);		
				Rhino4.gameObject.SetActive (false);	
			}
			else if(CounterForRhino == 3)
			{
				Rhino4.gameObject.SetActive(true);
				Rhino2.gameObject.SetActive (false);	
				Rhino1.gameObject.SetActive (false);		
				Rhino3.gameObject.SetActive (false);	
			}
		}
	}

	/// <summary>
	/// Sets the alpha of the given texture's color to 0.2. Color is a struct, so it is read into a
	/// copy, changed, and written back.
	/// </summary>
	void ChaneOpacity (GUITexture Obj)
	{
		Color tempColor = Obj.GetComponent<GUITexture>().color;
		tempColor.a = 0.2f;
		Obj.GetComponent<GUITexture>().color = tempColor;
	}
}
