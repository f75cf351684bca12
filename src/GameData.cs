/*
 * Keeps the player's saved progress and settings in PlayerPrefs and copies several of them into
 * static fields that other scripts can read directly. Each setter writes a key and saves at once.
 * Many setters then call the matching getter, which re-reads the key and refreshes the cached
 * field, so the field matches the store after the change. loadData refreshes coins and level, then
 * builds weaponOrder, the per-slot weapon table, through UpdateTotalWeapons. setAmmo reads that
 * table, so it must be built first.
 */
using UnityEngine;

public class GameData : MonoBehaviour {

	/// <summary>
	/// Counts the slots in weaponOrder whose haveWeapon is true; UpdateTotalWeapons resets it to
	/// zero and recounts.
	/// </summary>
	public static int totalWeapons;
	/// <summary>
	/// Caches the CURRENT_WEAPON key. Only getCurrentWeapon and setCurrentWeapon refresh it, and
	/// UpdateTotalWeapons uses it without re-reading the key.
	/// </summary>
	public static int currentWeapon;

	/// <summary>
	/// Cached coin total, overwritten by getCoins with the same default. settCoins adds to this
	/// cached value rather than the stored one, so the cache must be current before coins change.
	/// </summary>
	public static int userTotalCoins = 99999936;
	public static int currentLevel = 1;
	/// <summary>
	/// UpdateTotalWeapons sets this to the current weapon's slot, or to 2 when that slot is 0 or
	/// not owned.
	/// </summary>
	public static int firstWeapon = 1;
	public static int backupWeapon = 1;
	/// <summary>
	/// Sizes weaponOrder and bounds its build loop, so slots run 0 to 14; slot 0 gets a new Weapon
	/// whose values are never filled in.
	/// </summary>
	public static int maxWeapons = 15;
	/// <summary>
	/// healthItem, foodItem and grenadeItem are caches refreshed by getMediKit, getFoodItems and
	/// getGrenade.
	/// </summary>
	public static int healthItem = 0;
	public static int foodItem = 0;
	public static int grenadeItem = 0;
	public static bool isArmor = false;
	/// <summary>
	/// UpdateArmor sets this to 100 when the ARMOR key reads as unlocked and to 0 otherwise.
	/// </summary>
	public static float armor_hitpoint = 0;
	
	/// <summary>
	/// PlayerPrefs key names. The weapon and item names below also serve as keys for unlock flags
	/// and item counts, and ammo keys are these names prefixed with AMMO_.
	/// </summary>
	public static string SOUND = "SOUND";
	public static string MUSIC = "MUSIC";
	public static string PLAYER_COINS = "PLAYER_COINS";
	public static string CURRENT_LEVEL = "CURRENT_LEVEL";
	public static string CURRENT_WEAPON = "CURRENT_WEAPON";
	public static string SECOND_WEAPON = "SECOND_WEAPON";
	
	public static string KNIFE = "KNIFE";
	public static string KATANA = "KATANA";
	public static string BOW = "BOW";
	public static string SWORD = "SWORD";

	public static string MI911 = "MI911";
	public static string AK47 = "AK47";
	public static string SINPER_AK47 = "SINPER_AK47";
	public static string SHOTGUN = "SHOTGUN";
	public static string M4 = "M4";
	public static string MP5 = "MP5";
	public static string ARMOR = "ARMOR";
	public static string MEDI_KIT = "MEDI_KIT";
	public static string GRENADE = "GRENADE";

	public static string HIGH_SCORE = "HIGH_SCORE";
	public static string CONSECUTIVE_WIN ="CONSECUTIVE_WIN";
	public static string FIRST_AMMOPACK ="FIRST_AMMOPACK";
	public static string MK_USE ="MK_USE";
	public static string RANK ="RANK";//current rank when game play


	/// <summary>
	/// Index i holds the Weapon for weapon number i. Only UpdateTotalWeapons fills it, so it is
	/// null until that has run.
	/// </summary>
	public static Weapon[] weaponOrder;
	
	public static bool isMusic = true;
	public static bool isSound = true;



