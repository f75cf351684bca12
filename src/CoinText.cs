using UnityEngine;

public class CoinText : MonoBehaviour {

	public UILabel Coin_Text;
	public UILabel Day_Text;

	public static CoinText Instance;

	void OnEnable(){
		Instance = this;
		Coin_Text.text = "0";
	}

	// Use this for initialization
	void Start () {

	}

	public void UpdateCoin (int coin){
		// N0 adds group separators and drops decimals, so 12345 shows as 12,345 in English
		// cultures.
		Coin_Text.text = coin.ToString ("N0");
	}

	public void UpdateDay(){
		Day_Text.text = GameData.currentLevel.ToString ();
	}

	// Update is called once per frame
	void Update () {

	}
}
