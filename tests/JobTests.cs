/*
 * Each test resets the game through Play.Open, then drives it with Do command strings, simulated
 * frames from Engine.Run and key presses. It reads the results back through Play's lookups:
 * whether objects are active, label text, components and GameData values. Output captures what a
 * step prints to the console, so ad and activity-indicator messages can be checked. All tests
 * share static game state and PlayerPrefs, so each one starts with Open, and the assembly
 * attribute in Play runs them one at a time.
 */
using System;
using System.Threading;
using UnityEngine;
using Xunit;
using static Play;

// One test for each thing the game does, played through the start's scenes and commands.
public class JobTests
{
	[Fact]
	public void MainMenuShowsTheBannerAndOpensTheMission()
	{
		// Loading scene 0 on its own prints the banner message.
		Assert.Contains("AdMob banner defaultBanner shown", Output(() => Open(0)));
		// MainScreen is switched off by hand, so the next check proves that GoToMainMenu turned it
		// back on and hid MissionWindow.
		Find("MainScreen").SetActive(false);
		Do("send MissionWindow GoToMainMenu");
		Assert.True(Active("MainScreen"));
		Assert.False(Active("MissionWindow"));
		// A fresh Open resets state before the second path, where GoToNextScene prints the
		// activity indicator message and moves to the Game scene.
		Open(0);
		Assert.Contains("Activity indicator started", Output(() => Do("send MissionWindow GoToNextScene")));
		Assert.Equal("Game", Engine.Scene);
	}

	[Fact]
	public void MissionStartPlacesThePlayerAndSetsUpTheHud()
	{
		// The setup runs before any scene loads, so the mission itself has to put timeScale back
		// to 1 and turn the saved sound-off setting into volume 0.
		Open(1, () => { GameData.setSound(false); Time.timeScale = 0; });
		Assert.Equal(Find("Location0").transform.position, Find("Player").transform.position);
		Assert.True(Active("Player") && Active("PlayScreen"));
		// Day, coins, enemies as remaining/total and the timer start at 1, 0, 7/7 and 1, and one
		// simulated second later the timer reads 2.
		Assert.Equal(new[] { "1", "0", "7/7", "1" }, new[] { Text("Day"), Text("Coins"), Text("EnemyText"), Text("TimeText") });
		Assert.Equal(105f, GameManager.timeDuration);
		Assert.Equal(0f, AudioListener.volume);
		Assert.Equal(1f, Time.timeScale);
		Engine.Run(1);
		Assert.Equal("2", Text("TimeText"));
		GameData.setSound(true);
		GameData.setSoundVolume(0.5f);
		// Each reload applies the saved volume and moves the spawn point on: the first reload uses
		// Location1, and the third brings the player back to Location0.
		Engine.Load(1);
		Assert.Equal(0.5f, AudioListener.volume);
		Assert.Equal(Find("Location1").transform.position, Find("Player").transform.position);
		Engine.Load(1);
		Engine.Load(1);
		Assert.Equal(Find("Location0").transform.position, Find("Player").transform.position);
	}

