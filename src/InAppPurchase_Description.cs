/*
 * Each frame, writes the name, description and price labels for the train chosen by the shared
 * shop index CounterForRhino.
 */
using UnityEngine;

public class InAppPurchase_Description : MonoBehaviour {

	public GameObject RhinoName;
	
	public GameObject RhinoDescription;
	
	public GameObject Price;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	// Only values 0 to 3 change the labels, and any other index leaves them as they were.
	if(Button_Which_Show_Rhino_OneByOne.CounterForRhino == 0 ) // Default Train
	{
	RhinoName.GetComponent<GUIText>().text = "Indian Train";
	
	RhinoDescription.GetComponent<GUIText>().text = " Speed : 50 Mph ";
		// The price label is hidden for the first train.
		Price.GetComponent<GUIText>().enabled = false;
	}
	
	else if(Button_Which_Show_Rhino_OneByOne.CounterForRhino == 1 ) // Train 2
	{
	RhinoName.GetComponent<GUIText>().text = "Australian Train";
	
	RhinoDescription.GetComponent<GUIText>().text = " Speed : 100 Mph";
	Price.GetComponent<GUIText>().enabled = true;
		
		// When Train2_Active is 1, the price text is not rewritten and keeps its last value.
		if(PlayerPrefs.GetInt("Train2_Active") != 1)
		{
		Price.GetComponent<GUIText>().text = "1.5$";
		}
		
	}
	
	
	else if(Button_Which_Show_Rhino_OneByOne.CounterForRhino == 2 ) // Train 3
	{
	RhinoName.GetComponent<GUIText>().text = "Freight Train";
	
	RhinoDescription.GetComponent<GUIText>().text = " Speed : 140 Mph";
		Price.GetComponent<GUIText>().enabled = true;
		if(PlayerPrefs.GetInt("Train3_Active") != 1)
		{
		Price.GetComponent<GUIText>().text = "2$";}
	
	}
	
	
	
	else if(Button_Which_Show_Rhino_OneByOne.CounterForRhino == 3 ) // Train 4
	{
	RhinoName.GetComponent<GUIText>().text = "Armoured Rhino";
	
	RhinoDescription.GetComponent<GUIText>().text = " Power : Infinity HP \n\nSpeed : 55 mph";
		Price.GetComponent<GUIText>().enabled = true;
		
		// The price for index 3 is shown whatever the ownership.
		Price.GetComponent<GUIText>().text = "3$";
	
	}
	
	
	}
}