	/// <summary>
	/// Thirty mission texts. rewards below also has thirty entries, so both can be read with the
	/// same index from 0 to 29.
	/// </summary>
	public static string[] missionsSummary= {"kill 2 ganstor to complete the mission","kill 3 ganstor to complete the mission",
		"kill 3 ganstor including Boss (with 'Red' indicator)","kill 3 ganstor 2 with 'head shots'","kill 4 ganstor to complete the mission","kill 3 ganstor 'all with head shots'","kill 5 ganstor including Boss (with 'Red' indicator)",
		"kill 5 ganstor 3 with 'head shots'","kill 6 ganstor to complete the mission","kill 6 ganstor 5 with 'head shots'","kill 7 ganstor including Boss (with 'Red' indicator)","kill 7 ganstor 6 with 'head shots'","kill 8 ganstor to complete the mission","kill 8 ganstor 7 with 'head shots'",
		"kill 9 ganstor including Boss (with 'Red' indicator)","kill 9 ganstor 8 with 'head shots'","kill 10 ganstor 9 with 'head shots'","kill 11 ganstor to complete the mission","kill 12 ganstor including Boss (with 'Red' indicator)",
		"kill 14 ganstor to complete the mission","kill 13 including Boss (with 'Red' indicator)","kill 12 ganstor 10 with 'head shots'","kill 15 ganstor to complete the mission","kill 17 ganstor to complete the mission",
		"kill 12 ganstor 11 with 'head shots'","kill 18 ganstor to complete the mission","kill 13 including Boss (with 'Red' indicator)","kill 18 ganstor 13 with 'head shots'","kill 19 ganstor 14 with 'head shots'",
		"kill 21 including Boss (with 'Red' indicator)"};


	
	public static int[] rewards ={100,120,150,175,200,220,250,270,300,320,
		                          350,375,400,425,450,475,500,520,550,570,
		                          600,650,700,725,750,780,800,850,900,1000};

	void Start () 
	{
	
	}
	void Update () {
	
	}
	/// <summary>
	/// Returns -1 when no rank has been saved.
	/// </summary>
	public static int getRank()
	{
		return PlayerPrefs.GetInt (RANK, -1);
	}
	/// <summary>
	/// Setters call PlayerPrefs.Save right after writing, so the value is written to disk
	/// immediately instead of waiting for the application to quit.
	/// </summary>
	public static void setRank(int val)
	{
		PlayerPrefs.SetInt (RANK, val);
		PlayerPrefs.Save ();
	}
	public static int getHighScore()
	{
		return PlayerPrefs.GetInt (HIGH_SCORE, 0);
	}
	public static void setHighScore(int val)
	{
		PlayerPrefs.SetInt (HIGH_SCORE, val);
		PlayerPrefs.Save ();
	}
	public static int getFirtAmmo()
	{
		return PlayerPrefs.GetInt (FIRST_AMMOPACK, 0);
	}
	public static void setFirtAmmo(int val)
	{
		PlayerPrefs.SetInt (FIRST_AMMOPACK, val);
		PlayerPrefs.Save ();
	}
	public static int getConsecutiveWin()
	{
		return PlayerPrefs.GetInt (CONSECUTIVE_WIN, 0);
	}
	
	/// <summary>
	/// Reads the stored count and writes it back plus one, so the first call stores 1.
	/// </summary>
	public static void addConsecutiveWin()
	{
		PlayerPrefs.SetInt (CONSECUTIVE_WIN, PlayerPrefs.GetInt (CONSECUTIVE_WIN, 0)+1);
		PlayerPrefs.Save ();
	}
	
	public static void reSetConsecutiveWin()
	{
		PlayerPrefs.SetInt (CONSECUTIVE_WIN, 0);
		PlayerPrefs.Save ();
	}

	public static int getMedikitUse()
	{
		return PlayerPrefs.GetInt (MK_USE, 0);
	}
	/// <summary>
	/// Takes no value: each call adds one to the stored use count.
	/// </summary>
	public static void setMedikitUse()
	{
		PlayerPrefs.SetInt (MK_USE, PlayerPrefs.GetInt (MK_USE, 0)+1);
		PlayerPrefs.Save ();
	}

