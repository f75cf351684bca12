/*
 * Pause menu that shows banner and ads when enabled. On resume it clears the pause flags, restores
 * the time scale and returns to the play screen; the other buttons reload scene 1 or 0 behind an
 * activity indicator.
 */
using UnityEngine;

public class PauseScreen : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	void OnEnable()
	{
		AdsManager.ShowBannerAd ();
		AdsManager.ShowAd ();
	}
	 
	void OnDesable()
	{

	}
	// Update is called once per frame
	void Update () {
	
	}

	public void On_ResumeButtonClicked()
	{	
		GameManager.isPaused = false;
		GameManager.isPlaying = true;
		
		GUIManager.Instance.SetScreen(GUIManager.GameScreens.PLAY_SCREEN);
		
		// Restores normal time flow for gameplay.
		Time.timeScale = 1;
		AdsManager.HideAdMobBanner ();
	}

	public void On_RestartButtonClicked()
	{
		Load ();	
		Application.LoadLevel(1);
		AdsManager.HideAdMobBanner ();
	}

	public void On_MenuButtonClicked()
	{
		Load ();	
		Application.LoadLevel(0);
		AdsManager.HideAdMobBanner ();
	}

	void Load()
	{
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
	}
}
