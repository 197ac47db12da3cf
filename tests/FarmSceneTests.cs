using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;
using zUnity;

public static class Farm
{
	/// <summary>The farm as the start screen opens it (the scene load its farm button makes), after its first frame.</summary>
	public static FarmScene Open(Host host, params string[] prefs)
	{
		StartScreen.Open(host, prefs);
		Engine.LoadScene("FarmScene");
		host.Run("frames 1");
		return Fresh.Script<FarmScene>();
	}

	public static int Sprites(string frame)
	{
		return Engine.objects.Count(o => o.GetComponent<OTSprite>() != null && o.GetComponent<OTSprite>().frameName == frame);
	}

	/// <summary>Calls one of the farm's own methods (no tap reaches them while the farm has no Update).</summary>
	public static void Call(FarmScene farm, string method, params object[] args)
	{
		typeof(FarmScene).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(farm, args);
	}
}

public class FarmSceneTests
{
	[Fact]
	public void FarmButtonOpensTheFarmWithItsRowResourcesFishAndWelcome()
	{
		Host host = Fresh.Host(1136, 640);
		GameLogicStart start = StartScreen.Open(host, "OpenedLevelZYC 6", "LivesSZZC d");
		Fresh.Set(start, "livesTimer", 1000f);
		StartScreen.Tap(host, "farmButton");
		host.Wait(3f);
		Assert.Equal("FarmScene", Engine.sceneName);
		Assert.InRange((float)Fresh.Get(Fresh.Script<FarmScene>(), "livesTimer"), 990f, 1000f);
		string[] show = host.Show().Split('\n');
		Assert.Contains(show, l => l.StartsWith("sprite buildingGate"));
		Assert.Contains(show, l => l.StartsWith("sprite buildingEmpty1"));
		Assert.Contains(show, l => l.StartsWith("sprite resourceLabel"));
		Assert.Equal(3, StartScreen.Texts().Count(t => t == "100/500"));
		Assert.Equal(3, Farm.Sprites("sadFish0"));
		Assert.Equal(5, Engine.objects.Count(o => o.GetComponent<OTSprite>() != null && o.GetComponent<OTSprite>().frameName.StartsWith("bubble")));
		Assert.Contains("Welcome!", StartScreen.Texts());
		Assert.Contains("Let's go!", StartScreen.Texts());
	}

	[Fact]
	public void NoWelcomeOnceItWasClosed()
	{
		Host host = Fresh.Host(1136, 640);
		FarmScene farm = Farm.Open(host, "HelpStateZYC 0");
		Assert.DoesNotContain("Welcome!", StartScreen.Texts());
		Assert.Equal(0, Farm.Sprites("shopLabelBack"));
		Assert.True((bool)Fresh.Get(farm, "tutorialFingerExist"));
	}

	[Fact]
	public void SavedBuildingsComeBackOnTheNextVisit()
	{
		Host host = Fresh.Host(1136, 640);
		FarmScene farm = Farm.Open(host);
		Farm.Call(farm, "CreateFakeBuilding", 1, 2, 3, 2);
		float timer = ((List<float>)Fresh.Get(farm, "buildingTimersList"))[2];
		host.Run("pause");

		string file = PlayerPrefs.path;
		host = Fresh.Host(1136, 640);
		PlayerPrefs.Reload(file);
		farm = Farm.Open(host);
		Assert.Equal(1, ((List<int>)Fresh.Get(farm, "buildingTypes"))[2]);
		Assert.Equal(2, ((List<int>)Fresh.Get(farm, "buildingLevels"))[2]);
		Assert.Equal(3, ((List<int>)Fresh.Get(farm, "buildingCurrentFishes"))[2]);
		Assert.Equal(timer, ((List<float>)Fresh.Get(farm, "buildingTimersList"))[2]);
		Assert.Equal(999, ((List<int>)Fresh.Get(farm, "buildingTypes"))[0]);
		Assert.Contains(host.Show().Split('\n'), l => l.StartsWith("sprite buildingHouse"));
	}

	[Fact]
	public void PauseThenResumeAdvancesTimersAndReschedulesReminders()
	{
		Host host = Fresh.Host(1136, 640);
		FarmScene farm = Farm.Open(host, "LivesSZZC c");
		Fresh.Set(farm, "livesTimer", 100f);
		Fresh.Set(farm, "farmTimer", 10f);
		host.Run("pause");
		Assert.Equal(10f, PlayerPrefs.GetFloat("FarmTimerZYC"), 0);
		Assert.Equal(100f, EncryptedPlayerPrefs.GetFloat("LivesTimerZYC", -1f), 0);
		Fresh.Set(farm, "curTime", DateTime.Now.AddSeconds(-2000));
		MyNDK.calls.Clear();
		host.Run("resume");
		Assert.InRange((float)Fresh.Get(farm, "farmTimer"), 2009f, 2015f);
		Assert.Equal("e", PlayerPrefs.GetString("LivesSZZC"));
		Assert.Equal(0f, EncryptedPlayerPrefs.GetFloat("LivesTimerZYC", -1f));
		Assert.Equal("CancelAllNotifications()", MyNDK.calls[0]);
		Assert.Equal(new[] { 86400, 172800, 259200 }, MyNDK.calls.Where(c => c.StartsWith("SendNotification")).Select(c => int.Parse(c.Split(", ")[2])).ToArray());
	}

	[Fact]
	public void PurchaseReachesTheBridgeAndCreditsNothing()
	{
		Host host = Fresh.Host(1136, 640);
		FarmScene farm = Farm.Open(host, "GoldSZZC ej", "RubiesSZZC dj");
		MyNDK.calls.Clear();
		Farm.Call(farm, "BuyProduct", (byte)10);
		Engine.Send(farm, "CallUnityFromInApp", "receipt@#$signature");
		Assert.Equal(new[] { "BuyItem(", "VerifyPurchase(" }, MyNDK.calls.Select(c => c.Substring(0, c.IndexOf('(') + 1)).ToArray());
		Assert.Contains("50", StartScreen.Texts());
		Assert.Contains("40", StartScreen.Texts());
		host.Run("pause");
		Assert.Equal("ej", PlayerPrefs.GetString("GoldSZZC"));
		Assert.Equal("dj", PlayerPrefs.GetString("RubiesSZZC"));
		Assert.Equal("e", PlayerPrefs.GetString("LivesSZZC"));
	}
}
