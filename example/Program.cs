/*
 * Runs one frame, subscribes console handlers and enables the listener. It then asks for three
 * interstitial kinds and prints the kinds Event recorded, along with three timings set on Event.
 */
using System;
using com.am.events;
using UnityEngine;

new AMMobInterstitialManager();
MonoBehaviour.runFrame();
AMMobInterstitialManager.interstitialLoadedEvent += () => Console.WriteLine("interstitial loaded");
AMMobInterstitialManager.interstitialFailedEvent += () => Console.WriteLine("interstitial failed");
Console.WriteLine("listener set: " + AMMobInterstitialManager.setInterstitialListener());
AMMobInterstitialManager.showInterstitial();
// Event answers onInterstitialFailed instead of onInterstitialLoaded for any show made while hasAd
// is false, and hasAd is restored before the mandatory show.
Event.hasAd = false;
AMMobInterstitialManager.showInterstitialOnExit();
Event.hasAd = true;
AMMobInterstitialManager.showMandatoryInterstitial();
Console.WriteLine("shown: " + string.Join(", ", Event.shown));
Event.checkingForUpdateTime = 3;
Event.downloadingTime = 5;
Event.installingTime = 7;
Console.WriteLine("checking for update: " + AMMobInterstitialManager.getCheckingForUpdateTime()
    + ", downloading: " + AMMobInterstitialManager.getDownloadingTime()
    + ", installing: " + AMMobInterstitialManager.getInstallingTime());
