/*
 * Turns this GUITexture into a scene button: a left click inside it dims it and loads the purchase
 * scene or the menu, depending on which flag is set.
 */
using UnityEngine;

public class InAppButton : MonoBehaviour {
	
	public bool InApp;
	
	public bool BackToMenu;
	// Use this for initialization
	void Start () {
	   
	}
	
	// Update is called once per frame
	void Update () {
	if(InApp)
	{
	if(Input.GetMouseButtonDown(0) && GetComponent<GUITexture>().HitTest(Input.mousePosition))
	{
		ChaneOpacity(this.GetComponent<GUITexture>());
		Application.LoadLevelAsync("InAppPurchase");
	}
	}
		
		
				// If both flags are set, one click starts both loads.
				if(BackToMenu)
	{
	if(Input.GetMouseButtonDown(0) && GetComponent<GUITexture>().HitTest(Input.mousePosition))
	{
		ChaneOpacity(this.GetComponent<GUITexture>());
		Application.LoadLevelAsync("Menu");
	}
	}
	
	}
	
	
		/// <summary>
		/// Sets this object's own texture alpha to 0.2 as click feedback.
		/// </summary>
		void ChaneOpacity(GUITexture Obj)
	{
		Color  Temp = GetComponent<GUITexture>().color;
		Temp.a = 0.2f;
		GetComponent<GUITexture>().color = Temp;
	}
}