	/// <summary>
	/// Assigns the stored total to userTotalCoins and returns it, so every call also refreshes the
	/// cache.
	/// </summary>
	public static int getCoins() 
	{
		return userTotalCoins=PlayerPrefs.GetInt (PLAYER_COINS, 99999936);  
	}
	/// <summary>
	/// Returns -1 when no second weapon has been saved, and no weapon slot uses that number.
	/// </summary>
	public static int getSecondWeapon() 
	{
		return PlayerPrefs.GetInt (SECOND_WEAPON, -1); 
	}
	public static void setSecondWeapon(int val) 
	{
		PlayerPrefs.SetInt (SECOND_WEAPON, val);
		PlayerPrefs.Save (); 
	}
	/// <summary>
	/// Adds val to the cached total, saves the sum, then re-reads it into the cache. Example: a
	/// cached 500 with val -200 stores 300 and leaves userTotalCoins at 300.
	/// </summary>
	public static void settCoins(int val)
	{
		PlayerPrefs.SetInt (PLAYER_COINS, userTotalCoins+val);
		PlayerPrefs.Save ();
		getCoins();
	}
	/// <summary>
	/// The stored level defaults to 1 and is cached in currentLevel, which GameManager uses to size
	/// each mission.
	/// </summary>
	public static int getLevel() 
	{
		return currentLevel=PlayerPrefs.GetInt (CURRENT_LEVEL, 1);  
	}
	public static void setLevel(int val) 
	{
		PlayerPrefs.SetInt (CURRENT_LEVEL, val);
		PlayerPrefs.Save ();
		getLevel();  
	}

	
	/// <summary>
	/// Defaults to weapon 2 when nothing is saved and caches the result in currentWeapon.
	/// </summary>
	public static int getCurrentWeapon() {
		return currentWeapon= PlayerPrefs.GetInt (CURRENT_WEAPON, 2);   
	}
	public static void setCurrentWeapon(int val) {
		PlayerPrefs.SetInt (CURRENT_WEAPON, val);
		PlayerPrefs.Save ();  
		getCurrentWeapon();
	}

	/// <summary>
	/// Weapon 2 always counts as owned. Any other number is owned only when it equals the saved
	/// second weapon, so at most one weapon besides 2 passes this check.
	/// </summary>
	public static bool haveWeapon(int weapon)
	{
		if (weapon == 2) 
		{
			return true;		
		}	
		return getSecondWeapon() == weapon ? true : false;  
	}
	/// <summary>
	/// MI911 defaults to 1, so it reads as unlocked without a saved key. Every other name needs a
	/// stored value of 1 or more.
	/// </summary>
	public static bool UnlockedWeapon(string weapon) 
	{
		if (weapon == GameData.MI911) 
		{
			return PlayerPrefs.GetInt (weapon, 1) >= 1 ? true : false; 
		}
		return PlayerPrefs.GetInt (weapon, 0) >= 1 ? true : false;  
	}
	/// <summary>
	/// Stores val under the weapon's own key. UnlockedWeapon treats 1 or more as unlocked, so
	/// storing 0 reads as locked for every name.
	/// </summary>
	public static void buyWeapon(string weapon, int val) {
		PlayerPrefs.SetInt (weapon, val);
		PlayerPrefs.Save (); 
	}
	/// <summary>
	/// Returns 5 for every name; the argument is not read.
	/// </summary>
	public static int WeaponLevel(string weapon) 
	{
		return 5;
	}

	/// <summary>
	/// Ammo is stored under AMMO_ plus the weapon name and defaults to 0.
	/// </summary>
	public static int getAmmo(string weapon)
	{
		return PlayerPrefs.GetInt ("AMMO_"+weapon, 0);
	}

