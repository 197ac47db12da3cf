using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using zUnity;

public static class StartScreen
{
	/// <summary>The start screen as the phone reaches it (past the intro), run for a second.</summary>
	public static GameLogicStart Open(Host host, params string[] prefs)
	{
		host.Run("prefs SFCutSceneZYC 0");
		foreach (string p in prefs) host.Run("prefs " + p);
		host.Run("send Preloader CallUnityFromCurrentDevice iPhone5,2");
		host.Run("frames 60");
		return Fresh.Script<GameLogicStart>();
	}

	public static string[] Texts()
	{
		return Engine.objects.Select(o => o.GetComponent<GUIText>()).Where(t => t != null && t.enabled && t.text != "").Select(t => t.text).ToArray();
	}

	public static void Tap(Host host, string frame)
	{
		Vector2 p = host.PixelOf(frame);
		host.Tap(p.x, p.y);
	}
}

public class StartScreenTests
{
	[Fact]
	public void StartsWithLivesRubiesAndBubbles()
	{
		Host host = Fresh.Host(1136, 640);
		StartScreen.Open(host, "LivesSZZC c", "RubiesSZZC dj");
		Assert.Equal("GameScenePh5", Engine.sceneName);
		string[] texts = StartScreen.Texts();
		Assert.Contains("3", texts);
		Assert.Contains("40", texts);
		Assert.Contains("Play", texts);
		Assert.Equal(5, Engine.objects.Count(o => o.GetComponent<OTSprite>() != null && o.GetComponent<OTSprite>().frameName.StartsWith("bubble")));
		Assert.Contains(host.Show().Split('\n'), l => l.StartsWith("sprite rubiesMenu"));
	}

	[Fact]
	public void LifeRefillsUntilFull()
	{
		Host host = Fresh.Host(1136, 640);
		GameLogicStart g = StartScreen.Open(host, "LivesSZZC c");
		Fresh.Set(g, "livesTimer", 0.5f);
		host.Wait(1f);
		Assert.Equal("d", PlayerPrefsLives(g));
		Assert.Contains("4", StartScreen.Texts());
		Assert.Contains(StartScreen.Texts(), t => t.StartsWith("29:"));
		Fresh.Set(g, "livesTimer", 0.5f);
		host.Wait(1f);
		Assert.Equal(0f, (float)Fresh.Get(g, "livesTimer"));
		Assert.Contains("Full", StartScreen.Texts());
	}

	static string PlayerPrefsLives(GameLogicStart g) { return (string)Fresh.Get(g, "lives"); }

	[Fact]
	public void InfiniteLivesCountDown()
	{
		Host host = Fresh.Host(1136, 640);
		GameLogicStart g = StartScreen.Open(host);
		Fresh.Set(g, "infiniteLivesTimer", 3725.5f);
		host.Wait(1f);
		Assert.Contains("1:02:05", StartScreen.Texts());
		Assert.DoesNotContain("5", StartScreen.Texts());
	}

	[Fact]
	public void PauseSavesAndResumeCatchesUpLives()
	{
		Host host = Fresh.Host(1136, 640);
		GameLogicStart g = StartScreen.Open(host, "LivesSZZC c", "RubiesSZZC dj");
		Fresh.Set(g, "livesTimer", 100f);
		host.Run("pause");
		Assert.Equal("c", PlayerPrefs.GetString("LivesSZZC"));
		Assert.Equal(100f, PlayerPrefs.GetFloat("LivesTimerZYC"), 0);
		Fresh.Set(g, "curTime", DateTime.Now.AddSeconds(-2000));
		MyNDK.calls.Clear();
		host.Run("resume");
		Assert.Equal("e", PlayerPrefs.GetString("LivesSZZC"));
		Assert.Equal(0f, EncryptedPlayerPrefs.GetFloat("LivesTimerZYC", -1f));
		Assert.Equal("CancelAllNotifications()", MyNDK.calls[0]);
		Assert.Equal(new[] { 86400, 172800, 259200 }, MyNDK.calls.Where(c => c.StartsWith("SendNotification")).Select(c => int.Parse(c.Split(", ")[2])).ToArray());

		// The next run reads the saved values back.
		string file = PlayerPrefs.path;
		PlayerPrefs.Save();
		host = Fresh.Host(1136, 640);
		PlayerPrefs.Reload(file);
		g = StartScreen.Open(host);
		Assert.Equal(5, (int)Fresh.Get(g, "fLives"));
		Assert.Equal("dj", (string)Fresh.Get(g, "rubies"));
	}

