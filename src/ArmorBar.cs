/*
 * Shows the player's armor points on a progress bar; on enable it registers as the static
 * Instance, finds the player through the main camera's CameraControl, then draws the bar.
 */
using UnityEngine;

public class ArmorBar : MonoBehaviour {

	public float armorValue;
	public bool isArmor;

	public static ArmorBar Instance;

	public UIProgressBar Armor_Bar;

	FPSPlayer FPSPlayerComponent;
	 

	void Start () {

	}

	void OnEnable(){
		Instance = this;

		GameData.UpdateArmor ();

		GameObject playerObj = Camera.main.transform.GetComponent<CameraControl>().playerObj;
		FPSPlayerComponent = playerObj.GetComponent<FPSPlayer>();


		isArmor = GameData.isArmor;
		armorValue = FPSPlayerComponent.armorPoints;


		UpdateArmor ();
	}

	// Update is called once per frame
	void Update () {

	}

	public void UpdateArmor(){
		armorValue = FPSPlayerComponent.armorPoints;

		// Dividing by 100 maps 50 armor points to a bar value of 0.5.
		Armor_Bar.value = armorValue/100;
	}
}
