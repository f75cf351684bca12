/*
 * These tests check the edge rules the gameplay tests rest on, one class per area: the mission's
 * end and the weapon swap, store purchases and the video reward, GameData ownership and coin
 * caching, the ad fallback and nested GUI scaling. Each starts from Play.Open's reset except the
 * GUI test, which loads no scene.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;
using static Play;

// The rules and branches that the jobs rest on.
public class MissionRules
{
	[Fact]
	public void AWinPastLevelFiftyWrapsToOneAndALowScoreIsNotStored()
	{
		// Level 51 gives 107 enemies. A win there wraps the level to 1, and its score falls below
		// the preset 99999, so the high score stays and SubmitButton stays disabled.
		Open(1, () => { GameData.setLevel(51); GameData.setHighScore(99999); });
		Assert.Equal(107, GameManager.totalEnemies);
		Do("set GameManager enemyCount 0");
		Engine.Run(3.1f);
		Assert.Equal(1, GameData.getLevel());
		Assert.Equal(99999, GameData.getHighScore());
		Assert.False(Get<UIButton>("SubmitButton").enabled);
	}

	[Fact]
	public void MedkitDoesNothingAtFullHealthOrWithNoKits()
	{
		Open(1, () => GameData.setMediKit(GameData.MEDI_KIT, 1));
		// At full health the release spends no kit. After the -1 call and a read of the count, a
		// release at 50 hit points changes neither health nor the use count.
		Do("send Controls On_HealthButtonRelease");
		Assert.Equal(1, GameData.getMediKit(GameData.MEDI_KIT));
		Get<FPSPlayer>("Player").hitPoints = 50;
		GameData.setMediKit(GameData.MEDI_KIT, -1);
		GameData.getMediKit(GameData.MEDI_KIT);
		Do("send Controls On_HealthButtonRelease");
		Assert.Equal(50f, Get<FPSPlayer>("Player").hitPoints);
		Assert.Equal(0, GameData.getMedikitUse());
	}

	[Theory]
	[InlineData(2, 4, "Weapon4")]
	[InlineData(5, 5, "Weapon2")]
	[InlineData(3, 6, "Weapon6")]
	[InlineData(3, 9, "")]
	public void TheSwapButtonOffersTheOtherWeapon(int current, int second, string shown)
	{
		// Equal weapons fall back to Weapon2 and differing ones show the second weapon; Shown only
		// looks at Weapon1 to Weapon8, so a second weapon of 9 shows nothing.
		Open(1, () => { GameData.setCurrentWeapon(current); GameData.setSecondWeapon(second); });
		Assert.Equal(shown, Shown("Weapon"));
	}
}

public class StoreRules
{
	[Fact]
	public void TooFewCoinsShowsTheWarningAndChargesNothing()
	{
		// With 120 coins the AK47 click opens the warning instead of charging. After ShowStore,
		// the medikit's 50 is paid (120 → 70) and the ammo click is refused.
		Open(2, () => PlayerPrefs.SetInt(GameData.PLAYER_COINS, 120));
		Do("send AK47 On_ButtonClicked");
		Assert.True(Active("WarningWindow"));
		Assert.False(Active("StoreWindow"));
		Do("send Store ShowStore");
		Assert.Equal("BUY", Text("AK47Label"));
		Do("send MEDI_KIT On_ButtonClicked");
		Do("send AK47_AMMO On_ButtonClicked");
		Assert.True(Active("WarningWindow"));
		Assert.Equal(new[] { "Coins: 70", "0 In stock" }, new[] { Text("TotalCoins"), Text("AK47_AMMOStock") });
	}

	[Fact]
	public void NoVideoDuringTheCooldownOrWhenNoneIsReady()
	{
		Open(2);
		// A cooldown ending in 300 seconds blocks the video and the window closes 1.5 seconds
		// later; with no cooldown, a video that isn't ready gives the same message.
		Store.SetRewardCooldownTime(DateTime.UtcNow.AddSeconds(300));
		Do("send Store On_FreeCoinButtonClicked");
		Do("send Store On_WatchVideoButtonClicked");
		Assert.Equal("Video Not Available. try again later", Text("Message"));
		ClosesAfter(1.5f);
		Store.ResetRewardCooldownTime();
		Do("set Advertisement ready false");
		Do("send Store On_FreeCoinButtonClicked");
		Do("send Store On_WatchVideoButtonClicked");
		Assert.Equal("Video Not Available. try again later", Text("Message"));
	}

	[Fact]
	public void AFailedOrSkippedVideoSaysSoAndGivesNothing()
	{
		Open(2);
		// Both results give the same message, close the window after 2 seconds and leave the coin
		// total unchanged.
		foreach (ShowResult result in new[] { ShowResult.Failed, ShowResult.Skipped })
		{
			Advertisement.result = result;
			Do("send Store On_FreeCoinButtonClicked");
			Do("send Store On_WatchVideoButtonClicked");
			Engine.Run(0.05f);
			Assert.Equal("Sorry! failed to load video. try again later", Text("Message"));
			ClosesAfter(2);
		}
		Assert.Equal("Coins: 99999936", Text("TotalCoins"));
	}
}

public class DataRules
{
	[Fact]
	public void OwnershipUnlocksAmmoAndTheWeaponTable()
	{
		Open(0);
		// Weapon 2 is owned from the start. setAmmo for AK47 is ignored until the second weapon is
		// 5; setting it makes 5 the firstWeapon and raises totalWeapons from 2 to 3, which
		// setCurrentWeapon alone does not.
		Assert.True(GameData.haveWeapon(2));
		Assert.False(GameData.haveWeapon(5));
		Assert.True(GameData.UnlockedWeapon(GameData.MI911));
		Assert.False(GameData.UnlockedWeapon(GameData.AK47));
		GameData.currentWeapon = 0;
		GameData.UpdateTotalWeapons();
		Assert.Equal(new[] { 2, 2 }, new[] { GameData.firstWeapon, GameData.totalWeapons });
		GameData.setCurrentWeapon(5);
		GameData.UpdateTotalWeapons();
		Assert.Equal(2, GameData.firstWeapon);
		GameData.setAmmo(GameData.AK47, 10, 5);
		Assert.Equal(0, GameData.getAmmo(GameData.AK47));
		GameData.setSecondWeapon(5);
		GameData.UpdateTotalWeapons();
		Assert.Equal(new[] { 5, 3 }, new[] { GameData.firstWeapon, GameData.totalWeapons });
		Assert.False(GameData.haveWeapon(4));
		GameData.setAmmo(GameData.AK47, 10, 5);
		Assert.Equal(10, GameData.getAmmo(GameData.AK47));
	}

	[Fact]
	public void CoinsAreAddedToTheCachedTotal()
	{
		// getCoins caches 500, so the later direct write of 900 is not seen, and settCoins adds to
		// the cached value: 500 - 120 = 380.
		Open(0, () => PlayerPrefs.SetInt(GameData.PLAYER_COINS, 500));
		GameData.getCoins();
		PlayerPrefs.SetInt(GameData.PLAYER_COINS, 900);
		GameData.settCoins(-120);
		Assert.Equal(380, GameData.getCoins());
	}
}

public class AdRules
{
	[Fact]
	public void WithNoVideoTheInterstitialFallsBackToHeyzap()
	{
		Open(0);
		// From slot 1 with no video ready, the rotation goes Heyzap, AdMob, Heyzap.
		StartAds(1);
		Do("set Advertisement ready false");
		Assert.Equal(new[] { "Heyzap", "AdMob", "Heyzap" }, new[] { Network(), Network(), Network() });
	}
}

public class GuiRules
{
	[Fact]
	public void GUIScaleNestsAndRestoresOnTheOutermostEnd()
	{
		// Nested Begin calls use a 1137 by 640 virtual size; only the outermost End brings Scale
		// back to 1, width back to 1280 and GUI.matrix back to its earlier value.
		Matrix4x4 before = GUI.matrix;
		GUIScale.Begin();
		GUIScale.Begin();
		Assert.Equal(new[] { 1137, 640 }, new[] { GUIScale.width, GUIScale.height });
		GUIScale.End();
		Assert.Equal(1.125f, GUIScale.Scale);
		GUIScale.End();
		Assert.Equal(1f, GUIScale.Scale);
		Assert.Equal(1280, GUIScale.width);
		Assert.Equal(before, GUI.matrix);
	}
}