	[Fact]
	public void LanguageSwitchesTexts()
	{
		Host host = Fresh.Host(1136, 640);
		StartScreen.Open(host);
		host.Run("send GameLogicStart CallUnityFromLanguage ru");
		Assert.Contains("Играть", StartScreen.Texts());
		host.Run("send GameLogicStart CallUnityFromLanguage en");
		Assert.Contains("Play", StartScreen.Texts());
		Assert.Equal(2, MyNDK.calls.Count(c => c == "CancelAllNotifications()"));
	}
}

public class StartScreenWindowTests
{
	static bool Shows(string frame)
	{
		return Engine.objects.Any(o => o.GetComponent<OTSprite>() != null && o.GetComponent<OTSprite>().frameName == frame && o.GetComponent<Renderer>().enabled && o.GetComponent<OTSprite>().position.x > -9000f);
	}

	static void TapAt(Host host, float x, float y)
	{
		Vector2 p = host.ToPixel(new Vector2(x, y));
		host.Tap(p.x, p.y);
	}

	[Fact]
	public void RubiesShopSellsPacksOnlineAndClosesBothWays()
	{
		Host host = Fresh.Host(1136, 640);
		StartScreen.Open(host, "RubiesSZZC cj");
		StartScreen.Tap(host, "rubiesMenu");
		host.Wait(1.5f);
		Assert.Contains("$0.99", StartScreen.Texts());
		Assert.Equal(4, Engine.objects.Count(o => o.GetComponent<OTSprite>()?.frameName == "shopButtonGreen"));
		OTSprite[] buttons = Engine.objects.Select(o => o.GetComponent<OTSprite>()).Where(s => s?.frameName == "shopButtonGreen").ToArray();
		foreach (OTSprite b in buttons) TapAt(host, b.position.x, b.position.y);
		Assert.Equal(new[] { ".rubies1", ".rubies2", ".rubies3", ".rubies6" }, MyNDK.calls.Where(c => c.StartsWith("BuyItem")).Select(c => c.Substring(c.LastIndexOf('.'), c.Length - c.LastIndexOf('.') - 1)).ToArray());
		Assert.Contains("30", StartScreen.Texts());
		StartScreen.Tap(host, "shopButtonClose");
		host.Wait(1f);
		Assert.False(Shows("shopLabelBack"));
		StartScreen.Tap(host, "rubiesMenu");
		host.Wait(1.5f);
		host.Tap(5, 5);
		host.Wait(1f);
		Assert.False(Shows("shopLabelBack"));
	}

	[Fact]
	public void RubiesShopOfflineSaysSo()
	{
		Host host = Fresh.Host(1136, 640);
		StartScreen.Open(host);
		host.Run("online off");
		StartScreen.Tap(host, "rubiesMenu");
		host.Wait(1.5f);
		Assert.Contains("No internet\nconnection!", StartScreen.Texts());
		Assert.DoesNotContain("$0.99", StartScreen.Texts());
	}

	[Fact]
	public void SuperShopAppearsClosesAndLeadsToRubies()
	{
		Host host = Fresh.Host(1136, 640);
		StartScreen.Open(host, "SuperShopStartTimerZYC 1.5");
		Assert.False(Shows("startShopLabelEng"));
		host.Wait(2f);
		Assert.True(Shows("startShopLabelEng"));
		StartScreen.Tap(host, "startShopLabelEng");
		host.Wait(1.5f);
		Assert.False(Shows("startShopLabelEng"));
		Assert.True(Shows("shopLabelBack"));

		host = Fresh.Host(1136, 640);
		StartScreen.Open(host, "SuperShopStartTimerZYC 0.5");
		host.Wait(1f);
		OTSprite close = Engine.objects.Select(o => o.GetComponent<OTSprite>()).Last(s => s?.frameName == "shopButtonClose");
		TapAt(host, close.position.x, close.position.y);
		host.Wait(1f);
		Assert.False(Shows("startShopLabelEng"));
		Assert.False(Shows("shopLabelBack"));
	}

