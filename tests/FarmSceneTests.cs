using System;
using System.Collections.Generic;
using System.Linq;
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

	/// <summary>An energy station on plot 1 with that many fish and that timer, tutorial done, 500 gold.</summary>
	public static string[] Station(int fish, float timer, params string[] more)
	{
		return new[] { "HelpStateZYC 8", "GoldSZZC ejj", "BTypesZYC1 2", "BLevelsZYC1 1", "BCurrentFishesZYC1 " + fish, "BStateTimersZYC1 " + timer }.Concat(more).ToArray();
	}

	static IEnumerable<OTSprite> Shown(string frame)
	{
		return Engine.objects.Select(o => o.GetComponent<OTSprite>()).Where(s => s != null && s.frameName == frame && s.GetComponent<Renderer>().enabled && Math.Abs(s.position.x) < 568f);
	}

	public static int Sprites(string frame)
	{
		return Shown(frame).Count();
	}

	public static OTSprite Sprite(string frame, int nth = 0)
	{
		return Shown(frame).ElementAt(nth);
	}

	/// <summary>Taps the pixel centre of the nth such sprite on the screen.</summary>
	public static void Tap(Host host, string frame, int nth = 0)
	{
		Vector2 p = host.ToPixel(Sprite(frame, nth).position);
		host.Tap(p.x, p.y);
	}

	public static T Get<T>(FarmScene farm, string field, int index)
	{
		return ((List<T>)Fresh.Get(farm, field))[index];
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
	public void WelcomeClosesByItsButtonAndNotAgain()
	{
		Host host = Fresh.Host(1136, 640);
		Farm.Open(host);
		Farm.Tap(host, "shopButtonClose");
		Assert.DoesNotContain("Welcome!", StartScreen.Texts());
		Assert.Equal(0, PlayerPrefs.GetInt("HelpStateZYC", -1));
		FarmScene farm = Farm.Open(Fresh.Host(1136, 640), "HelpStateZYC 0");
		Assert.DoesNotContain("Welcome!", StartScreen.Texts());
		Assert.Equal(0, Farm.Sprites("shopLabelBack"));
		Assert.True((bool)Fresh.Get(farm, "tutorialFingerExist"));
	}

	[Fact]
	public void ShopOpensOverTheFadeScrollsAndCloses()
	{
		Host host = Fresh.Host(1136, 640);
		FarmScene farm = Farm.Open(host, "HelpStateZYC 8");
		Farm.Tap(host, "buildButton");
		host.Wait(0.5f);
		Assert.Equal(0.7f, Farm.Sprite("blackFade").alpha, 3);
		Assert.Equal(new[] { "House", "Energy station", "Cafe", "Refinery", "Hospital" }, new[] { 0, 1, 2, 3, 4 }.Select(i => ((List<GameObject>)Fresh.Get(farm, "bShopDescriptions"))[i].GetComponent<GUIText>().text));
		Assert.Equal(4, Farm.Sprites("shopCoinLabel"));
		Assert.Contains("You need 10 fishes\nto unlock this building", StartScreen.Texts());
		float x = Farm.Sprite("buildingHouse").position.x;
		host.Drag(600, 20, 550, 20);
		Assert.Equal(x - 50f, Farm.Sprite("buildingHouse").position.x, 1);
		Farm.Tap(host, "buildButton");
		host.Wait(0.5f);
		Assert.Equal(0, Farm.Sprites("backPointLabel"));
		Assert.Equal(0, Farm.Sprites("blackFade"));
		Assert.Equal(1, Farm.Sprites("exitButton"));
	}

	[Fact]
	public void SavedBuildingsComeBackOnTheNextVisit()
	{
		Host host = Fresh.Host(1136, 640);
		FarmScene farm = Farm.Open(host, "HelpStateZYC 8", "GoldSZZC ejj");
		Farm.Tap(host, "buildButton");
		Assert.Equal("170", ((List<GameObject>)Fresh.Get(farm, "bShopPrices"))[0].GetComponent<GUIText>().text);
		Farm.Tap(host, "shopCoinLabel", 0);
		Assert.Equal(1, (int)Fresh.Get(farm, "currentBuilding"));
		Assert.Equal(2, Farm.Sprites("buildingGreenLight"));
		Farm.Tap(host, "buildingEmpty2");
		Assert.Contains("330", StartScreen.Texts());
		Assert.Contains(Engine.objects.SelectMany(o => o.GetComponents<AudioSource>()), a => a.clip?.name == "sound44" && a.isPlaying);
		Assert.Equal(0, Farm.Sprites("buildingGreenLight"));
		float timer = Farm.Get<float>(farm, "buildingTimersList", 2);
		host.Run("pause");

		string file = PlayerPrefs.path;
		host = Fresh.Host(1136, 640);
		PlayerPrefs.Reload(file);
		farm = Farm.Open(host);
		Assert.Equal(1, Farm.Get<int>(farm, "buildingTypes", 2));
		Assert.Equal(1, Farm.Get<int>(farm, "buildingLevels", 2));
		Assert.Equal(timer, Farm.Get<float>(farm, "buildingTimersList", 2));
		Assert.Equal(999, Farm.Get<int>(farm, "buildingTypes", 0));
		Assert.Equal(1, Farm.Sprites("buildingHouse"));
		Assert.Contains("330", StartScreen.Texts());
	}

	[Fact]
	public void BuildingMenuShowsItsFishProductAndTimerAndCloses()
	{
		Host host = Fresh.Host(1136, 640);
		Farm.Open(host, Farm.Station(2, 600f));
		Farm.Tap(host, "buildingEnergy");
		Assert.Equal(2, Farm.Sprites("bMFishLabel"));
		Assert.Equal(1, Farm.Sprites("bMNoFishLabel"));
		Assert.Equal(1, Farm.Sprites("smallIconEnergy"));
		string[] texts = StartScreen.Texts();
		Assert.Contains("Energy station", texts);
		Assert.Contains("20", texts);
		Assert.Contains("00:05:00", texts);
		Assert.Contains("Upgrade", texts);
		Assert.Contains("Sell", texts);
		host.Wait(1f);
		Assert.Contains("00:04:59", StartScreen.Texts());
		Farm.Tap(host, "shopButtonClose");
		Assert.Equal(0, Farm.Sprites("bMFishLabel"));
		Assert.DoesNotContain("Energy station", StartScreen.Texts());
	}

	[Fact]
	public void UpgradeAndSaleChargeAndPayTheShownPrice()
	{
		Host host = Fresh.Host(1136, 640);
		FarmScene farm = Farm.Open(host, Farm.Station(2, 600f, "GoldSZZC cjj"));
		Farm.Tap(host, "buildingEnergy");
		Farm.Tap(host, "bMButtonYellow");
		Assert.Contains("Upgrade 250", StartScreen.Texts());
		Farm.Tap(host, "confirmButtonGreen");
		Assert.Equal(2, Farm.Get<int>(farm, "buildingLevels", 1));
		Assert.Contains("50", StartScreen.Texts());
		Assert.Contains("Energy station", StartScreen.Texts());
		Farm.Tap(host, "bMButtonYellow");
		Assert.Contains("Upgrade 750", StartScreen.Texts());
		Farm.Tap(host, "confirmButtonGreen");
		Assert.Contains("Not enough gold, collect it by completing levels", StartScreen.Texts());
		Assert.Equal(2, Farm.Get<int>(farm, "buildingLevels", 1));
		Farm.Tap(host, "shopButtonClose");
		Farm.Tap(host, "bMButtonRed");
		Assert.Contains("Sell 125", StartScreen.Texts());
		Farm.Tap(host, "confirmButtonRed");
		Assert.Contains("175", StartScreen.Texts());
		Assert.Equal(0, Farm.Get<int>(farm, "buildingTypes", 1));
		Assert.Equal(1, Farm.Sprites("buildingEmpty1"));
		Assert.Equal(2, Farm.Sprites("tempFish0"));
		Assert.Equal(0, Farm.Sprites("shopLabelBack"));
	}

	[Fact]
	public void DragShowsTheLandForSaleWhichBuysAPlot()
	{
		Host host = Fresh.Host(1136, 640);
		FarmScene farm = Farm.Open(host, "HelpStateZYC 8", "GoldSZZC ejj");
		Assert.Equal(0, Farm.Sprites("buildingLockedSale"));
		host.Drag(1100, 20, 100, 20);
		host.Drag(1100, 20, 100, 20);
		Assert.Equal(-(float)Fresh.Get(farm, "realBuildingsMaximumDX"), (float)Fresh.Get(farm, "realBuildingsCurrentDX"));
		Farm.Tap(host, "buildingLockedSale");
		Assert.Contains("Land for sale", StartScreen.Texts());
		Assert.Contains("100", StartScreen.Texts());
		Farm.Tap(host, "shopButtonGreen");
		Assert.Contains("400", StartScreen.Texts());
		Assert.Equal(0, Farm.Get<int>(farm, "buildingTypes", 6));
		Assert.Equal(-1, Farm.Get<int>(farm, "buildingTypes", 7));
		Assert.Equal(0, Farm.Sprites("shopLabelBack"));
		host.Run("pause");

		string file = PlayerPrefs.path;
		host = Fresh.Host(1136, 640);
		PlayerPrefs.Reload(file);
		Farm.Open(host);
		host.Drag(1100, 20, 100, 20);
		host.Drag(1100, 20, 100, 20);
		Farm.Tap(host, "buildingLockedSale");
		Assert.Contains("150", StartScreen.Texts());
	}

	[Fact]
	public void FishThatMovesInWhileSelectedLeavesNothingSelected()
	{
		Host host = Fresh.Host(1136, 640);
		Farm.Open(host, Farm.Station(0, 900f, "BTypesZYC2 1", "BLevelsZYC2 1", "FreeFishesZYC 1"));
		Farm.Tap(host, "tempFish0");
		Farm.Tap(host, "buildingEnergy");
		Farm.Tap(host, "tempFish0");
		host.Wait(6f);
		Assert.Equal(0, Farm.Sprites("tempFish0"));
		Farm.Tap(host, "buildingEnergy");
		Assert.Equal(1, Farm.Sprites("bMFishLabel"));
	}

	[Fact]
	public void ProductIsCollectedIntoTheCounterAndTheEnergyWarningLeaves()
	{
		Host host = Fresh.Host(1136, 640);
		FarmScene farm = Farm.Open(host, Farm.Station(3, 1.5f, "EnergySZZC j"));
		Assert.Contains("Not enough energy, production is stopped", StartScreen.Texts());
		Assert.Equal(0, Farm.Sprites("resourceEnergy"));
		host.Wait(0.6f);
		Farm.Tap(host, "resourceEnergy");
		Assert.InRange(Farm.Get<float>(farm, "buildingTimersList", 1), 899.9f, 900f);
		Assert.Single((List<OTSprite>)Fresh.Get(farm, "animatedHeartsList"));
		Vector2 bottom = Farm.Get<Vector2>(farm, "aHBotsList", 0), middle = Farm.Get<Vector2>(farm, "aHMiddlesList", 0), counter = (Vector2)Fresh.Get(farm, "energySpritePosition");
		Assert.Equal(70.0, Math.Sqrt(Math.Pow(middle.x - (bottom.x + counter.x) / 2f, 2) + Math.Pow(middle.y - (bottom.y + counter.y) / 2f, 2)), 1);
		host.Wait(0.2f);
		Assert.Contains("0/500", StartScreen.Texts());
		host.Wait(2f);
		Assert.Contains("20/500", StartScreen.Texts());
		Assert.Equal(1, Farm.Sprites("resourceLabel"));
		Assert.DoesNotContain("Not enough energy, production is stopped", StartScreen.Texts());
		Assert.Equal(0, Farm.Sprites("resourceEnergy"));
		Assert.InRange(Farm.Get<float>(farm, "buildingTimersList", 1), 892f, 895f);
	}

	[Fact]
	public void AdoptedFishWorksLeavesByItsSlotAndSurvivesTheVisit()
	{
		Host host = Fresh.Host(1136, 640);
		FarmScene farm = Farm.Open(host, Farm.Station(0, 900f, "BTypesZYC2 1", "BLevelsZYC2 1"));
		Farm.Tap(host, "sadFish0");
		Assert.Equal(2, Farm.Sprites("sadFish0"));
		Assert.Contains("1/5", StartScreen.Texts());
		Farm.Tap(host, "tempFish0");
		Farm.Tap(host, "buildingEnergy");
		host.Wait(6f);
		Assert.Equal(0, Farm.Sprites("tempFish0"));
		Assert.Equal(1, Farm.Get<int>(farm, "buildingCurrentFishes", 1));
		Assert.Contains("1/3", StartScreen.Texts());
		Farm.Tap(host, "buildingEnergy");
		Farm.Tap(host, "bMFishLabel");
		Assert.Equal(0, Farm.Get<int>(farm, "buildingCurrentFishes", 1));
		Farm.Tap(host, "shopButtonClose");
		Farm.Tap(host, "exitButton");
		Assert.Equal("MapScenePh4s", Engine.sceneName);

		string file = PlayerPrefs.path;
		host = Fresh.Host(1136, 640);
		PlayerPrefs.Reload(file);
		Farm.Open(host);
		Assert.Equal(1, Farm.Sprites("tempFish0"));
		Assert.Equal(2, Farm.Sprites("sadFish0"));
	}

	[Fact]
	public void ErrorShowsForItsTimeBelowTheHelp()
	{
		Host host = Fresh.Host(1136, 640);
		FarmScene farm = Farm.Open(host, "HelpStateZYC 0", "EnergySZZC j", "FoodSZZC j", "FreshSZZC j");
		host.Wait(0.5f);
		Assert.Contains("Build a house for your fishes", StartScreen.Texts());
		Farm.Tap(host, "sadFish0");
		Assert.Contains("Your city is overpopulated, build more houses", StartScreen.Texts());
		float top = (float)Fresh.Get(farm, "notEnoughY");
		Assert.Equal(top - 120f, Farm.Sprite("helpSign").position.y);
		Assert.Equal(top - 160f, Farm.Sprite("errorLabel").position.y);
		host.Wait(3f);
		Assert.Equal(0, Farm.Sprites("errorLabel"));
		Assert.DoesNotContain("Build a house for your fishes", StartScreen.Texts());
		Assert.Contains("Not enough food, production is halved", StartScreen.Texts());
	}

	[Fact]
	public void TutorialFingerWalksItsSteps()
	{
		Host host = Fresh.Host(1136, 640);
		FarmScene farm = Farm.Open(host, "HelpStateZYC 0", "GoldSZZC ejj");
		Func<OTSprite, bool> pointsAt = s => Math.Abs(Farm.Sprite("tutorialFinger").position.x - s.position.x - 20f) < 1f;
		host.Wait(2f);
		Assert.True(pointsAt(Farm.Sprite("buildButton")));
		Farm.Tap(host, "buildButton");
		host.Wait(2f);
		Assert.True(pointsAt(Farm.Sprite("shopCoinLabel", 0)));
		Farm.Tap(host, "shopCoinLabel", 0);
		host.Wait(2f);
		Assert.Equal(2, (int)Fresh.Get(farm, "helpState"));
		Assert.Equal(1, Farm.Sprites("buildingGreenLight"));
		Assert.True(pointsAt(Farm.Sprite("buildingGreenLight")));
		Farm.Tap(host, "buildingEmpty2");
		host.Wait(2f);
		Assert.Contains("Add this fish to your city", StartScreen.Texts());
		Farm.Tap(host, "sadFish0", 2);
		host.Wait(0.1f);
		Assert.Equal(4, (int)Fresh.Get(farm, "helpState"));
		Assert.Contains("Build an energy station", StartScreen.Texts());
	}

	[Fact]
	public void NativeIdSkipsANonNumberThenIsTakenOnce()
	{
		Host host = Fresh.Host(1136, 640);
		Farm.Open(host);
		host.Run("send FarmScene CallUnityFromIOS x");
		host.Run("send FarmScene CallUnityFromIOS 42");
		host.Run("send FarmScene CallUnityFromIOS 43");
		Assert.Equal(42, PlayerPrefs.GetInt("PlayerIDZZC", -1));
	}

	[Fact]
	public void BubblesRiseAndComeBack()
	{
		Host host = Fresh.Host(1136, 640);
		FarmScene farm = Farm.Open(host, "HelpStateZYC 8");
		Vector2[] bubbles = (Vector2[])Fresh.Get(farm, "bubblesPositions");
		float[] before = bubbles.Select(b => b.y).ToArray();
		host.Wait(1f);
		Assert.All(Enumerable.Range(0, 5), i => Assert.True(bubbles[i].y > before[i]));
		host.Wait(60f);
		Assert.All(bubbles, b => Assert.InRange(b.y, -420f, 425f));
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
}
