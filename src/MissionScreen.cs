/*
 * Menu handlers that either swap the mission window back to the main screen or start the large
 * activity indicator and load scene index 1.
 */
using UnityEngine;

public class MissionScreen : MonoBehaviour {

	public GameObject Mission_window;
	public GameObject mainScreen;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void GoToMainMenu()
	{
		mainScreen.SetActive (true);
		Mission_window.SetActive (false);
	}
	
	public void GoToNextScene()
	{
		Load ();
		Application.LoadLevel (1);
	}

	void Load()
	{
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
	}
}
