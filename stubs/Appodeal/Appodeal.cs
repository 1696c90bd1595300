// Stand-in for the Appodeal ads SDK, which can't be had here: no ad network, only the members the game calls.
// initialize marks the asked types loaded; show plays a loaded ad on a background thread, as on a device,
// and its listener hears shown, then finished and closed, after a short play time.
using System.Collections.Generic;
using System.Threading;
using AppodealAds.Unity.Common;

namespace AppodealAds.Unity.Common
{
    public interface IInterstitialAdListener
    {
        void onInterstitialLoaded(bool isPrecache);
        void onInterstitialFailedToLoad();
        void onInterstitialShown();
        void onInterstitialClicked();
        void onInterstitialClosed();
    }

    public interface IRewardedVideoAdListener
    {
        void onRewardedVideoLoaded();
        void onRewardedVideoFailedToLoad();
        void onRewardedVideoShown();
        void onRewardedVideoFinished(int amount, string name);
        void onRewardedVideoClosed(bool finished);
    }
}

namespace AppodealAds.Unity.Api
{
    public class Appodeal
    {
        public const int INTERSTITIAL = 1;
        public const int REWARDED_VIDEO = 2;
        const int playTime = 100;

        public static bool testing;
        public static string appKey;
        public static int loaded;
        public static readonly List<string> disabledNetworks = new List<string>();
        public static readonly List<(double amount, string currency)> purchases = new List<(double amount, string currency)>();
        static IInterstitialAdListener interstitialListener;
        static IRewardedVideoAdListener rewardedVideoListener;

        public static void setTesting(bool test)
        {
            testing = test;
        }

        public static void setInterstitialCallbacks(IInterstitialAdListener listener)
        {
            interstitialListener = listener;
        }

        public static void setRewardedVideoCallbacks(IRewardedVideoAdListener listener)
        {
            rewardedVideoListener = listener;
        }

        public static void disableNetwork(string network)
        {
            disabledNetworks.Add(network);
        }

        public static void initialize(string key, int adTypes)
        {
            appKey = key;
            loaded |= adTypes;
            // The real SDK fetches ads over the network and calls the loaded callbacks later; this
            // stub calls them before initialize returns, and only for listeners already set.
            if ((adTypes & INTERSTITIAL) != 0 && interstitialListener != null)
                interstitialListener.onInterstitialLoaded(false);
            if ((adTypes & REWARDED_VIDEO) != 0 && rewardedVideoListener != null)
                rewardedVideoListener.onRewardedVideoLoaded();
        }

        public static bool isLoaded(int adType)
        {
            return (loaded & adType) == adType;
        }

        public static bool show(int adType)
        {
            return show(adType, "default");
        }

        public static bool show(int adType, string placement)
        {
            if (!isLoaded(adType))
                return false;
            new Thread(() => Play(adType, placement)).Start();
            return true;
        }

        static void Play(int adType, string placement)
        {
            Thread.Sleep(playTime);
            if (adType == INTERSTITIAL)
            {
                interstitialListener.onInterstitialShown();
                interstitialListener.onInterstitialClosed();
                return;
            }
            rewardedVideoListener.onRewardedVideoShown();
            rewardedVideoListener.onRewardedVideoFinished(1, placement);
            rewardedVideoListener.onRewardedVideoClosed(true);
        }

        /// <summary>
        /// The real SDK reports the purchase to Appodeal; this stub only adds it to purchases.
        /// </summary>
        public static void trackInAppPurchase(double amount, string currency)
        {
            purchases.Add((amount, currency));
        }
    }
}
