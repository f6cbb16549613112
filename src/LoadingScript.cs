using UnityEngine;

public class LoadingScript : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	// Waits 6 seconds on the loading screen, then shows the interstitial and opens Menu.
	Invoke("LoadLevel", 6f);
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	
	
	void LoadLevel()
	{
		AdsManager.Instance.ShowInterstitial();

		Application.LoadLevelAsync("Menu");
	}
	
	
}