	[Fact]
	public void WinningShowsTheScoreAndStepsTheLevel()
	{
		Open(1);
		// Ten shots with eight hits give the 80% accuracy checked below, and setting enemyCount to
		// 0 is what ends the mission as a win.
		Do("set GameManager bulletsFire 10");
		Do("set GameManager bulletsHit 8");
		Do("set GameManager enemyKilled 7");
		Do("set GameManager Coins 50");
		Do("set GameManager enemyCount 0");
		// The complete screen appears between 2.9 and 3.1 seconds after the last enemy, not on the
		// same frame.
		Engine.Run(2.9f);
		Assert.False(Active("CompleteScreen"));
		Engine.Run(0.2f);
		Assert.True(Active("CompleteScreen"));
		Assert.False(Active("PlayScreen"));
		Assert.Equal(new[] { "Kills: 7", "Coins: 50", "Accuracy: 80%", "Score: 8,804" },
			new[] { Text("Kills"), Text("CoinsWon"), Text("Accuracy"), Text("Score") });
		// The level steps from 1 to 2 and the streak counts this win. Saved coins rise by the 50
		// earned (99999936 + 50 = 99999986, the fresh-start total the store shows). 8804 becomes
		// the high score, which leaves SubmitButton enabled.
		Assert.Equal(new[] { 2, 1, 99999986, 8804 },
			new[] { GameData.getLevel(), GameData.getConsecutiveWin(), GameData.getCoins(), GameData.getHighScore() });
		Assert.True(Get<UIButton>("SubmitButton").enabled);
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void LosingShowsTheFailedScreenAndEndsTheWinStreak()
	{
		// The setup gives a one-win streak before loading, so the zero checked below shows that
		// the loss cleared it; setting isOver alone fails the mission within 3.1 seconds.
		Open(1, GameData.addConsecutiveWin);
		Do("set GameManager isOver true");
		Engine.Run(3.1f);
		Assert.True(Active("FailedScreen"));
		Assert.Equal(0, GameData.getConsecutiveWin());
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void PauseFreezesTimeAndItsButtonsResumeRestartOrLeave()
	{
		Open(1);
		// The Escape press is acted on during a frame, so a 0.1-second run follows before the
		// banner and pause screen are checked.
		Engine.PressKey(KeyCode.Escape);
		Assert.Contains("banner defaultBanner shown", Output(() => Engine.Run(0.1f)));
		Assert.True(Active("PauseScreen"));
		Assert.Equal(0f, Time.timeScale);
		Assert.Contains("banner defaultBanner removed", Output(() => Do("send PauseScreen On_ResumeButtonClicked")));
		Assert.True(Active("PlayScreen"));
		Assert.False(Active("PauseScreen"));
		Assert.Equal(1f, Time.timeScale);
		// The pause button reaches the same pause screen; after half a second, restart reloads the
		// level, which sets timeSinceLevelLoad back to 0.
		Do("send Controls On_PauseButtonCliked");
		Engine.Run(0.5f);
		Do("send PauseScreen On_RestartButtonClicked");
		Assert.Equal(0f, Time.timeSinceLevelLoad);
		Assert.True(Active("PlayScreen"));
		Engine.PressKey(KeyCode.Escape);
		Engine.Run(0.1f);
		Do("send PauseScreen On_MenuButtonClicked");
		Assert.Equal("MainMenu", Engine.Scene);
	}

	[Fact]
	public void MedkitHealsOnReleaseAndTheBarsShowHealthAndArmor()
	{
		// Two kits are saved before loading, and HealthText shows that count with a plus sign.
		Open(1, () => GameData.setMediKit(GameData.MEDI_KIT, 2));
		FPSPlayer player = Get<FPSPlayer>("Player");
		player.hitPoints = 50;
		player.armorPoints = 40;
		// The bars refresh only when sent their update after the points change; their values equal
		// the points over 100 at 50, 40 and 75.
		Do("send HealthBar UpdateHealth");
		Do("send ArmorBar UpdateArmor");
		Assert.Equal(0.5f, Get<UIProgressBar>("HealthBar").value);
		Assert.Equal(0.4f, Get<UIProgressBar>("ArmorBar").value);
		Assert.Equal("+2", Text("HealthText"));
		// A pause and resume round trip leaves the health bar as it was.
		Engine.PressKey(KeyCode.Escape);
		Engine.Run(0.1f);
		Do("send PauseScreen On_ResumeButtonClicked");
		Assert.Equal(0.5f, Get<UIProgressBar>("HealthBar").value);
		// Releasing the health button spends one kit, adds 25 hit points (50 → 75), drops the
		// label to +1 and counts one medikit use.
		Do("send Controls On_HealthButtonRelease");
		Assert.Equal(75f, player.hitPoints);
		Do("send HealthBar UpdateHealth");
		Assert.Equal(0.75f, Get<UIProgressBar>("HealthBar").value);
		Assert.Equal("+1", Text("HealthText"));
		Assert.Equal(1, GameData.getMediKit(GameData.MEDI_KIT));
		Assert.Equal(1, GameData.getMedikitUse());
	}

	[Fact]
	public void HudLabelsShowCoinsAndBullets()
	{
		Open(1);
		// Open set the invariant culture, so the thousands separator is a comma.
		Do("send CoinText UpdateCoin 12345");
		Assert.Equal("12,345", Text("Coins"));
		// UpdateBullet prints its second argument before its first; with a third argument of 2
		// instead of 5, the first number is replaced by an ellipsis.
		Do("send BulletText UpdateBullet 90 12 5");
		Assert.Equal("12 / 90", Text("BulletText"));
		Do("send BulletText UpdateBullet 90 12 2");
		Assert.Equal("12 /...", Text("BulletText"));
	}

	[Fact]
	public void ControlsSetTheInputFlagsTheSwapButtonAndTheRadar()
	{
		Open(1);
		InputControl input = Get<InputControl>("Player");
		// Each press handler sets a flag on the player's InputControl; the jump press sets both
		// jumpHold and jumpPress, and the aim click turns zoomHold on.
		foreach (string press in new[] { "FireButtonPress", "JumpButtonPress", "ReloadButtonPress", "PickButtonPress", "SelectWeap5Press", "AimButtonClicked" })
			Do("send Controls On_" + press);
		Assert.True(input.fireHold && input.jumpHold && input.jumpPress && input.reloadPress && input.useHold && input.selectWeap5Press && input.zoomHold);
		// A second aim click turns zoom off again.
		Do("send Controls On_AimButtonClicked");
		Assert.False(input.zoomHold);
		// Releasing a weapon select clears its press flag and changes which Weapon object the swap
		// button shows: Weapon2 after slot 5, then Weapon5 after slot 3.
		Do("send Controls On_SelectWeap5Release");
		Assert.False(input.selectWeap5Press);
		Assert.Equal("Weapon2", Shown("Weapon"));
		Do("send Controls On_SelectWeap3Release");
		Assert.Equal("Weapon5", Shown("Weapon"));
		// Joystick values, negatives included, pass straight into moveX and moveY.
		Do("send Controls On_JoystickMove 0.5 -1");
		Assert.Equal(new[] { 0.5f, -1f }, new[] { input.moveX, input.moveY });
		Assert.True(Active("Radar"));
		// Switching to the pause screen hides the radar.
		Do("send GUI SetScreen PAUSE_SCREEN");
		Assert.False(Active("Radar"));
	}

	[Fact]
	public void EnemyTriggerWakesTheAreaForThePlayerOnly()
	{
		Open(1);
		// An object named EnemyTrigger entering does nothing; only Player wakes EnemyArea, and
		// Player leaving switches off the trigger object itself.
		Do("send EnemyTrigger OnTriggerEnter EnemyTrigger");
		Assert.False(Active("EnemyArea"));
		Do("send EnemyTrigger OnTriggerEnter Player");
		Assert.True(Active("EnemyArea"));
		Do("send EnemyTrigger OnTriggerExit Player");
		Assert.False(Active("EnemyTrigger"));
	}

	[Fact]
	public void SetScreenHidesTheCurrentScreenAndShowsTheNew()
	{
		Open(1);
		// SetScreen hides whichever screen is current, not only PlayScreen, as the second switch
		// away from LoadingScreen shows.
		Do("send GUI SetScreen LOADING_SCREEN");
		Assert.True(Active("LoadingScreen"));
		Assert.False(Active("PlayScreen"));
		Do("send GUI SetScreen COMPLETE_SCREEN");
		Assert.False(Active("LoadingScreen"));
		Assert.True(Active("CompleteScreen"));
	}

	[Fact]
	public void CompleteScreenSubmitsTheHighScoreAndLeaves()
	{
		Open(1);
		// With no hits the win still reaches the complete screen; submitting writes rank 1 to both
		// the Position label and GameData, then disables the button.
		Do("set GameManager bulletsFire 10");
		Do("set GameManager enemyCount 0");
		Engine.Run(3.1f);
		Do("send CompleteScreen On_SubmitButtonClicked");
		Assert.Equal("POSITION\n1", Text("Position"));
		Assert.Equal(1, GameData.getRank());
		Assert.False(Get<UIButton>("SubmitButton").enabled);
		// Continue removes the banner and goes to Store; a second won mission checks that the menu
		// button returns to MainMenu.
		Assert.Contains("banner defaultBanner removed", Output(() => Do("send CompleteScreen On_ContinueButtonClicked")));
		Assert.Equal("Store", Engine.Scene);
		Engine.Load(1);
		Do("set GameManager enemyCount 0");
		Engine.Run(3.1f);
		Do("send CompleteScreen On_MenuButtonClicked");
		Assert.Equal("MainMenu", Engine.Scene);
	}

	[Fact]
	public void StoreShowsCoinsDayAndSecondWeaponAndLeaves()
	{
		Open(2);
		// A fresh start shows this coin total, day 01 for level 1, and SW2 as the second weapon.
		Assert.Equal("Coins: 99999936", Text("TotalCoins"));
		Assert.Equal("day: 01", Text("StoreDay"));
		Assert.Equal("SW2", Shown("SW"));
		// The level is written before the reload; the day label shows 1 as 01 but 12 as 12.
		GameData.setLevel(12);
		Assert.Contains("banner defaultBanner shown", Output(() => Engine.Load(2)));
		Assert.Equal("day: 12", Text("StoreDay"));
		Do("send Store On_ContinueButtonClicked");
		Assert.Equal("Game", Engine.Scene);
		Engine.Load(2);
		Do("send Store On_MenuButtonClicked");
		Assert.Equal("MainMenu", Engine.Scene);
	}

	[Fact]
	public void StoreRowsBuySelectAndAddStock()
	{
		Open(2);
		// The first click buys AK47 and shows Select with 30 rounds in stock. The second click
		// equips it, disables the button's collider and makes SW5 the second weapon shown.
		Do("send AK47 On_ButtonClicked");
		Assert.Equal("Select", Text("AK47Label"));
		Assert.Equal("30 In stock", Text("AK47_AMMOStock"));
		Do("send AK47 On_ButtonClicked");
		Assert.Equal("Equipped", Text("AK47Label"));
		Assert.False(Get<BoxCollider>("AK47Button").enabled);
		Assert.Equal("SW5", Shown("SW"));
		// ARMOR turns Active, each ammo purchase adds 30 to stock, and a medikit adds one.
		Do("send ARMOR On_ButtonClicked");
		Assert.Equal("Active", Text("ARMORLabel"));
		Do("send AK47_AMMO On_ButtonClicked");
		Assert.Equal("60 In stock", Text("AK47_AMMOStock"));
		Do("send MEDI_KIT On_ButtonClicked");
		Assert.Equal("1 In stock", Text("MEDI_KITStock"));
		// The total drops by the sum of the four charges, 1450 in all.
		Assert.Equal("Coins: " + (99999936 - 1000 - 300 - 100 - 50), Text("TotalCoins"));
	}

	[Fact]
	public void WatchingAVideoRewardsCoinsAndReturnsToTheStore()
	{
		// The setup freezes timeScale before the store loads, yet the reward below still arrives
		// within a 0.05-second run.
		Open(2, () => Time.timeScale = 0);
		// The add-coin button opens FreeCoinWindow and cancel closes it; the free-coin button
		// opens it again before the video is requested.
		Do("send Store On_AddCoinButtonClicked");
		Assert.True(Active("FreeCoinWindow"));
		Do("send Store On_CancelButtonClicked");
		Assert.False(Active("FreeCoinWindow"));
		Do("send Store On_FreeCoinButtonClicked");
		Do("send Store On_WatchVideoButtonClicked");
		// The loading message shows at once; the video result arrives on the next frame and adds
		// 100 coins (99999936 + 100 = 100000036).
		Assert.Equal("Loading Please Wait..", Text("Message"));
		Engine.Run(0.05f);
		Assert.Equal("Coins: 100000036", Text("TotalCoins"));
		Assert.StartsWith("You are rewarded 100 coins", Text("Message"));
		// The reward stores a cooldown end about 300 seconds from now in PlayerPrefs, and the
		// window closes itself 2.5 seconds later.
		Assert.InRange((DateTime.Parse(PlayerPrefs.GetString("REWARD_COOLDOWN_TIME")) - DateTime.UtcNow).TotalSeconds, 298, 300);
		ClosesAfter(2.5f);
	}

	[Fact]
	public void AdsRotateThroughTheNetworksAndResumeOnTheNextStart()
	{
		Open(0);
		// Starting from slot 3, the list below is the order in which ShowAd reaches networks; an
		// empty entry means the first word of the output was empty.
		StartAds(3);
		string[] networks = { "Unity", "", "Heyzap", "Chartboost", "AdMob", "Unity", "", "Heyzap", "Unity", "AdMob" };
		Assert.Equal(networks, Array.ConvertAll(networks, _ => Network()));
		// AD_TO_SHOW reads 3 again after ten shows.
		Assert.Equal(3, PlayerPrefs.GetInt("AD_TO_SHOW"));
		Assert.Contains("banner defaultBanner shown", Output(AdsManager.ShowBannerAd));
		Assert.Contains("banner defaultBanner removed", Output(AdsManager.HideAdMobBanner));
		Assert.StartsWith("Open URL market://", Output(AdsManager.ShowRate));
		Assert.Contains("more apps", Output(AdsManager.ShowMore));
		// With no video ready, IsReady reports false.
		Do("set Advertisement ready false");
		Assert.False(AdsManager.IsReady(""));
	}

	[Fact]
	public void PlayerDataIsKeptInPlayerPrefs()
	{
		Open(0);
		// getSound, getMusic and UpdateArmor run before the check because isSound, isMusic,
		// isArmor and armor_hitpoint are read as fields; after ARMOR is bought, the armor hit
		// points read 100.
		GameData.setSound(false);
		GameData.setMusic(false);
		GameData.setSoundVolume(0.3f);
		GameData.setMusicVolume(0.6f);
		GameData.setMediKit(GameData.MEDI_KIT, 2);
		GameData.setGrenade(GameData.GRENADE, 3);
		GameData.setFoodItems("FOOD", 4);
		GameData.setHighScore(900);
		GameData.setRank(7);
		GameData.addConsecutiveWin();
		GameData.setMedikitUse();
		GameData.setFirtAmmo(1);
		GameData.buyWeapon(GameData.ARMOR, 1);
		GameData.getSound();
		GameData.getMusic();
		GameData.UpdateArmor();
		Assert.Equal(new object[] { false, false, 0.3f, 0.6f, 2, 3, 4, 900, 7, 1, 1, 1, true, 100f },
			new object[] { GameData.isSound, GameData.isMusic, GameData.getSoundVolume(), GameData.getMusicVolume(),
				GameData.getMediKit(GameData.MEDI_KIT), GameData.getGrenade(GameData.GRENADE), GameData.getFoodItems("FOOD"),
				GameData.getHighScore(), GameData.getRank(), GameData.getConsecutiveWin(), GameData.getMedikitUse(),
				GameData.getFirtAmmo(), GameData.isArmor, GameData.armor_hitpoint });
	}

	[Fact]
	public void ToastsShowEachMessageTwoSecondsThenTheNext()
	{
		Open(2);
		// The waits are real sleeps, since the short Engine.Run frames alone cover far less than
		// the two seconds each toast shows.
		GUIToast.Add("Saved");
		GUIToast.Add("Bought");
		Engine.Run(0.05f);
		Assert.Equal(new[] { "Saved" }, Engine.Labels);
		// At 1.5 s the first toast still shows; by 2.2 s it is gone, and the following frame
		// brings up the second.
		Thread.Sleep(1500);
		Engine.Run(0.05f);
		Assert.Equal(new[] { "Saved" }, Engine.Labels);
		Thread.Sleep(700);
		Engine.Run(0.05f);
		Assert.Empty(Engine.Labels);
		Engine.Run(0.05f);
		Assert.Equal(new[] { "Bought" }, Engine.Labels);
		// OnEmpty is hooked after the second toast has started, and it fires once that toast
		// expires and Toast runs in a Layout event.
		bool emptied = false;
		GUIToast.OnEmpty += () => emptied = true;
		Thread.Sleep(2200);
		Engine.Run(0.05f);
		Event.current.type = EventType.Layout;
		GUIToast.Toast();
		Assert.True(emptied);
	}

	[Fact]
	public void RadarViewportFollowsItsTwoCorners()
	{
		Open(1);
		Camera radar = Get<Camera>("Radar");
		// The radar starts with this viewport and size 0.4; moving its bottom-right corner to (2,
		// -6) doubles the size to 0.8 after one frame.
		Assert.Equal(new Rect(0.3875f, 0.3f, 0.225f, 0.4f), radar.rect);
		Assert.Equal(0.4f, radar.orthographicSize);
		Find("RadarBottomRight").transform.position = new Vector3(2, -6, 0);
		Engine.Run(0.05f);
		Assert.Equal(0.8f, radar.orthographicSize);
	}

	[Fact]
	public void PositionCopierCopiesEachChildPositionAtStart()
	{
		Open(0);
		// Two source and two target children are built, the source ones at (i, 2i, 3). The copier
		// is added afterwards and copies each position by child index on the next frame.
		Transform from = new GameObject("From").transform, to = new GameObject("To").transform;
		for (int i = 0; i < 2; i++)
		{
			new GameObject().transform.parent = from;
			new GameObject().transform.parent = to;
			from.GetChild(i).position = new Vector3(i, 2 * i, 3);
		}
		possitionCopierDemo copier = new GameObject("Copier").AddComponent<possitionCopierDemo>();
		copier.transformsOld = from;
		copier.transformNew = to;
		Engine.Run(0.05f);
		Assert.Equal(new[] { from.GetChild(0).position, from.GetChild(1).position }, new[] { to.GetChild(0).position, to.GetChild(1).position });
	}
}
