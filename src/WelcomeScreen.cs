using UnityEngine;

public class WelcomeScreen : MonoBehaviour {
	
	// Use this for initialization
	void OnEnable()
	{
		// Ads are initiated before the banner and interstitial are shown, on every enable.
		AdsManager.GetInstance ().InitiateAds ();
		AdsManager.ShowBannerAd ();
		AdsManager.ShowAd ();
	}
	
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
