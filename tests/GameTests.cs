/*
 * Drives a Host through Do with the same action lines standard input would give, then checks
 * engine statics, scripts' statics and the components that keep sounds, notifications and ads. The
 * Host constructor puts screen size and time scale back, but the language, LocalNotification.sent,
 * RevMob.fullscreens and the PlayerPrefs file carry over, so the tests that read them set or
 * measure them first.
 */
using System;
using UnityEngine;
using Xunit;

// Each test plays the example's own scenes and actions from a fresh load. They share the engine's
// statics, so they stay in this one class, which runs them one after another.
public class GameTests
{
	/// <summary>
	/// xUnit builds a new instance per test, so each test starts from the menu that the Host
	/// constructor loads.
	/// </summary>
	readonly Host host = new Host();

	Transform Of (string name) { return host.Find(name).transform; }
	bool On<T> (string name) where T : Behaviour { return host.Find(name).GetComponent<T>().enabled; }

	[Fact]
	public void SettingsGraphicsMovesTheMarkAndClicks ()
	{
		// The load has already run menu's Awake, which takes the language from LANG; fixing it
		// here gives the English labels that the button lines name.
		menu.language = 0;
		host.Do("button Medium");
		Assert.Equal(1, settings.tasto_graphics);
		// The chosen option carries the mark; Button strips it when matching, so "button High"
		// still finds its label.
		Assert.Contains("•Medium", GUILayout.labels);
		Assert.Equal("click", Assert.Single(host.Find("settings").GetComponent<AudioSource>().played).name);
		host.Do("button High");
		Assert.Contains("•High", GUILayout.labels);
	}

	[Fact]
	public void MusicSettingAppliesOnTheNextLoad ()
	{
		menu.language = 0;
		host.Do("button Off");
		host.Do("load level");
		Assert.False(host.Find("musica").activeSelf);
		host.Do("load menu");
		// Set again because the menu load reran Awake.
		menu.language = 0;
		host.Do("button On");
		host.Do("load level");
		Assert.True(host.Find("musica").activeSelf);
	}

	[Fact]
	public void NotificationAndLabelsFollowTheLanguage ()
	{
		// The list is static and shared by every test, so Assert.Single needs it emptied.
		LocalNotification.sent.Clear();
		menu.language = 0;
		host.Do("button Try Notification");
		Assert.Equal((1, 2L, "Find Frank", "Willy & Nigel need your help"), Assert.Single(LocalNotification.sent));
		menu.language = 1;
		host.Do("button Prova Notifica");
		Assert.Contains("Grafica:", GUILayout.labels);
		Assert.Equal("Willy & Nigel hanno bisogno del tuo aiuto", LocalNotification.sent[1].message);
		// Neither English nor Italian: one frame later no button is drawn, yet the style's font
		// size still equals menu.dim.
		menu.language = 2;
		host.Do("wait 0.02");
		Assert.Empty(GUILayout.labels);
		Assert.Equal(menu.dim, host.Find("settings").GetComponent<settings>().stile.fontSize);
	}

	[Fact]
	public void MenuTakesTheDeviceLanguageAndScreenHeight ()
	{
		string lang = Environment.GetEnvironmentVariable("LANG");
		Environment.SetEnvironmentVariable("LANG", "it_IT.UTF-8");
		host.Do("load menu");
		Assert.Equal(1, menu.language);
		// 600 / 20 with the host's screen; the 1200 height below gives 60, until the next Host
		// puts 600 back.
		Assert.Equal(30, menu.dim);
		Environment.SetEnvironmentVariable("LANG", "en_US.UTF-8");
		Screen.height = 1200;
		host.Do("load menu");
		Environment.SetEnvironmentVariable("LANG", lang);
		Assert.Equal(0, menu.language);
		Assert.Equal(60, menu.dim);
	}

	[Fact]
	public void ProvaShowsTheAdOnTheFirstLoadThenEveryThird ()
	{
		PlayerPrefs.SetInt("contatore", 0);
		int[] shown = new int[4];
		for (int i = 0; i < 4; i++) {
			int before = RevMob.fullscreens;
			host.Do("load menu");
			// The change in the static counter is the number of ads that load showed.
			shown[i] = RevMob.fullscreens - before;
		}
		Assert.Equal(new[] { 1, 0, 0, 1 }, shown);
	}

