using UnityEngine;
using Heyzap;

public class AdsManager : MonoBehaviour {

	public static AdsManager Instance;

	void Awake () {
		Instance = this;
	}

	// Shows the Heyzap interstitial that the menu fetched, when one is there.
	public void ShowInterstitial () {
		if (HZInterstitialAd.isAvailable()) {
			HZInterstitialAd.show();
		}
	}
}
