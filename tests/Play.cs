using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the game through the start's scenes and commands, from a fresh start each time.
static class Play
{
	static Play()
	{
		Scenes.Register();
	}

	// Clears PlayerPrefs, the store's loaded cooldown and what the video network answers, runs
	// setup, then starts as the program does: the main menu first, then the scene asked for.
	public static void Open(int scene, Action setup = null)
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		Advertisement.ready = true;
		Advertisement.result = ShowResult.Finished;
		typeof(Store).GetField("_rewardCooldownTime", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new DateTime());
		if (setup != null) setup();
		Engine.Load(0);
		if (scene != 0) Engine.Load(scene);
	}

	public static void Do(string line)
	{
		Program.Do(line);
	}

	public static string Output(Action act)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			act();
		}
		finally
		{
			Console.SetOut(console);
		}
		return output.ToString();
	}

	public static GameObject Find(string name)
	{
		return Engine.Objects.First(o => o.name == name);
	}

	public static T Get<T>(string name) where T : class
	{
		return Find(name).GetComponent<T>();
	}

	public static string Text(string name)
	{
		return Get<UILabel>(name).text;
	}

	public static bool Active(string name)
	{
		return Find(name).activeInHierarchy;
	}

	// The numbered objects (Weapon1..8, SW1..8) that are showing.
	public static string Shown(string prefix)
	{
		return string.Join(",", Enumerable.Range(1, 8).Select(i => prefix + i).Where(Active));
	}

	// A new start of the app with the ad rotation saved at that slot.
	public static void StartAds(int slot)
	{
		PlayerPrefs.SetInt("AD_TO_SHOW", slot);
		typeof(AdsManager).GetField("isInit", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
		AdsManager.GetInstance().InitiateAds();
		admob.Admob.Instance().showInterstitial();
		ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
	}

	// The network that a ShowAd reached: the first word it printed.
	public static string Network()
	{
		return Output(AdsManager.ShowAd).Split(' ')[0];
	}

	public static void ClosesAfter(float seconds)
	{
		Engine.Run(seconds - 0.1f);
		Assert.True(Active("FreeCoinWindow"));
		Engine.Run(0.1f);
		Assert.False(Active("FreeCoinWindow"));
	}
}
