/*
 * Shop screen that reloads GameData on enable, shows coins, the day and the selected second
 * weapon, and switches between the store, warning and free-coin windows. Item instances call back
 * into it through the static Instance to refresh coins and panels. The free-coin path offers a
 * rewarded video only after a cooldown, which is stored in PlayerPrefs as a string and cached in a
 * static DateTime. A completed video adds coins, pushes the cooldown forward by rewardCooldown
 * seconds and returns to the store after a delay.
 */
using UnityEngine;
using System;
using UnityEngine.SceneManagement;

public class Store : MonoBehaviour {

	public UILabel TotalCoin_Text;
	public UILabel Day_Text;

	public GameObject[] SecondWeaponBbjs;

	public GameObject StoreWindow;
	public GameObject WarningWindow;
	public GameObject FreeCoinWindow;

	public GameObject WeaponsPanel;
	public GameObject SWPanel;

	public static Store Instance;

	public UILabel msg;

	void Start () {
		
	}
	
	void OnEnable()
	{
		// Set on enable, so items reach the most recently enabled store.
		Instance = this;
		Time.timeScale = 1;

		GameData.loadData ();
		
		UdateCoinText ();
		
		// Levels below 10 get a leading zero, so 7 gives "day: 07" and 12 gives "day: 12".
		Day_Text.text = GameData.currentLevel < 10 ? "day: 0" + GameData.currentLevel : "day: " + GameData.currentLevel;
		
		UpdateSecondWeapon ();
		
		AdsManager.ShowBannerAd ();
		AdsManager.ShowAd ();
	}

	void OnDesable()
	{

	}
	// Update is called once per frame
	void Update () {
	
	}

	void OnGUI()
	{
		if (!GUIToast.Empty)
		{
			GUIToast.Toast();
		}
	}

	public void UpdateSecondWeapon()
	{
		int sw = GameData.getSecondWeapon();

		//default
		if (sw == -1) {
			// A stored -1 means nothing was chosen and maps to weapon 2.
			sw = 2;
		} 

		foreach (GameObject gm in SecondWeaponBbjs) {
			gm.SetActive(false);
		}

		// Only ids 1 to 8 show an object, at index id minus 1; any other value leaves all of them
		// hidden.
		if (sw > 0 && sw <= 8) {
			SecondWeaponBbjs [sw - 1].SetActive (true);
		}
	}
	
	public void On_ContinueButtonClicked()
	{
		AdsManager.HideAdMobBanner ();
		StartLoading ();
		SceneManager.LoadScene ("Game");
	}
	public void On_AddCoinButtonClicked()
	{
		ShowFreeCoin ();
	}

	public void On_MenuButtonClicked()
	{
		AdsManager.HideAdMobBanner ();
		StartLoading ();
		SceneManager.LoadScene ("MainMenu");
	}

	public void On_FreeCoinButtonClicked()
	{
		ShowFreeCoin ();
		
		msg.text = "do you want free coins ?\n\nwatch a small video and get 100 coins free";
	}
	
	public void On_CancelButtonClicked()
	{
		ShowStore ();
	}
	
	public void On_WatchVideoButtonClicked()
	{
		if (IsReady())
		{
			// Both the success and the failure callback schedule ShowStore after a delay.
			AdsManager.ShowRewardAd (zoneID, RewardUserAndUpdateCooldownTime, handleFailed);
			
			msg.text = "Loading Please Wait..";
		}
		else
		{
			msg.text = "Video Not Available. try again later";
			Debug.Log("Video Not Available");
			// Invoke by name calls ShowStore after 1.5 seconds of scaled time.
			Invoke ("ShowStore", 1.5f);
		}
	
	}
	
	private const string KEY_REWARD_COOLDOWN_TIME = "REWARD_COOLDOWN_TIME";
	
	private static string zoneID = "rewardedVideo"; 
	
	private static DateTime _rewardCooldownTime;
	
	public float rewardCooldown = 300.0f;
	public int rewardCoinAmount = 100;
	
	public static DateTime GetRewardCooldownTime()
	{
		// The default DateTime marks the cache as not loaded. With nothing stored, the cooldown
		// starts as now, so the first check counts as ready.
		if (_rewardCooldownTime == new DateTime())
		{
			if (PlayerPrefs.HasKey(KEY_REWARD_COOLDOWN_TIME))
			{
				// Parses with the current culture, matching the ToString used in
				// SetRewardCooldownTime.
				_rewardCooldownTime = DateTime.Parse(PlayerPrefs.GetString(KEY_REWARD_COOLDOWN_TIME));
			}
			else
			{
				_rewardCooldownTime = DateTime.UtcNow;
			}
		}
		
		return _rewardCooldownTime;
	}
	
	private bool IsReady()
	{
		// Ready only once the cooldown time has passed and the ad zone reports a loaded video. The
		// cooldown is read before the clock, as a first read with none stored sets it to now.
		if (DateTime.Compare(GetRewardCooldownTime(), DateTime.UtcNow) <= 0 )
		{
			return AdsManager.IsReady (zoneID);
		}
		
		return false;
	}
	
	private void RewardUserAndUpdateCooldownTime()
	{
		Debug.Log("Granting the user a reward...");
		
		GameData.settCoins (rewardCoinAmount);
		// With the default of 300, the next video becomes available five minutes after the reward.
		SetRewardCooldownTime(DateTime.UtcNow.AddSeconds(rewardCooldown));
		msg.text = String.Format("You are rewarded 100 coins. Next rewarded ad is available in {0} seconds.", rewardCooldown);
		
		Debug.Log(String.Format("User was rewarded. Next rewarded ad is available in {0} seconds.", rewardCooldown));
		
		UdateCoinText ();
		
		Invoke ("ShowStore", 2.5f);
	}

	private void handleFailed()
	{
		msg.text = "Sorry! failed to load video. try again later";
		Invoke ("ShowStore", 2.0f);
	}
	
	public static void SetRewardCooldownTime(DateTime dateTime)
	{
		_rewardCooldownTime = dateTime;
		// Kept in PlayerPrefs so the cooldown outlives the session; the static field serves reads
		// until then.
		PlayerPrefs.SetString(KEY_REWARD_COOLDOWN_TIME, dateTime.ToString());
	}
	
	public static void ResetRewardCooldownTime()
	{
		// Setting the cooldown to now makes the video available at the next check.
		SetRewardCooldownTime(DateTime.UtcNow);
	}
		
	public void ShowStore()
	{
		WarningWindow.SetActive (false);
		FreeCoinWindow.SetActive (false);
		
		StoreWindow.SetActive (true);
	}
	
	public void ShowCoinWarning()
	{
		StoreWindow.SetActive (false);
		FreeCoinWindow.SetActive (false);
		
		WarningWindow.SetActive (true);
	}
	
	public void ShowFreeCoin()
	{
		// Unlike the other window methods, this only opens the free-coin window on top and leaves
		// the store and warning as they are.
		FreeCoinWindow.SetActive (true);
	}
	
	public void UdateCoinText()
	{
		TotalCoin_Text.text = "Coins: " + GameData.userTotalCoins.ToString ();
	}
	
	public void RefreshItems()
	{
		// Turning both panels off and then on triggers OnEnable in their enabled children, so each
		// Item reruns UpdateButton.
		WeaponsPanel.SetActive (false);
		SWPanel.SetActive (false);

		WeaponsPanel.SetActive (true);
		SWPanel.SetActive (true);
	}
	
	public void StartLoading()
	{
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
	}
	
	void StopLoading()
	{
		Debug.Log ("Handheld.StopActivityIndicator ()");
		Handheld.StopActivityIndicator();
	}
}
