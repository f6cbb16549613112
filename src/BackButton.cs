using UnityEngine;
using StartApp;
public class BackButton : MonoBehaviour {
	
	// Use this for initialization
	void Start () {

		StartAppWrapper.init();
		StartAppWrapper.loadAd(); // call before showAd() to preload ad content
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Input.GetMouseButtonDown(0) && GetComponent<GUITexture>().HitTest(Input.mousePosition))
		{
			StartAppWrapper.showAd();
			StartAppWrapper.loadAd(); // call before showAd() to preload ad content

			// Each scene goes back to its parent screen, and Menu quits the app. The ad is shown
			// before any scene change, then another is preloaded.
			if(Application.loadedLevelName == "Menu")
			{
				Application.Quit();
			}
			if(Application.loadedLevelName == "SelectCircus_Passenger_Transport")
			{
				Application.LoadLevel("Menu");
			}
			if(Application.loadedLevelName == "SelectLevel")
			{
				Application.LoadLevel("SelectCircus_Passenger_Transport");
			}
		}
		
	}
}
