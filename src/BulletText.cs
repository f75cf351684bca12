/*
 * Writes the ammo readout to a label; the most recently enabled instance becomes the static
 * Instance that callers use.
 */
using UnityEngine;

public class BulletText : MonoBehaviour {

    public UILabel Bullet_Text;

    public static BulletText Instance;

	
	void OnEnable(){
		Instance = this;
    }

	void Start (){

    }

	public void UpdateBullet(int ammo,int bulletsLeft,int weaponNumber){

		// Weapon 2 shows no reserve count.
		if (weaponNumber == 2)
			Bullet_Text.text = bulletsLeft.ToString () + " /...";
		else
			Bullet_Text.text = bulletsLeft.ToString () + " / " + ammo.ToString ();
	}

    void Update() {

    }

	public void UpdadeWeaponButton(){
	}
}