	/// <summary>
	/// Adds val to the stored ammo only when slot no of weaponOrder is owned; otherwise the call
	/// does nothing. weaponOrder must already be built. Example: stored 20 plus val 10 leaves 30.
	/// </summary>
	public static void setAmmo(string weapon, int val,int no)
	{
		if(weaponOrder[no].haveWeapon)
		{
		val +=  PlayerPrefs.GetInt ("AMMO_"+weapon, 0);
		PlayerPrefs.SetInt ("AMMO_"+weapon, val); 
		PlayerPrefs.Save ();
		}
	}
	/// <summary>
	/// The key is passed in, and HealthBar passes MEDI_KIT. The count is cached in healthItem,
	/// which the health text displays.
	/// </summary>
	public static int getMediKit(string helth)
	{
		return healthItem=PlayerPrefs.GetInt (helth, 0);
	}
	/// <summary>
	/// Adds val to the stored count, and val may be negative, as when HealthBar passes -1 after
	/// healing. The cache is not refreshed here, so call getMediKit afterwards.
	/// </summary>
	public static void setMediKit(string helth, int val)
	{
		PlayerPrefs.SetInt (helth,  PlayerPrefs.GetInt (helth, 0) + val);
		PlayerPrefs.Save ();
	}
	public static int getGrenade(string grenade)
	{
		return grenadeItem = PlayerPrefs.GetInt (grenade, 0);
	}
	/// <summary>
	/// Uses the same add-to-stored pattern as setMediKit; grenadeItem stays stale until getGrenade
	/// runs.
	/// </summary>
	public static void setGrenade(string grenade, int val)
	{
		PlayerPrefs.SetInt (grenade,  PlayerPrefs.GetInt (grenade, 0) + val);
		PlayerPrefs.Save ();

	}
	public static int getFoodItems(string food)
	{
		return foodItem = PlayerPrefs.GetInt (food, 0);
	}
	public static void setFoodItems(string food, int val)
	{
		PlayerPrefs.SetInt (food,  PlayerPrefs.GetInt (food, 0) + val);
		PlayerPrefs.Save ();
	}




	/// <summary>
	/// A missing MUSIC key reads as 1, so music starts enabled, and only a stored 1 counts as on.
	/// </summary>
	public static void getMusic() 
	{
		isMusic = PlayerPrefs.GetInt (MUSIC, 1) == 1 ? true : false;
		Debug.Log ("getMusic=" + isMusic);
	}
	public static void setMusic(bool val) 
	{
		PlayerPrefs.SetInt (MUSIC,  val ? 1 : 0); 
		PlayerPrefs.Save ();
		isMusic = PlayerPrefs.GetInt (MUSIC, 1) == 1 ? true : false;
		Debug.Log ("setMusic=" + isMusic);
	}
	/// <summary>
	/// Refreshes isSound only; the volume is read separately through getSoundVolume.
	/// </summary>
	public static void getSound() 
	{
		isSound = PlayerPrefs.GetInt (SOUND, 1) == 1 ? true : false;
	}

	public static  void setSoundVolume(float val) {
		PlayerPrefs.SetFloat ("SOUND_VOLUME", val);
		PlayerPrefs.Save ();		
	}
	public static float getSoundVolume(){
		return PlayerPrefs.GetFloat ("SOUND_VOLUME", 1.0f);
		
	}

	/// <summary>
	/// Music volume uses its own key and defaults to 1.0. The setter and getter spell the key the
	/// same way, so they stay paired.
	/// </summary>
	public static  void setMusicVolume(float val) {
		PlayerPrefs.SetFloat ("MUSCI_VOLUME", val);
		PlayerPrefs.Save ();
		
	}
	public static float getMusicVolume() {
		return PlayerPrefs.GetFloat ("MUSCI_VOLUME", 1.0f);
		
	}

	/// <summary>
	/// Writes 1 or 0, saves, then reads the key back so isSound matches what was stored.
	/// </summary>
	public static void setSound(bool val) 
	{
		PlayerPrefs.SetInt (SOUND, val ? 1 : 0); 
		PlayerPrefs.Save ();
		isSound = PlayerPrefs.GetInt (SOUND, 1) == 1 ? true : false;
		Debug.Log ("setSound=" + isSound);
	}




