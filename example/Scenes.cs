// The build's three scenes, built as their scene files would be: objects, components and the
// fields wired by the scene, set before any life cycle runs.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Build order sets the indexes that Engine.Load and Application.LoadLevel take: MainMenu is 0,
	/// Game is 1, and the scene named Store, built by Shop, is 2. SceneManager.LoadScene looks a
	/// scene up by these names.
	/// </summary>
	public static void Register()
	{
		Engine.SetScenes(new KeyValuePair<string, System.Action>("MainMenu", MainMenu),
			new KeyValuePair<string, System.Action>("Game", Game),
			new KeyValuePair<string, System.Action>("Store", Shop));
	}

	/// <summary>
	/// The parent is set before SetActive, so an object made inactive under a parent counts both
	/// flags. While a builder runs, Engine.Sync returns at once, so no Awake or OnEnable runs until
	/// Settle syncs every object after the build.
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, bool active = true)
	{
		GameObject made = new GameObject(name);
		if (parent != null) made.transform.parent = parent.transform;
		made.SetActive(active);
		return made;
	}

	/// <summary>
	/// Makes a named child object and gives it one component of type T. It returns the component so
	/// the builder can wire its fields. A null parent makes a root object.
	/// </summary>
	static T Add<T>(GameObject parent, string name, bool active = true) where T : Component, new()
	{
		return Make(name, parent, active).AddComponent<T>();
	}

	static void MainMenu()
	{
		Make("Welcome").AddComponent<WelcomeScreen>();
		GameObject main = Make("MainScreen");
		// The mission window's behaviour holds its own object as the window to show or hide.
		MissionScreen mission = Add<MissionScreen>(null, "MissionWindow");
		mission.Mission_window = mission.gameObject;
		mission.mainScreen = main;
	}

	static void Game()
	{
		// The MainCamera tag is what Camera.main searches for. The camera stands 10 units back on
		// z from the origin.
		GameObject view = Make("Main Camera");
		view.tag = "MainCamera";
		view.transform.position = new Vector3(0, 0, -10);
		Camera mainCamera = view.AddComponent<Camera>();
		// The player is built inactive, so its FPSPlayer and InputControl get no Awake, OnEnable
		// or Start until the object is set active.
		GameObject player = Make("Player", null, false);
		player.tag = "Player";
		player.AddComponent<FPSPlayer>();
		InputControl input = player.AddComponent<InputControl>();
		player.AddComponent<BoxCollider>();
		view.AddComponent<CameraControl>().playerObj = player;
		GameObject[] locations = Enumerable.Range(0, 3).Select(i => Make("Location" + i)).ToArray();
		// Location i sits at (i*10, 0, i*20). For example, Location2 is at (20, 0, 40).
		for (int i = 0; i < 3; i++) locations[i].transform.position = new Vector3(i * 10, 0, i * 20);

		GameManager manager = Add<GameManager>(null, "GameManager");
		// GUI is built inactive, so it and every child are inactive in the hierarchy until GUI
		// itself is activated. This includes PlayScreen, even though PlayScreen is active on its
		// own.
		GUIManager gui = Add<GUIManager>(null, "GUI", false);
		manager.GuiObj = gui.gameObject;
		manager.playerObj = player;
		manager.LocationObj = locations;
		gui.LOADING_SCREEN = Make("LoadingScreen", gui.gameObject, false);
		GameObject play = gui.PLAY_SCREEN = Make("PlayScreen", gui.gameObject);

		HealthBar health = Add<HealthBar>(play, "HealthBar");
		// The progress bar sits on the HealthBar object itself, so Look prints its value on that
		// line. The text is a child label.
		health.Health_Bar = health.gameObject.AddComponent<UIProgressBar>();
		health.Health_Text = Add<UILabel>(health.gameObject, "HealthText");
		ArmorBar armor = Add<ArmorBar>(play, "ArmorBar");
		armor.Armor_Bar = armor.gameObject.AddComponent<UIProgressBar>();
		BulletText bullets = Add<BulletText>(play, "BulletText");
		bullets.Bullet_Text = bullets.gameObject.AddComponent<UILabel>();
		CoinText coins = Add<CoinText>(play, "CoinText");
		coins.Coin_Text = Add<UILabel>(coins.gameObject, "Coins");
		coins.Day_Text = Add<UILabel>(coins.gameObject, "Day");
		EnemyText enemies = Add<EnemyText>(play, "EnemyText");
		enemies.Enemy_Text = enemies.gameObject.AddComponent<UILabel>();
		TimeText timer = Add<TimeText>(play, "TimeText");
		timer.Time_Text = timer.gameObject.AddComponent<UILabel>();

		InputManager controls = Add<InputManager>(play, "Controls");
		// Weapon1 to Weapon8 become children of Controls, at array indexes 0 to 7.
		controls.WeaponsObj = Enumerable.Range(1, 8).Select(i => Make("Weapon" + i, controls.gameObject)).ToArray();
		controls.InputComponent = input;
		// The radar starts inactive. Its corner children mark world (-2, 2) and (2, -2), a 4 by 4
		// square around the origin.
		controls.RadarObj = Make("Radar", play, false);
		controls.RadarObj.AddComponent<Camera>();
		UIViewport radar = controls.RadarObj.AddComponent<UIViewport>();
		radar.sourceCamera = mainCamera;
		radar.topLeft = Make("RadarTopLeft", controls.RadarObj).transform;
		radar.topLeft.position = new Vector3(-2, 2, 0);
		radar.bottomRight = Make("RadarBottomRight", controls.RadarObj).transform;
		radar.bottomRight.position = new Vector3(2, -2, 0);

		gui.PAUSE_SCREEN = Add<PauseScreen>(gui.gameObject, "PauseScreen", false).gameObject;
		// The pause and failed screens both use the PauseScreen behaviour.
		gui.FAILED_SCREEN = Add<PauseScreen>(gui.gameObject, "FailedScreen", false).gameObject;
		CompleteScreen complete = Add<CompleteScreen>(gui.gameObject, "CompleteScreen", false);
		gui.COMPLETE_SCREEN = complete.gameObject;
		complete.Kills_Text = Add<UILabel>(complete.gameObject, "Kills");
		complete.Coins_Text = Add<UILabel>(complete.gameObject, "CoinsWon");
		complete.Accuracy_Text = Add<UILabel>(complete.gameObject, "Accuracy");
		complete.Scores_Text = Add<UILabel>(complete.gameObject, "Score");
		complete.score_Button = Add<UIButton>(complete.gameObject, "SubmitButton");
		complete.score_Button.gameObject.AddComponent<BoxCollider>();
		Notification notification = Add<Notification>(complete.gameObject, "Notification");
		notification.N_Text = Add<UILabel>(notification.gameObject, "Position");
		// The notification and the complete screen hold the same submit button object.
		notification.submit = complete.score_Button;

		EnemyTriger trigger = Add<EnemyTriger>(null, "EnemyTrigger");
		trigger.gameObject.AddComponent<BoxCollider>();
		// The enemy area starts inactive, apart from the trigger object, which carries a
		// BoxCollider.
		trigger.enemyArea = Make("EnemyArea", null, false);
	}

	static void Shop()
	{
		Store store = Add<Store>(null, "Store");
		GameObject root = store.gameObject;
		store.TotalCoin_Text = Add<UILabel>(root, "TotalCoins");
		store.Day_Text = Add<UILabel>(root, "StoreDay");
		store.SecondWeaponBbjs = Enumerable.Range(1, 8).Select(i => Make("SW" + i, root)).ToArray();
		store.StoreWindow = Make("StoreWindow", root);
		store.WeaponsPanel = Make("WeaponsPanel", store.StoreWindow);
		// Rows pass item, type, number, price and amount to add. Weapons are type 1 with numbers 3
		// to 5, while the other panel's rows use types 2 to 4 and number 0. The ammo row reuses
		// the AK47 item with type 3.
		Row(store.WeaponsPanel, "SHOTGUN", GameData.SHOTGUN, 1, 3, 500, 30);
		Row(store.WeaponsPanel, "MP5", GameData.MP5, 1, 4, 800, 90);
		Row(store.WeaponsPanel, "AK47", GameData.AK47, 1, 5, 1000, 90);
		store.SWPanel = Make("SWPanel", store.StoreWindow);
		Row(store.SWPanel, "ARMOR", GameData.ARMOR, 2, 0, 300, 0);
		Row(store.SWPanel, "AK47_AMMO", GameData.AK47, 3, 0, 100, 30);
		Row(store.SWPanel, "MEDI_KIT", GameData.MEDI_KIT, 4, 0, 50, 1);
		// The message label is a child of the inactive free-coin window, so it is inactive in the
		// hierarchy until that window is shown.
		store.WarningWindow = Make("WarningWindow", root, false);
		store.FreeCoinWindow = Make("FreeCoinWindow", root, false);
		store.msg = Add<UILabel>(store.FreeCoinWindow, "Message");
	}

	/// <summary>
	/// Builds one store row. For name AK47_AMMO it makes the objects AK47_AMMO, AK47_AMMOButton
	/// (with a collider), AK47_AMMOLabel under the button, and AK47_AMMOStock. Item, not name, is
	/// the value stored on the row.
	/// </summary>
	static void Row(GameObject panel, string name, string item, int type, int number, int price, int toAdd)
	{
		Item row = Add<Item>(panel, name);
		row.Item_Name = item;
		row.Item_Type = type;
		row.Item_Number = number;
		row.Item_Price = price;
		row.Item_ToAdd = toAdd;
		row.Item_Button = Add<UIButton>(row.gameObject, name + "Button");
		row.Item_Button.gameObject.AddComponent<BoxCollider>();
		row.Item_Button_Text = Add<UILabel>(row.Item_Button.gameObject, name + "Label");
		row.Item_InStock_Text = Add<UILabel>(row.gameObject, name + "Stock");
	}
}
