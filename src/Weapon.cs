/*
 * Plain weapon data record. Its field initializers hold typical armed values, but the constructor
 * overwrites them with an unarmed profile: no ammo, no damage, a range of 1.5 and a fire rate of
 * -1.
 */
using System;

public class Weapon 
{
	public bool haveWeapon = false;
	public bool inHolster = false;
	
	public string weaponName = String.Empty;
	public int weaponNumber = 0;
				
	public int ammo = 150;				
	public int bulletsPerClip = 30;
	public int bulletsToReload = 50;
	public int maxAmmo = 999;
	
	public int damage = 10;
	public int force = 200;
	
	public float range = 100.0f;
	public float fireRate = 0.097f;	
	
	public Weapon()
	{
		weaponName = "!Unarmed";
		
		haveWeapon = false;
		inHolster = false;
		weaponNumber = 0;
		
		ammo = 0;				
		bulletsPerClip = 1;
		bulletsToReload = 1;
		maxAmmo = 1;
		
		damage = 0;
		force = 0;
		
		range = 1.5f;
		fireRate = -1;
	}
}