	[Fact]
	public void VipShowsOnlyInASaleOpensItThenGoes()
	{
		Host host = Fresh.Host(1136, 640);
		StartScreen.Open(host);
		Assert.False(Shows("vipLabel"));

		host = Fresh.Host(1136, 640);
		GameLogicStart g = StartScreen.Open(host, "SaleTimerZYC 125");
		Assert.Contains("02:04", StartScreen.Texts());
		StartScreen.Tap(host, "vipLabel");
		host.Wait(1.5f);
		Assert.True(Shows("superSaleLabel"));
		StartScreen.Tap(host, "superSaleButtonEng");
		Assert.EndsWith(".sale)", MyNDK.calls.Last());
		Assert.Equal("e", (string)Fresh.Get(g, "lives"));
		Fresh.Set(g, "saleTimer", 0.5f);
		host.Wait(1.5f);
		Assert.False(Shows("superSaleLabel"));
		Assert.False(Shows("vipLabel"));
	}

	[Fact]
	public void NativeIdIsTakenOnceAndPurchasesAreRefused()
	{
		Host host = Fresh.Host(1136, 640);
		GameLogicStart g = StartScreen.Open(host, "RubiesSZZC dj");
		host.Run("send GameLogicStart CallUnityFromIOS x");
		host.Run("send GameLogicStart CallUnityFromIOS 42");
		host.Run("send GameLogicStart CallUnityFromIOS 43");
		Assert.Equal(42, PlayerPrefs.GetInt("PlayerIDZZC", -1));
		Assert.Single(MyNDK.calls, c => c.StartsWith("WriteToLevels(0, 42,"));
		host.Run("send GameLogicStart CallUnityFromInApp receipt1@#$signature1");
		host.Frames(2);
		Assert.Contains("VerifyPurchase()", MyNDK.calls);
		Assert.Equal("dj", (string)Fresh.Get(g, "rubies"));
	}

	[Fact]
	public void HelpPopupsOpenAndCloseByButtonOrOutside()
	{
		Host host = Fresh.Host(1136, 640);
		StartScreen.Open(host, "OpenedLevelZYC 3");
		StartScreen.Tap(host, "farmButton");
		host.Wait(1.5f);
		Assert.Contains(StartScreen.Texts(), t => t.StartsWith("Complete level 6"));
		Assert.Equal("GameScenePh5", Engine.sceneName);
		StartScreen.Tap(host, "shopButtonGreen");
		host.Wait(1f);
		Assert.DoesNotContain(StartScreen.Texts(), t => t.StartsWith("Complete level 6"));

		host = Fresh.Host(1136, 640);
		StartScreen.Open(host, "OpenedLevelZYC 12", "SunsSZZC e");
		Assert.Contains("5/15", StartScreen.Texts());
		StartScreen.Tap(host, "sunsLabel");
		host.Wait(1.5f);
		Assert.Contains(StartScreen.Texts(), t => t.StartsWith("You have to collect 15 suns"));
		host.Tap(5, 5);
		host.Wait(1f);
		Assert.DoesNotContain(StartScreen.Texts(), t => t.StartsWith("You have to collect 15 suns"));
	}

	[Theory]
	[InlineData("farmButton", "FarmScene", "OpenedLevelZYC 6")]
	[InlineData("nextMenuBubble", "MapScenePh4s", "OpenedLevelZYC 6")]
	[InlineData("sunsLabel", "MapScenePh4s", "OpenedLevelZYC 12")]
	[InlineData("chestLabel", "ChestScene", "OpenedLevelZYC 6")]
	public void TapFadesOutSavesAndLoads(string frame, string scene, string level)
	{
		Host host = Fresh.Host(1136, 640);
		StartScreen.Open(host, level, "SunsSZZC ae", "LivesSZZC c");
		StartScreen.Tap(host, frame);
		host.Wait(3f);
		Assert.Equal(scene, Engine.sceneName);
		Assert.Equal("c", PlayerPrefs.GetString("LivesSZZC"));
		Assert.Equal(frame == "sunsLabel" ? "1" : "", EncryptedPlayerPrefs.GetString("StartRouletteZYC"));
		Assert.Equal(frame == "chestLabel" ? 7 : 0, PlayerPrefs.GetInt("ChestHomeLevelZYC", 0));
	}

	[Fact]
	public void ChestCountsDownThenSlidesInAndWobbles()
	{
		Host host = Fresh.Host(1136, 640);
		StartScreen.Open(host, "ChTimerZYC 2");
		Assert.Contains("0:01", StartScreen.Texts());
		OTSprite chest = Engine.objects.Select(o => o.GetComponent<OTSprite>()).First(s => s?.frameName == "chestLabel");
		float hidden = chest.position.x;
		host.Wait(2.5f);
		Assert.Contains("Open!", StartScreen.Texts());
		Assert.True(chest.position.x > hidden);
		float rest = -1136f / 2f + 10f + chest.size.x / 2f;
		float[] xs = Enumerable.Range(0, 60).Select(i => { host.Frames(1); return chest.position.x; }).ToArray();
		Assert.True(xs.Max() > rest + 10f && xs.Min() < rest + 1f);
	}

