/*
 * Each test drives the scripts through the stubs and checks what they log. The constructor sends
 * console output into a fresh writer and puts the platform back to Android, so the stubs'
 * Debug.Log lines are what the assertions read. Run reaches private entry points such as
 * Initialize and Awake by reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using com.example.mylibrary;
using com.tendcloud.tenddata;
using Tencent.GDT;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Xunit;

// One class, so that the tests, which share BBDataPlugin's static state and the console, run one at a time.
public class ScriptTests
{
	/// <summary>
	/// xUnit builds a new instance for each test, so every test starts with an empty writer.
	/// </summary>
	private readonly StringWriter console = new StringWriter();

	public ScriptTests()
	{
		Console.SetOut(console);
		// The platform is a static field, and the editor test sets it to OSXEditor; without this
		// reset, later tests would log nothing.
		Application.platform = RuntimePlatform.Android;
	}

	private static void Run(Type type, string methodName, object target = null)
	{
		// Only non-public methods are found. A public name makes GetMethod return null, and the
		// call then throws NullReferenceException. The target stays null for static methods.
		type.GetMethod(methodName, BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance).Invoke(target, null);
	}

	[Fact]
	public void StartUpInitsTheSdkWithTheApplicationContext()
	{
		Run(typeof(BBTemplateScript), "Initialize");
		Assert.Contains("init(android.app.Application, bibi, YOUR_APP_KEY, YOUR_APP_SECRET)", console.ToString());
	}

	[Fact]
	public void SessionAndAccountEventsReachTheSdkUntilTheSessionStops()
	{
		// dz.a is static, so it starts from zero here and the assertion of 2 counts only this
		// test's calls.
		dz.a = 0;
		BBDataPlugin.SessionStarted("app", "channel");
		BBDataPlugin.onProfileSignIn("player1");
		BBDataPlugin.setRole("hero");
		BBDataPlugin.pay(6.5, 65, 1);
		BBDataPlugin.onProfileSignOff();
		BBDataPlugin.SessionStoped();
		Assert.Equal(2, dz.a);
		// The final empty entry makes the expected text end with a newline, as Console.WriteLine
		// leaves it.
		Assert.Equal(string.Join(Environment.NewLine, "BBDataPlugin App Analytics Unity SDK.", "init(android.app.Activity, app, channel)",
			"onResume(android.app.Activity)", "onProfileSignIn(player1)", "onProfileSignIn. player1", "setRole(hero)", "pay(6.5, 65, 1)",
			"pay. 6.5", "onProfileSignOff()", "onPause(android.app.Activity)", ""), console.ToString());

		// Clearing the builder keeps the same writer in place, so whatever follows SessionStoped
		// is captured and must be empty.
		console.GetStringBuilder().Clear();
		BBDataPlugin.onProfileSignIn("player1");
		BBDataPlugin.setRole("hero");
		BBDataPlugin.pay(6.5, 65, 1);
		BBDataPlugin.onProfileSignOff();
		BBDataPlugin.SessionStoped();
		Assert.Equal("", console.ToString());
	}

	[Fact]
	public void DeviceIdsAreAskedOnceThenCached()
	{
		Assert.Equal(BBDataPlugin.GetDeviceId(), BBDataPlugin.GetDeviceId());
		Assert.Equal(BBDataPlugin.GetOAID(), BBDataPlugin.GetOAID());
		// Two calls of each getter but a single logged match shows that the stub was asked only
		// once.
		Assert.Single(Regex.Matches(console.ToString(), "getDeviceId"));
		Assert.Single(Regex.Matches(console.ToString(), "getOAID"));
	}

	[Fact]
	public void NothingReachesTheSdkInTheEditor()
	{
		Application.platform = RuntimePlatform.OSXEditor;
		BBDataPlugin.init("bibi", "key", "secret");
		BBDataPlugin.SessionStarted("app", "channel");
		BBDataPlugin.setRole("hero");
		BBDataPlugin.SessionStoped();
		Assert.Equal("", console.ToString());
	}

	[Fact]
	public void AdManagerAsksTheActivityAndFiresOnlyTheEventsThatAreSet()
	{
		ADManager ads = new ADManager();
		ads.ReadyAD();
		ads.LoadAD();
		Assert.Equal("readyAD()" + Environment.NewLine + "loadAD()" + Environment.NewLine, console.ToString());

		void CallAll(ADManager manager)
		{
			manager.onRewarded();
			manager.onLoadFail();
			manager.onLoaded();
			manager.onShown();
			manager.onClosed();
			manager.onClick();
		}
		// Every event field is still null here, so this pass checks that nothing throws.
		CallAll(ads);
		List<string> fired = new List<string>();
		foreach (FieldInfo field in typeof(ADManager).GetFields())
		{
			UnityEvent unityEvent = new UnityEvent();
			unityEvent.AddListener(() => fired.Add(field.Name));
			field.SetValue(ads, unityEvent);
		}
		CallAll(ads);
		Assert.Equal(new[] { "OnRewarded", "OnLoadFail", "OnLoaded", "OnShown", "OnClosed", "OnClick" }, fired);
	}

	[Fact]
	public void AdHelperRunsLoadedRewardsOnlyACompletedVideoAndTipsErrorsInRed()
	{
		int loaded = 0, rewarded = 0;
		AdHelper helper = new AdHelper(() => loaded++, () => rewarded++);
		helper.OnAdLoaded();
		helper.OnAdClosed();
		AdError error = new AdError(5004, "no fill");
		helper.OnError(error);
		Assert.Equal((1, 0), (loaded, rewarded));
		// Find returns the last object named "Tip", so tips left by other tests don't matter.
		Text tip = GameObject.Find("Tip").GetComponent<Text>();
		Assert.Equal(error.ToString(), tip.text);
		Assert.Equal(Color.red, tip.color);
		helper.OnVideoCompleted();
		Assert.Equal((1, 1), (loaded, rewarded));

		AdHelper unset = new AdHelper(null, null);
		unset.OnAdLoaded();
		unset.OnVideoCompleted();
	}

	[Fact]
	public void DirectorShowsTheRootCheck()
	{
		Director director = new Director { Result = new Text() };
		Run(typeof(Director), "Awake", director);
		// The expected value is LibMain's own answer, which depends on this machine's PATH.
		Assert.Equal(new LibMain().isSuEnable().ToString(), director.Result.text);
	}
}
