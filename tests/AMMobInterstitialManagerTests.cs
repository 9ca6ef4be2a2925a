/*
 * Checks that a frame records the current screen orientation and that shows are recorded on Event.
 * Shows raise loaded or failed only once the listener is set, and timings come from Event. One
 * manager, built in the static constructor, serves every test.
 */
using System.Collections.Generic;
using System.Reflection;
using com.am.events;
using UnityEngine;
using Xunit;

public class AMMobInterstitialManagerTests
{
    /// <summary>
    /// Shared by every test, and the orientation test reads its private field through reflection.
    /// </summary>
    private static readonly AMMobInterstitialManager manager;

    static AMMobInterstitialManagerTests()
    {
        manager = new AMMobInterstitialManager();
    }

    [Fact]
    public void frameRecordsTurnedOrientation()
    {
        Screen.orientation = ScreenOrientation.Portrait;
        MonoBehaviour.runFrame();
        Screen.orientation = ScreenOrientation.LandscapeLeft;
        MonoBehaviour.runFrame();
        var field = typeof(AMMobInterstitialManager).GetField("currentOrientation", BindingFlags.Instance | BindingFlags.NonPublic);
        Assert.Equal(ScreenOrientation.LandscapeLeft, field.GetValue(manager));
    }

    [Fact]
    public void showsRecordKindsAndRaiseEventsOnceListening()
    {
        var events = new List<string>();
        AMMobInterstitialManager.interstitialLoadedEvent += () => events.Add("loaded");
        AMMobInterstitialManager.interstitialFailedEvent += () => events.Add("failed");
        AMMobInterstitialManager.showInterstitial();
        // Event sends no message before setInterstitialListener sets its flag, so no handler has
        // run yet.
        Assert.Empty(events);
        Assert.True(AMMobInterstitialManager.setInterstitialListener());
        // Drops the kind recorded by the earlier unlistened show, so the list holds only the three
        // shows below.
        Event.shown.Clear();
        AMMobInterstitialManager.showInterstitial();
        Event.hasAd = false;
        AMMobInterstitialManager.showInterstitialOnExit();
        Event.hasAd = true;
        AMMobInterstitialManager.showMandatoryInterstitial();
        Assert.Equal(new[] { "interstitial", "interstitialOnExit", "mandatoryInterstitial" }, Event.shown);
        // The middle show ran with hasAd false, which gives failed between two loaded.
        Assert.Equal(new[] { "loaded", "failed", "loaded" }, events);
    }

    [Fact]
    public void timingsAreReadFromTheNativeSide()
    {
        Event.checkingForUpdateTime = 3;
        Event.downloadingTime = 5;
        Event.installingTime = 7;
        Assert.Equal(3, AMMobInterstitialManager.getCheckingForUpdateTime());
        Assert.Equal(5, AMMobInterstitialManager.getDownloadingTime());
        Assert.Equal(7, AMMobInterstitialManager.getInstallingTime());
    }
}
