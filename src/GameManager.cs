/*
 * Starts each mission by choosing a spawn point, resetting the shared static counters, setting the
 * enemy count from the saved level and applying the sound setting. Update watches static flags
 * that other scripts set. After a three-second delay it shows the complete or failed screen and
 * freezes time.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {
	
	public GameObject GuiObj;
	public GameObject playerObj;
	public GameObject[] LocationObj;

	public static int totalEnemies = 20;
	public static int enemyCount;
	public static int enemyKilled;
	public static int enemyOnMap;
	public static bool isPlaying = true;
	public static bool isFinish;
	public static bool isOver;
	public static int bulletsHit;
	public static int bulletsFire;
	public static int Etimer;
	public static float timeDuration;
	public float startTime;
	public static bool isPaused;
	public static int Coins;

	
	void Start ()
	{
		// The spawn index cycles 0, 1, 2, 0 across runs: the value read now is used and the next
		// one is stored. Example: a stored 1 places the player at LocationObj[1] and stores 2.
		int location = PlayerPrefs.GetInt ("LOCATION_P", 0); 

		if (location == 0) {
			PlayerPrefs.SetInt ("LOCATION_P",1); 
		}else if (location == 1) {
			PlayerPrefs.SetInt ("LOCATION_P",2); 
		}else if (location == 2) {
			PlayerPrefs.SetInt ("LOCATION_P",0); 
		}

		playerObj.transform.position = LocationObj [location].transform.position;
		playerObj.transform.rotation = LocationObj [location].transform.rotation;
		playerObj.SetActive (true);
		GuiObj.SetActive (true);
		GameData.loadData ();
		CoinText.Instance.UpdateDay ();
		
		GameData.getSound ();
		isFinish = false;
		isOver = false;
		isPlaying = true;
		isPaused = false;
		Time.timeScale = 1;
		bulletsFire = 0;
		bulletsHit = 0;
		Coins = 0;
		enemyOnMap = 0;
		// Example: level 3 gives 11 enemies and a duration of 165 seconds.
		totalEnemies = GameData.currentLevel * 2 + 5;
		enemyCount = totalEnemies;
		enemyKilled = 0;
		startTime = Time.time;
		timeDuration = (totalEnemies*15f);
		Etimer = 0;
		if (!GameData.isSound) 
		{
			AudioListener.volume = 0;
		} else 
		{
			AudioListener.volume = GameData.getSoundVolume();
		}
	}
	void OnGUI() 
	{
		if (!isPlaying) 
		{
			return;
		}

			// The displayed time is whole seconds since level load plus one, so it shows 1 on the
			// first frame.
			startTime = Time.timeSinceLevelLoad + 1.0f;		
			if (!isFinish)			
			{
				Etimer = (int)startTime;
				TimeText.Instance.UpdateTime (Etimer);
			}
	}
	void Update ()
	{
		if (!isPlaying) 
		{
			return;
		}
		// isPlaying is set false before Invoke so later frames return early, which schedules each
		// end screen only once.
		if (!isFinish && enemyCount <= 0) 
		{
			isFinish = true;
			isPlaying = false;
			Invoke ("LaunchFinish", 3.0f);
		}
		if (isOver)
		{
			isPlaying = false;
			Invoke ("LaunchOver", 3.0f);
		}
		if (isPaused) 
		{
			isPlaying = false;
			GUIManager.Instance.SetScreen (GUIManager.GameScreens.PAUSE_SCREEN);
			Time.timeScale = 0;
		}
		if (Input.GetKeyDown (KeyCode.Escape)) 
		{
			isPaused = true;
		}
	}
	void LaunchFinish() 
	{		
		// A level above 50 wraps to 0, so setLevel then stores 1.
		if (GameData.currentLevel > 50) 
		{
			GameData.currentLevel = 0;
		}
		GameData.addConsecutiveWin();
		GameData.setLevel (GameData.currentLevel + 1);
		GUIManager.Instance.SetScreen (GUIManager.GameScreens.COMPLETE_SCREEN);
		// Time stays frozen at scale 0 until the next mission or the store starts.
		Time.timeScale = 0;
		isPlaying = false;
	}	
	void LaunchOver() 
	{		
		GameData.reSetConsecutiveWin();
		GUIManager.Instance.SetScreen (GUIManager.GameScreens.FAILED_SCREEN);

		Time.timeScale = 0;
		isPlaying = false;
	}
}