	[Fact]
	public void NigelFollowsOnlyWithinHisRange ()
	{
		host.Do("load level");
		AudioSource voice = host.Find("nigel").GetComponent<AudioSource>();
		host.Do("player 5 0 0");
		host.Do("wait 0.02");
		Assert.Equal(0.025f, Of("nigel").position.x, 4);
		// LookAt yaws by atan2(x, z): a player at +X gives 90 degrees, one at -X gives -90, read
		// back as 270.
		Assert.Equal(90f, Of("nigel").eulerAngles.y, 3);
		Assert.Single(voice.played);
		host.Do("player 9 0 0");
		host.Do("wait 2.1");
		Assert.Single(voice.played);
		foreach (string away in new[] { "-2.5", "-12" }) {
			host.Do("load level");
			host.Do("player " + away + " 0 0");
			host.Do("wait 0.02");
			Assert.Equal(0f, Of("nigel").position.x);
			Assert.Equal(270f, Of("nigel").eulerAngles.y, 3);
		}
	}

	[Fact]
	public void TimeBonusTurns100DegreesASecond ()
	{
		host.Do("load level");
		// 50 frames of 0.02 s, one second in all.
		host.Do("wait 1");
		Assert.Equal(100f, Of("time bonus").eulerAngles.y, 2);
	}

	[Fact]
	public void SpinnerTurnsUnlessPaused ()
	{
		host.Do("load level");
		host.Do("wait 1");
		Assert.Equal(180f, Of("spinner").eulerAngles.y, 2);
		Assert.Equal(90f, Of("spinner").eulerAngles.z, 2);
		host.Do("key escape");
		Vector3 paused = Of("spinner").eulerAngles;
		// With the time scale at 0 each of these frames has a deltaTime of 0.
		host.Do("wait 1");
		Assert.Equal(paused, Of("spinner").eulerAngles);
	}

	[Fact]
	public void MobileButtonShowsOnlyWhenAsked ()
	{
		host.Do("load level");
		Assert.True(On<GUITexture>("mobile button"));
		// A separate object outside the host's list, so only the Start sent below reaches its
		// script.
		GameObject button = new GameObject("mobile button");
		button.AddComponent<GUITexture>().enabled = false;
		button.AddComponent<mobilebutton>().showMobileButton = false;
		button.SendMessage("Start");
		Assert.False(button.GetComponent<GUITexture>().enabled);
	}

	[Fact]
	public void PauseOnlyTogglesOnEscapeAndTheCorner ()
	{
		host.Do("load level");
		host.Do("key escape");
		Assert.Equal(0f, Time.timeScale);
		Assert.True(On<GUITexture>("darken screen") && On<GUIText>("paused text"));
		host.Do("key escape");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(On<GUITexture>("darken screen") || On<GUIText>("paused text"));
		// Pixels from the bottom-left of the 800 x 600 screen: (790, 590) is the top-right corner,
		// (400, 590) the top middle and (790, 300) the right middle.
		host.Do("click 790 590");
		Assert.Equal(0f, Time.timeScale);
		host.Do("click 790 590");
		host.Do("click 400 590");
		Assert.Equal(1f, Time.timeScale);
		host.Do("click 790 300");
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void PauseWithMenuResumesFromItsBand ()
	{
		host.Do("load level2");
		host.Do("key escape");
		Assert.Equal(0f, Time.timeScale);
		Assert.True(On<GUITexture>("darken screen") && On<GUIText>("paused text") && host.Find("resume graphics").activeSelf);
		// (400, 300) is the middle and leaves the game paused; (400, 400), at two thirds of the
		// height, resumes it.
		host.Do("click 400 300");
		Assert.Equal(0f, Time.timeScale);
		host.Do("click 400 400");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(On<GUITexture>("darken screen") || host.Find("resume graphics").activeSelf);
		host.Do("click 400 400");
		Assert.Equal(1f, Time.timeScale);
		host.Do("click 790 590");
		Assert.Equal(0f, Time.timeScale);
		host.Do("click 790 590");
		Assert.Equal(1f, Time.timeScale);
	}
}
