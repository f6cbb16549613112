using UnityEngine;
using UnityEngine.Advertisements;
using Heyzap;

/// <summary>
/// Shows at most one ad per pass. It needs MenuButtons.showAd and OnlyOnce both true, and both are
/// cleared once any ad shows. LevelComplete uses Unity Ads. Other scenes try a Heyzap video first,
/// then an interstitial.
/// </summary>
public class ShowHeyzabAndUnityAdds : MonoBehaviour {

	public static  int Counter = 0;

	// Use this for initialization
	void Start () {

		if(MenuButtons.showAd == true)
		{
			if(Application.loadedLevelName == "LevelComplete")    // if it is completed level than show unity add else heyzap
			{

				if (Advertisement.IsReady () && MenuButtons.OnlyOnce == true) //unity  checking()
				{
					
					Advertisement.Show ();  // it will slow down game
					MenuButtons.OnlyOnce = false;
					MenuButtons.showAd = false;

				}

			}// end of lvletest 

			else
			{

				if (HZVideoAd.isAvailable() == true && MenuButtons.OnlyOnce == true) {
					HZVideoAd.show();
					MenuButtons.OnlyOnce = false;
					MenuButtons.showAd = false;

					}// end of if


				else if( HZInterstitialAd.isAvailable() == true && MenuButtons.OnlyOnce == true)
				{
					HZInterstitialAd.show();  // on stoping the game for a period of time
					MenuButtons.OnlyOnce = false;
					MenuButtons.showAd = false;
				}// end of else if
			}


		}// end add fisrt if



	}// en start

	// Update is called once per frame
	void Update () {

		// Same check each frame, so an ad not ready at scene load is shown as soon as it becomes
		// available.
		if(MenuButtons.showAd == true)
		{
			if(Application.loadedLevelName == "LevelComplete")    // if it is completed level than show unity add else heyzap
			{

				if (Advertisement.IsReady () && MenuButtons.OnlyOnce == true) //unity  checking()
				{

					Advertisement.Show ();  // it will slow down game
					MenuButtons.OnlyOnce = false;
					MenuButtons.showAd = false;

				}

			}// end of lvletest 

			else
			{
				if (HZVideoAd.isAvailable() == true && MenuButtons.OnlyOnce == true) {
					HZVideoAd.show();
					MenuButtons.OnlyOnce = false;
					MenuButtons.showAd = false;

				}// end of if


				else if( HZInterstitialAd.isAvailable() == true && MenuButtons.OnlyOnce == true)
				{
					HZInterstitialAd.show();  // on stoping the game for a period of time
					MenuButtons.OnlyOnce = false;
					MenuButtons.showAd = false;
				}// end of else if
			}


		}// end add fisrt if
		
	}// end update

	
}//end class
