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