	/// <summary>
	/// Coins and level are refreshed before the weapon table is built. The weapon choice still
	/// comes from the cached currentWeapon, which is not re-read here.
	/// </summary>
	public static void loadData() 
	{
		getCoins ();
		getLevel ();
		UpdateTotalWeapons ();
	}
	public static void UpdateArmor() {
		isArmor = UnlockedWeapon (GameData.ARMOR);  
		armor_hitpoint = isArmor ? 100 : 0;
	}
	/// <summary>
	/// Rebuilds weaponOrder as a new array on each call. Each slot gets fixed stats plus its saved
	/// ownership and ammo, and totalWeapons grows as owned slots are found.
	/// </summary>
	public static  void UpdateTotalWeapons()
	{
		totalWeapons = 0;
		weaponOrder = new Weapon[maxWeapons];
		// A cached currentWeapon of 0 maps to weapon 2.
		if (currentWeapon == 0) 
		{
			firstWeapon = 2;
		} 
		else 
		{
			firstWeapon = currentWeapon;
		}
		
		// Example: with second weapon 5 saved, slots 2 and 5 and the grenade slot 10 are owned, so
		// totalWeapons ends at 3.
		for (int count = 0; count < maxWeapons; count++) 
		{
			weaponOrder [count] = new Weapon ();
			switch (count) 
			{ 
				case 0:
					break;
				case 1:
					weaponOrder [count].weaponName = GameData.KNIFE;
					weaponOrder [count].haveWeapon = haveWeapon (1); 
					weaponOrder [count].weaponNumber = 1;
					weaponOrder [count].ammo = 0;
					weaponOrder [count].bulletsPerClip = 1;
					weaponOrder [count].bulletsToReload = 1; 
					weaponOrder [count].maxAmmo = 1000; 
					weaponOrder [count].force = 300;
					weaponOrder [count].range = 2f;
					weaponOrder [count].damage = 35;
					weaponOrder [count].fireRate = 0.575f;
				if (weaponOrder [count].haveWeapon) {
						totalWeapons++;
					}
					break;
				case 2:
					weaponOrder [count].weaponName = GameData.MI911;
					weaponOrder [count].haveWeapon = haveWeapon (2);
					weaponOrder [count].weaponNumber = 2;
					// Slot 2 uses a fixed ammo amount instead of one read from storage.
					weaponOrder [count].ammo = 500000;
					weaponOrder [count].bulletsToReload = 15; 
					weaponOrder [count].force = 200;
					weaponOrder [count].bulletsPerClip = 15;
					weaponOrder [count].maxAmmo = 500000;
					weaponOrder [count].damage = 20;
					weaponOrder [count].range = 75f;
					weaponOrder [count].fireRate = 0.097f;

					if (weaponOrder [count].haveWeapon) 
					{
						totalWeapons++;
					}
					break;
				case 3:
					weaponOrder [count].weaponName = GameData.SHOTGUN;
					weaponOrder [count].haveWeapon = haveWeapon (3);
					weaponOrder [count].weaponNumber = 3;
					// Ammo for slots 3 to 8 comes from each weapon name's saved AMMO_ key.
					weaponOrder [count].ammo = getAmmo (GameData.SHOTGUN);
					weaponOrder [count].bulletsToReload = 2;
					weaponOrder [count].force = 300;
					weaponOrder [count].bulletsPerClip = 7;
					weaponOrder [count].maxAmmo = 300;
					weaponOrder [count].damage = 30;
					weaponOrder [count].range = 100f;
					weaponOrder [count].fireRate = 1f;
					
				if (weaponOrder [count].haveWeapon) 
					{
						totalWeapons++;
					}
					break;
				case 4:
					weaponOrder [count].weaponName = GameData.MP5;
					weaponOrder [count].haveWeapon = haveWeapon (4);
					weaponOrder [count].weaponNumber = 4;
					weaponOrder [count].ammo = getAmmo (GameData.MP5);
					weaponOrder [count].bulletsToReload = 30; 
					weaponOrder [count].force = 750;
					weaponOrder [count].bulletsPerClip = 30;
					weaponOrder [count].maxAmmo = 1000;
					weaponOrder [count].damage = 27;
					weaponOrder [count].range = 120f;
					weaponOrder [count].fireRate = 0.097f;
					 
				if (weaponOrder [count].haveWeapon) {
						totalWeapons++;
					}
					break;
				case 5:
					weaponOrder [count].weaponName = GameData.AK47;
					weaponOrder [count].haveWeapon = haveWeapon (5);
					weaponOrder [count].weaponNumber = 5;
					weaponOrder [count].ammo = getAmmo (GameData.AK47);
					weaponOrder [count].bulletsPerClip = 30;
					weaponOrder [count].maxAmmo = 1000;
					weaponOrder [count].damage = 40;
					weaponOrder [count].range = 140f;
					weaponOrder [count].fireRate = 0.101f;
					weaponOrder [count].bulletsToReload = 30;
					weaponOrder [count].force = 250;
					
				if (weaponOrder [count].haveWeapon) 
					{
						totalWeapons++;
					}
					break;
				case 6:
					weaponOrder [count].weaponName = GameData.M4;
					weaponOrder [count].haveWeapon = haveWeapon (6);
					weaponOrder [count].weaponNumber = 6;
					weaponOrder [count].ammo = getAmmo (GameData.M4);
					weaponOrder [count].bulletsPerClip = 30;
					weaponOrder [count].bulletsToReload = 30;
					weaponOrder [count].maxAmmo = 1000;
					weaponOrder [count].damage = 50;
					weaponOrder [count].force = 250;
					weaponOrder [count].range = 150f;
					weaponOrder [count].fireRate = 0.101f;
					
				if (weaponOrder [count].haveWeapon) 
					{
						totalWeapons++;
					}
					break;
				case 7:
					weaponOrder [count].weaponName = GameData.SINPER_AK47;
					weaponOrder [count].haveWeapon = haveWeapon (7);
					weaponOrder [count].weaponNumber = 7;
					weaponOrder [count].ammo = getAmmo (GameData.SINPER_AK47);
					weaponOrder [count].bulletsPerClip = 10;
					weaponOrder [count].bulletsToReload = 10;
					weaponOrder [count].maxAmmo = 1000;
					weaponOrder [count].damage = 200;
					weaponOrder [count].range = 300f;
					weaponOrder [count].fireRate = 0.175f;
					weaponOrder [count].force = 250;
					
				if (weaponOrder [count].haveWeapon) {
						totalWeapons++;
					}
					break;
				case 8:
					weaponOrder [count].weaponName = GameData.BOW;
					weaponOrder [count].haveWeapon = haveWeapon (8);
					weaponOrder [count].weaponNumber = 8;
					weaponOrder [count].ammo = getAmmo (GameData.BOW);
					weaponOrder [count].bulletsPerClip = 1;
					weaponOrder [count].bulletsToReload = 1; 
					weaponOrder [count].maxAmmo = 1000; 
					weaponOrder [count].force = 600;
					weaponOrder [count].range = 2f;
					weaponOrder [count].damage = 100;
					weaponOrder [count].fireRate = 0.575f;
				if (weaponOrder [count].haveWeapon) {
						totalWeapons++;
					}
					break;
				case 9:
					weaponOrder [count].weaponName = GameData.KATANA;
					weaponOrder [count].haveWeapon = haveWeapon (9);
					weaponOrder [count].weaponNumber = 9;
					weaponOrder [count].ammo = 0;
					weaponOrder [count].bulletsPerClip = 1;
					weaponOrder [count].bulletsToReload = 1; 
					weaponOrder [count].maxAmmo = 1000; 
					weaponOrder [count].force = 600;
					weaponOrder [count].range = 2f;
					weaponOrder [count].damage = 100;
					weaponOrder [count].fireRate = 0.575f;
				if (weaponOrder [count].haveWeapon) 
					{
						totalWeapons++;
					}
					break;
				case 10:
					weaponOrder [count].weaponName = GameData.GRENADE;
					// The grenade slot is owned regardless of the saved second weapon, so it
					// always adds one to totalWeapons.
					weaponOrder [count].haveWeapon = true;
					weaponOrder [count].weaponNumber = 10;
					weaponOrder [count].ammo = getGrenade (GameData.GRENADE);
					weaponOrder [count].bulletsPerClip = 1;
					weaponOrder [count].bulletsToReload = 1; 
					weaponOrder [count].maxAmmo = 1000; 
					weaponOrder [count].force = 600;
					weaponOrder [count].range = 2f;
					weaponOrder [count].damage = 100;
					weaponOrder [count].fireRate = 0.575f;
				if (weaponOrder [count].haveWeapon) {
						totalWeapons++;
					}
					break;
				case 11:
					// Slots 11 and 12 reuse the single GRENADE count as their ammo, so all three
					// grenade slots show the same number.
					weaponOrder [count].weaponName = GameData.GRENADE + "2";
					weaponOrder [count].haveWeapon = haveWeapon (11);
					weaponOrder [count].weaponNumber = 11;
					weaponOrder [count].ammo = getGrenade (GameData.GRENADE);
					weaponOrder [count].bulletsPerClip = 1;
					weaponOrder [count].bulletsToReload = 1; 
					weaponOrder [count].maxAmmo = 1000; 
					weaponOrder [count].force = 600;
					weaponOrder [count].range = 2f;
					weaponOrder [count].damage = 100;
					weaponOrder [count].fireRate = 0.575f;
				if (weaponOrder [count].haveWeapon) {
						totalWeapons++;
					}
					break;
				case 12:
					weaponOrder [count].weaponName = GameData.GRENADE + "3";
					weaponOrder [count].haveWeapon = haveWeapon (12);
					weaponOrder [count].weaponNumber =12;
					weaponOrder [count].ammo = getGrenade(GameData.GRENADE);
					weaponOrder [count].bulletsPerClip = 1;
					weaponOrder [count].bulletsToReload = 1; 
					weaponOrder [count].maxAmmo = 1000; 
					weaponOrder [count].force = 600;
					weaponOrder [count].range = 2f;
					weaponOrder [count].damage = 100;
					weaponOrder [count].fireRate = 0.575f;
				if (weaponOrder [count].haveWeapon) {
						totalWeapons++;
					}
					break;
				case 13:
					weaponOrder [count].weaponName = GameData.SWORD;
					weaponOrder [count].haveWeapon = haveWeapon (13);
					weaponOrder [count].weaponNumber = 13;
					weaponOrder [count].ammo = 0;
					weaponOrder [count].bulletsPerClip = 1;
					weaponOrder [count].bulletsToReload = 1; 
					weaponOrder [count].maxAmmo = 1000; 
					weaponOrder [count].force = 600;
					weaponOrder [count].range = 2f;
					weaponOrder [count].damage = 100;
					weaponOrder [count].fireRate = 0.575f;
				if (weaponOrder [count].haveWeapon) {
						totalWeapons++;
					}
					break;
				case 14:
					weaponOrder [count].weaponName = "LIGHT";
					weaponOrder [count].haveWeapon = haveWeapon (14);
					weaponOrder [count].weaponNumber = 14;
					weaponOrder [count].ammo = 0;
					weaponOrder [count].bulletsPerClip = 1;
					weaponOrder [count].bulletsToReload = 1; 
					weaponOrder [count].maxAmmo = 1000; 
					weaponOrder [count].force = 600;
					weaponOrder [count].range = 2f;
					weaponOrder [count].damage = 100;
					weaponOrder [count].fireRate = 0.575f;
				if (weaponOrder [count].haveWeapon) {
						totalWeapons++;
					}
					break;
			}
		}
		
		// Runs after the loop so the owned flags are final. currentWeapon is used as the index
		// here, so it must lie between 0 and 14.
		if (GameData.weaponOrder [currentWeapon].haveWeapon == false) {
			firstWeapon = 2;
		}
	}   
}
