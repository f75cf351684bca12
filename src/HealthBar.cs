/*
 * Shows the player's health as a fraction on the bar and the stored medikit count as text, and
 * spends one medikit to heal. It finds the player through the main camera's CameraControl when
 * enabled.
 */
using UnityEngine;

public class HealthBar : MonoBehaviour {

	public float healthValue;
	public float hitPoints = 200;
	public static HealthBar Instance; 

	public UIProgressBar Health_Bar;
	public UILabel Health_Text;
	private FPSPlayer FPSPlayerComponent;
	
	
	void Start () {
	
	}
	void OnEnable() 
	{
		Instance = this;				           
		GameData.getMediKit (GameData.MEDI_KIT);
		GameObject playerObj = Camera.main.transform.GetComponent<CameraControl>().playerObj;
		FPSPlayerComponent = playerObj.GetComponent<FPSPlayer>();
		healthValue = FPSPlayerComponent.hitPoints;
		hitPoints = FPSPlayerComponent.maximumHitPoints;
		UpdateHealthText();
		UpdateHealth ();
	}
	void Update () 
	{
	
	}

	public void UpdateHealth()
	{
		healthValue = FPSPlayerComponent.hitPoints;
		// hitPoints holds the player's maximum, read on enable, so the bar shows a fraction of it.
		// Example: a maximum of 200 and 150 now gives 0.75.
		Health_Bar.value = (healthValue/hitPoints);
	}
	public void UpdateHealthText() 
	{
		Health_Text.text = "+" + GameData.healthItem.ToString ();
	}
	
	public void UseHealthItem()
	{
		// Nothing is spent when no medikit is left or health is already full. A use heals 25,
		// removes one from the stored count, refreshes the cached count and adds one to the use
		// total.
		if (GameData.healthItem <= 0) {
			return;
		}
		if (FPSPlayerComponent.hitPoints < FPSPlayerComponent.maximumHitPoints) 
		{
			FPSPlayerComponent.HealPlayer (25.0f, false);
			GameData.setMediKit (GameData.MEDI_KIT, -1);
			GameData.getMediKit (GameData.MEDI_KIT);
			GameData.setMedikitUse();
			UpdateHealthText ();
		}	
	}
}
