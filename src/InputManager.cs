/*
 * Turns on-screen button and joystick events into flags and axes on an InputControl. It also
 * tracks two weapon numbers, the one just chosen and the one before it, and shows the button for
 * the earlier one so the player can switch back. The radar object is visible only while this
 * component is enabled.
 */
using UnityEngine;

public class InputManager : MonoBehaviour 
{
	public GameObject[] WeaponsObj;
	public InputControl InputComponent;
	public GameObject RadarObj;
	/// <summary>
	/// weapon1 is the most recently selected weapon and weapon2 the one before it; only weapon2
	/// decides which button is shown.
	/// </summary>
	private int weapon1=2;
	private int weapon2;

	void Start () {
	}
	void OnEnable() 
	{
		// Example: current 2 and second 5 give weapon1 2 and weapon2 5, while current and second
		// both 5 give weapon1 5 and weapon2 2. A saved second of -1 is not 0, so with current 2 it
		// becomes weapon2 and no button is shown.
		if (GameData.getCurrentWeapon () == 2 && GameData.getSecondWeapon () != 0) 
		{
			weapon1=2;
			weapon2=GameData.getSecondWeapon ();			
		}else if (GameData.getCurrentWeapon () == GameData.getSecondWeapon ()) 
		{
			weapon1= GameData.getCurrentWeapon ();
			weapon2= 2;
		} else {
			weapon2=GameData.getSecondWeapon ();
			weapon1= GameData.getCurrentWeapon ();
		}
		UpdadeWeaponButton ();
		RadarObj.SetActive (true);
	}
	void OnDisable() 
	{
	RadarObj.SetActive (false);
	}
	void Update () {
	
	}
	
	public void On_FireButtonPress() 
	{ 
		InputComponent.fireHold = true; 
	}
	public void On_FireButtonRelease() 
	{
		InputComponent.fireHold = false; 
	}
	public void On_JumpButtonPress() 
	{ 
		InputComponent.jumpHold = true;
		InputComponent.jumpPress = true;
	}
	public void On_JumpButtonRelease() 
	{ 
		InputComponent.jumpHold = false;
		InputComponent.jumpPress = false;
	}
	public void On_ReloadButtonPress() 
	{ 
		InputComponent.reloadPress = true; 
	}
	public void On_ReloadButtonRelease() 
	{
		InputComponent.reloadPress = false;
	}
	public void On_PickButtonPress() 
	{ 
		InputComponent.useHold = true; 
	}
	public void On_PickButtonRelease() 
	{ 
		InputComponent.useHold = false; 
	}
	/// <summary>
	/// Each click flips zoom, so aiming toggles instead of needing a hold.
	/// </summary>
	public void On_AimButtonClicked() {
		InputComponent.zoomHold = !InputComponent.zoomHold;
	}
	public void On_PauseButtonCliked() 
	{
		GameManager.isPaused = true;
	}	
	public void On_HealthButtonPress() {		
	}
	/// <summary>
	/// Healing happens on release; the press handler does nothing.
	/// </summary>
	public void On_HealthButtonRelease() {
		HealthBar.Instance.UseHealthItem ();
	}

	public void On_SelectWeap1Press() {
		InputComponent.selectWeap1Press = true;
	}
	/// <summary>
	/// On release the previous choice moves to weapon2. Example: with weapon1 at 2, choosing 3
	/// leaves weapon2 at 2, so WeaponsObj[1] is shown.
	/// </summary>
	public void On_SelectWeap1Release() {
		InputComponent.selectWeap1Press = false;
		weapon2 = weapon1;
		weapon1 = 1;
		UpdadeWeaponButton ();
	}
	public void On_SelectWeap2Press() {
		InputComponent.selectWeap2Press = true;
	}
	public void On_SelectWeap2Release() {
		InputComponent.selectWeap2Press = false;
		weapon2 = weapon1;
		weapon1 = 2;
		UpdadeWeaponButton ();
	}
	public void On_SelectWeap3Press() {
		InputComponent.selectWeap3Press = true;
	}
	public void On_SelectWeap3Release() {
		InputComponent.selectWeap3Press = false;
		weapon2 = weapon1;
		weapon1 = 3;
		UpdadeWeaponButton ();
	}	 
	public void On_SelectWeap4Press() {
		InputComponent.selectWeap4Press = true;
	}
	public void On_SelectWeap4Release() {
		InputComponent.selectWeap4Press = false;
		weapon2 = weapon1;
		weapon1 = 4;
		UpdadeWeaponButton ();
	}
	public void On_SelectWeap5Press() {
		InputComponent.selectWeap5Press = true;
	}
	public void On_SelectWeap5Release() {
		InputComponent.selectWeap5Press = false;
		weapon2 = weapon1;
		weapon1 = 5;
		UpdadeWeaponButton ();
	}
	public void On_SelectWeap6Press() {
		InputComponent.selectWeap6Press = true;
	}
	public void On_SelectWeap6Release() {
		InputComponent.selectWeap6Press = false;
		weapon2 = weapon1;
		weapon1 = 6;
		UpdadeWeaponButton ();
	}
	public void On_SelectWeap7Press() {
		InputComponent.selectWeap7Press = true;
	}
	public void On_SelectWeap7Release() {
		InputComponent.selectWeap7Press = false;
		weapon2 = weapon1;
		weapon1 = 7;
		UpdadeWeaponButton ();
	}
	public void On_SelectWeap8Press() {
		InputComponent.selectWeap8Press = true;
	}
	public void On_SelectWeap8Release() {
		InputComponent.selectWeap8Press = false;
		weapon2 = weapon1;
		weapon1 = 8;
		UpdadeWeaponButton ();
	}
	public void On_SelectWeap9Press() {
		InputComponent.selectWeap9Press = true;
	}
	public void On_SelectWeap9Release() {
		InputComponent.selectWeap9Press = false;
		weapon2 = weapon1;
		weapon1 = 9;
		UpdadeWeaponButton ();
	}

	/// <summary>
	/// All three joystick events copy the current axis, so the end event sets the final movement.
	/// </summary>
	void On_JoystickMoveEnd (MovingJoystick move)
	{
		InputComponent.moveX = move.joystickAxis.x;
		InputComponent.moveY = move.joystickAxis.y;
	}
	void On_JoystickMove (MovingJoystick move)
	{
		InputComponent.moveX = move.joystickAxis.x;
		InputComponent.moveY = move.joystickAxis.y;
	}	
	void On_JoystickMoveStart (MovingJoystick move)
	{
		InputComponent.moveX = move.joystickAxis.x;
		InputComponent.moveY = move.joystickAxis.y;
	}

	/// <summary>
	/// Hides every button, then shows the one at index weapon2 minus one for weapon numbers 1 to 8;
	/// 9, 0 and -1 leave all buttons hidden.
	/// </summary>
	private void UpdadeWeaponButton() 
	{
		foreach (GameObject obj in WeaponsObj)
		{
			obj.SetActive (false);
		}		
		if (weapon2 > 0 && weapon2 <= 8)
		{
			WeaponsObj [weapon2 - 1].SetActive (true);
		}		
	}
}