	[Fact]
	public void ChestTutorialPointsAtTheChestAndHoldsPlay()
	{
		Host host = Fresh.Host(1136, 640);
		StartScreen.Open(host, "Lvl4CutSceneZYC 1", "IsFirstChestZYC 1", "ChTimerZYC 0");
		host.Wait(4f);
		OTSprite chest = Engine.objects.Select(o => o.GetComponent<OTSprite>()).First(s => s?.frameName == "chestLabel");
		OTSprite finger = Engine.objects.Select(o => o.GetComponent<OTSprite>()).First(s => s?.frameName == "tutorialFinger");
		Assert.True(Shows("tutorialFinger"));
		Assert.True(Math.Abs(finger.position.x - chest.position.x) < chest.size.x / 2f && Math.Abs(finger.position.y - chest.position.y) < chest.size.y / 2f);
		StartScreen.Tap(host, "nextMenuBubble");
		host.Wait(3f);
		Assert.Equal("GameScenePh5", Engine.sceneName);
		StartScreen.Tap(host, "chestLabel");
		host.Wait(3f);
		Assert.Equal("ChestScene", Engine.sceneName);
		Assert.Equal(1, PlayerPrefs.GetInt("Lvl4CutSceneZYC", 0));
	}

	[Fact]
	public void IntroPlaysOnceThenGoesToTheMap()
	{
		Host host = Fresh.Host(1136, 640);
		host.Run("send Preloader CallUnityFromCurrentDevice iPhone5,2");
		host.Wait(7f);
		Assert.Contains("Rescue us,\nplease!", StartScreen.Texts());
		Assert.Contains("Nobody will\nhelp you!\nHa-ha-ha!", StartScreen.Texts());
		host.Wait(6f);
		Assert.Equal("MapScenePh4s", Engine.sceneName);
		Assert.Equal(0, PlayerPrefs.GetInt("SFCutSceneZYC", 1));
		host.Run("send Preloader CallUnityFromCurrentDevice iPhone5,2");
		Engine.LoadScene("GameScenePh5");
		host.Wait(1f);
		Assert.Contains("Play", StartScreen.Texts());
	}

	[Fact]
	public void IntroOverTheChestTutorialStillGoesToTheMap()
	{
		Host host = Fresh.Host(1136, 640);
		foreach (string p in new[] { "Lvl4CutSceneZYC 1", "IsFirstChestZYC 1", "ChTimerZYC 0" }) host.Run("prefs " + p);
		host.Run("send Preloader CallUnityFromCurrentDevice iPhone5,2");
		host.Wait(13f);
		Assert.Equal("MapScenePh4s", Engine.sceneName);
	}

	[Fact]
	public void BubbleTapPulsesAndFishTapSpeedsUp()
	{
		Host host = Fresh.Host(1136, 640);
		GameLogicStart g = StartScreen.Open(host);
		OTSprite[] bubbles = (OTSprite[])Fresh.Get(g, "bubbles");
		OTSprite[] fishes = (OTSprite[])Fresh.Get(g, "fishes");
		TapAt(host, bubbles[0].position.x, bubbles[0].position.y);
		Assert.True(((bool[])Fresh.Get(g, "bubblesSuperAnimation"))[0]);
		host.Frames(6);
		Assert.True(bubbles[0].size.x > bubbles[0].realSizeX * 1.1f);
		int fish = Enumerable.Range(0, 5).First(i => Math.Abs(fishes[i].position.x) < 500f && Math.Abs(fishes[i].position.y) < 300f);
		TapAt(host, fishes[fish].position.x, fishes[fish].position.y);
		Assert.True(((float[])Fresh.Get(g, "fishesAccelerationTimer"))[fish] > 1.9f);
	}

	[Fact]
	public void AnalyticsWriteEveryMinute()
	{
		Host host = Fresh.Host(1136, 640);
		StartScreen.Open(host, "PlayerIDZZC 42");
		host.Wait(59f);
		Assert.DoesNotContain(MyNDK.calls, c => c.StartsWith("WriteToDatabase"));
		host.Wait(2f);
		Assert.Contains("WriteToDatabase(42, 1, 0, 0)", MyNDK.calls);
	}
}
