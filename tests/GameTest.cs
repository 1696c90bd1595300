/*
 * Gives the test classes a common base: D and E write expected events in the tuple shape the stubs
 * record, RunFramesUntil waits on work that the stub's ad threads queue for the main thread, and
 * scheduler lets a test move UniRx timers by hand.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reactive.Concurrency;
using System.Threading;
using AppodealAds.Unity.Api;
using NUnit.Framework;
using UnityEngine;

// Puts the game and the stand-ins' shared state back to a fresh start before each test.
public abstract class GameTest
{
    /// <summary>
    /// A new HistoricalScheduler per test, installed as UniRx's MainThreadIgnoreTimeScale, so
    /// timers started on it fire only when a test calls AdvanceBy.
    /// </summary>
    protected HistoricalScheduler scheduler;

    [SetUp]
    public void ResetGame()
    {
        DevToDev.Analytics.events.Clear();
        AppMetrica.Instance.events.Clear();
        FirebaseAnalytics.events.Clear();
        FirebaseAnalytics.initialized = FirebaseAnalytics.enabled = false;
        AppsFlyer.events.Clear();
        PlayerPrefs.DeleteAll();
        Appodeal.loaded = 0;
        Appodeal.appKey = null;
        Appodeal.disabledNetworks.Clear();
        Appodeal.purchases.Clear();
        scheduler = new HistoricalScheduler();
        UniRx.Scheduler.MainThreadIgnoreTimeScale = scheduler;
        MyAppodeal.instance.isInit = false;
        MyAppodeal.instance.isShow = true;
        MyAppodeal.instance.path = string.Empty;
        MyAppodeal.instance.isTimeToShowRewardInterstitional = false;
        BuildSettings.isFree = true;
        Balance.gold = 0;
        Balance.noAds = false;
        Balance.showAds = true;
        MApplication.pause = MApplication.fullMenu = AudioListener.pause = false;
        MyGameManager.firstLaunchBegin = MyGameManager.firstLaunchComplete = false;
    }

    /// <summary>
    /// Arguments alternate string key and value; a repeated key keeps its last value, an odd count
    /// throws on the last key, and a value may itself be a D call for nesting.
    /// </summary>
    protected static Dictionary<string, object> D(params object[] pairs)
    {
        Dictionary<string, object> values = new Dictionary<string, object>();
        for (int i = 0; i < pairs.Length; i += 2)
            values[(string)pairs[i]] = pairs[i + 1];
        return values;
    }

    protected static (string, IDictionary<string, object>) E(string name, params object[] pairs)
    {
        return (name, D(pairs));
    }

    // Runs main-thread frames, as Unity does, until the condition holds; fails after five seconds.
    protected static void RunFramesUntil(Func<bool> condition)
    {
        // The action queue is static, so this fresh instance drains whatever any thread queued.
        DoOnMainThread doOnMainThread = new DoOnMainThread();
        Stopwatch clock = Stopwatch.StartNew();
        while (!condition())
        {
            if (clock.Elapsed > TimeSpan.FromSeconds(5))
                Assert.Fail("timed out");
            doOnMainThread.Update();
            Thread.Sleep(10);
        }
    }
}
