/*
 * Level-complete screen: on enable it computes accuracy and score from GameManager's counters,
 * saves coins and any new high score through GameData, fills the labels and shows ads. Its buttons
 * hide the banner, start the activity indicator and load another scene, or submit the high score
 * to a leaderboard.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CompleteScreen : MonoBehaviour {

	public UILabel Kills_Text;
	public UILabel Coins_Text;
	public UILabel  Accuracy_Text;
	public UILabel  Scores_Text;
	public UIButton score_Button;
	float accuracy;
	int score;

	
	void Start () {

    }
	
	void OnEnable(){



        // The score must be computed first, because the labels below read accuracy and score.
        CalculateScore ();
		Kills_Text.text = "Kills: " + GameManager.enemyKilled.ToString ();
		Coins_Text.text = "Coins: " + GameManager.Coins.ToString ();
		Accuracy_Text.text = "Accuracy: " + Mathf.Round (accuracy).ToString ()+"%";
		Scores_Text.text = "Score: " + score.ToString ("N0");

        AdsManager.ShowBannerAd();
        AdsManager.ShowAd();
    }

	void OnDesable(){
		
	}

	// Update is called once per frame
	void Update () {

	}

	public void On_ContinueButtonClicked () {

        AdsManager.HideAdMobBanner();

        Load ();

		SceneManager.LoadScene("Store");
	}

	public void On_MenuButtonClicked () {

        AdsManager.HideAdMobBanner();

        Load ();

		SceneManager.LoadScene("MainMenu");
	}

	public void On_SubmitButtonClicked () {
		SwarmLeaderboard.submitScore (SwarmConsts.Leaderboard.HIGH_SCORE_ID, GameData.getHighScore (), delegate (int rank) {
			GameData.setRank (rank);
			Notification.Instance.showNotification (rank);
		});
	}

	void CalculateScore(){

		// The submit button stays disabled unless this run beats the stored high score.
		score_Button.enabled = false;
        GameData.settCoins (GameManager.Coins);

		// With no shots fired, accuracy is 0 and no division by zero happens; 30 hits from 40
		// shots gives 75.
		accuracy = GameManager.bulletsFire > 0 ? (float)GameManager.bulletsHit / GameManager.bulletsFire * 100f : 0f;

		float timer = GameManager.timeDuration - GameManager.Etimer;
		// Example: accuracy 75, 10 kills and a timer difference of 20 gives (75 + 10) * 100 + 20 =
		// 8520.
		score = (int)((accuracy + GameManager.enemyKilled) * 100f + timer);

		if (score > GameData.getHighScore ()) {
            GameData.setHighScore (score);

			score_Button.enabled = true;
		}


	}

	void Load ()
	{
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator ();
	}


}
