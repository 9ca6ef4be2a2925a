// Stand-in for the native ad side, the Java class com.am.events.Event, which is not rebuilt here:
// it records the interstitials asked for and answers the listener through the engine stand-in.
using System.Collections.Generic;
using UnityEngine;

namespace com.am.events
{
    public class Event
    {
        public static readonly List<string> shown = new List<string>();

        /// <summary>Whether the stand-in has an ad to show; without one a show fails.</summary>
        public static bool hasAd = true;

        public static int checkingForUpdateTime;

        public static int downloadingTime;

        public static int installingTime;

        private static bool listening;

        public static void showInterstitial()
        {
            show("interstitial");
        }

        public static void showInterstitialOnExit()
        {
            show("interstitialOnExit");
        }

        public static void showMandatoryInterstitial()
        {
            show("mandatoryInterstitial");
        }

        public static bool setInterstitialListener()
        {
            listening = true;
            return true;
        }

        public static int getCheckingForUpdateTime()
        {
            return checkingForUpdateTime;
        }

        public static int getDownloadingTime()
        {
            return downloadingTime;
        }

        public static int getInstallingTime()
        {
            return installingTime;
        }

        private static void show(string kind)
        {
            shown.Add(kind);
            if (listening) MonoBehaviour.sendMessage("AMMobInterstitialManager", hasAd ? "onInterstitialLoaded" : "onInterstitialFailed");
        }
    }
}
