/*
 * Switches between five UI screen objects: SetScreen deactivates the object of the screen it
 * tracks as current, then activates the requested one. The most recently enabled instance is
 * stored as the static Instance.
 */
using UnityEngine;

public class GUIManager : MonoBehaviour {

	public static GUIManager Instance;


	//Gui Manager
	public  enum GameScreens{LOADING_SCREEN,PLAY_SCREEN,PAUSE_SCREEN,FAILED_SCREEN,COMPLETE_SCREEN};
	/// <summary>
	/// This starts as PLAY_SCREEN, so the first SetScreen call deactivates the play screen whatever
	/// is actually showing.
	/// </summary>
	private GameScreens GAMESCREEN = GameScreens.PLAY_SCREEN;

	public GameObject  LOADING_SCREEN,PLAY_SCREEN,PAUSE_SCREEN,FAILED_SCREEN,COMPLETE_SCREEN;

	// Use this for initialization
	void Start () {

    }

	void OnEnable(){
		Instance = this;
    }

	
	// Update is called once per frame
	void Update () {

	}

	public void SetScreen(GameScreens screen){

		// Calling this with the current screen turns that object off and on again, which reruns
		// its OnEnable handlers.
		DisableScreen (GAMESCREEN);
		GAMESCREEN = screen;
		EnableScreen (GAMESCREEN);
    }

	/// <summary>
	/// Each enum value maps to its own GameObject field, so the two switches must stay in step with
	/// the enum.
	/// </summary>
	void EnableScreen(GameScreens screen){

		switch (screen) {
		case GameScreens.LOADING_SCREEN:
			LOADING_SCREEN.SetActive (true);
			break;
		case GameScreens.PLAY_SCREEN:
			PLAY_SCREEN.SetActive (true);
			break;
		case GameScreens.PAUSE_SCREEN:
			PAUSE_SCREEN.SetActive (true);
			break;
		case GameScreens.FAILED_SCREEN:
			FAILED_SCREEN.SetActive (true);
			break;
		case GameScreens.COMPLETE_SCREEN:
			COMPLETE_SCREEN.SetActive (true);
			break;

		}
	}

	void DisableScreen(GameScreens screen){

		switch (screen) {
		case GameScreens.LOADING_SCREEN:
			LOADING_SCREEN.SetActive (false);
			break;
		case GameScreens.PLAY_SCREEN:
			PLAY_SCREEN.SetActive (false);
			break;
		case GameScreens.PAUSE_SCREEN:
			PAUSE_SCREEN.SetActive (false);
			break;
		case GameScreens.FAILED_SCREEN:
			FAILED_SCREEN.SetActive (false);
			break;
		case GameScreens.COMPLETE_SCREEN:
			COMPLETE_SCREEN.SetActive (false);
			break;

		}

	}
}
