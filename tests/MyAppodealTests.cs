/*
 * Drives the ads wrapper against the Appodeal stub: Init, interstitials, rewarded videos, pausing
 * and purchase tracking. Timers move with the HistoricalScheduler from GameTest. Rewards and
 * resumes that follow the stub's background play are waited for with RunFramesUntil, which runs
 * the main-thread queue.
 */
using System;
using AppodealAds.Unity.Api;
using NUnit.Framework;
using Survival.Interface;
using Survival.Interface.Game.Offer;
using Survival.Interface.RewardedChest;
using UnityEngine;

public class MyAppodealTests : GameTest
{
    [Test]
    public void InitStartsBothAdTypesAndTheRewardInterstitialTimer()
    {
        MyAppodeal.instance.Init();

        Assert.That(Appodeal.appKey, Is.EqualTo(BuildSettings.AppodealAppKey));
        // Init is expected to disable these four networks, in this order.
        Assert.That(Appodeal.disabledNetworks, Is.EqualTo(new[] { "chartboost", "mailru", "startapp", "inmobi" }));
        Assert.That(MyAppodeal.statusInterstitial() && MyAppodeal.statusRewardedVideo() && MyAppodeal.instance.isInit, Is.True);
        // The reward-interstitial flag turns true at exactly five minutes: it is still false at
        // 4:59 and true one second later.
        scheduler.AdvanceBy(TimeSpan.FromMinutes(5) - TimeSpan.FromSeconds(1));
        Assert.That(MyAppodeal.instance.isTimeToShowRewardInterstitional, Is.False);
        scheduler.AdvanceBy(TimeSpan.FromSeconds(1));
        Assert.That(MyAppodeal.instance.isTimeToShowRewardInterstitional, Is.True);
    }

    [Test]
    public void InitDoesNothingOutsideTheFreeBuildOrWithoutAKey()
    {
        BuildSettings.isFree = false;
        MyAppodeal.instance.Init();
        BuildSettings.isFree = true;
        string key = BuildSettings.AppodealAppKey;
        BuildSettings.AppodealAppKey = string.Empty;
        // The empty-key run uses its own instance, so the singleton's isInit reflects only the
        // isFree case.
        new MyAppodeal().Init();
        // ResetGame restores isFree but not AppodealAppKey, so the key is put back here.
        BuildSettings.AppodealAppKey = key;

        Assert.That(Appodeal.appKey, Is.Null);
        Assert.That(MyAppodeal.instance.isInit, Is.False);
    }

    [Test]
    public void InterstitialGivesCoinsAndResumesTheGameWhenClosed()
    {
        MyAppodeal.instance.Init();

        Assert.That(MyAppodeal.showInterstitial("Menu"), Is.True);
        // Coins come at once, before the ad plays: gold goes from 0 to coinInterstitial, 5.
        Assert.That(Balance.gold, Is.EqualTo(Balance.coinInterstitial));
        Assert.That(DevToDev.Analytics.events, Is.EqualTo(new[] { E("ADS_VIEWED", "type", "Menu") }));
        // the ad plays: shown clears the path, then closed resumes the game
        RunFramesUntil(() => MyAppodeal.instance.path == string.Empty && !MApplication.pause);
    }

    [Test]
    public void InterstitialIsSkippedWithNoAdsOffOrNotLoaded()
    {
        // Before Init the call reports true yet shows nothing; with isInit forced but no ad
        // loaded, it returns false.
        Assert.That(MyAppodeal.showInterstitial("Menu"), Is.True);
        MyAppodeal.instance.isInit = true;
        Assert.That(MyAppodeal.showInterstitial("Menu"), Is.False);
        MyAppodeal.instance.Init();
        Balance.noAds = true;
        // No-ads and a false showAds also return true without showing anything, as the zero gold
        // and empty event list confirm.
        Assert.That(MyAppodeal.showInterstitial("Menu"), Is.True);
        Balance.noAds = false;
        Balance.showAds = false;
        Assert.That(MyAppodeal.showInterstitial("Menu"), Is.True);

        Assert.That(Balance.gold, Is.Zero);
        Assert.That(DevToDev.Analytics.events, Is.Empty);
    }

    [Test]
    public void RewardInterstitialWaitsForItsTimer()
    {
        MyAppodeal.instance.Init();
        SceneController.instance.panelInteraction.btnNoAdsShown = false;

        // RewardInterstitional is refused until the five-minute timer fires; showing it clears the
        // flag and turns btnNoAdsShown back to true.
        Assert.That(MyAppodeal.showInterstitial("RewardInterstitional"), Is.False);
        scheduler.AdvanceBy(TimeSpan.FromMinutes(5));
        Assert.That(MyAppodeal.showInterstitial("RewardInterstitional"), Is.True);
        Assert.That(SceneController.instance.panelInteraction.btnNoAdsShown, Is.True);
        Assert.That(MyAppodeal.instance.isTimeToShowRewardInterstitional, Is.False);
        RunFramesUntil(() => MyAppodeal.instance.path == string.Empty && !MApplication.pause);
        // Five more minutes after the ad closed set the flag again.
        scheduler.AdvanceBy(TimeSpan.FromMinutes(5));
        Assert.That(MyAppodeal.instance.isTimeToShowRewardInterstitional, Is.True);
    }

    [Test]
    public void RewardedVideoGivesItsRewardOnTheMainThread()
    {
        MyAppodeal.instance.Init();
        SlidersController sliders = SlidersController.Instance;
        sliders.hp = sliders.food = sliders.dinoHp = 1;
        RewardedVideoChecker.Instance.isVideoShown = false;
        ShopTemplate offer = new ShopTemplate();
        OfferChecker.Instance.SelectedOffer.Value = offer;
        // Advancing five minutes first sets the flag, so the later check shows that a rewarded
        // video clears it.
        scheduler.AdvanceBy(TimeSpan.FromMinutes(5));
        // the video pauses the game while it plays; one closed before its end resumes it
        MyAppodeal.instance.onRewardedVideoShown();
        Assert.That(MApplication.pause && AudioListener.pause, Is.True);
        MyAppodeal.instance.onRewardedVideoClosed(false);
        Assert.That(MApplication.pause || AudioListener.pause, Is.False);

        // Each placement picks its reward, which arrives only as main-thread frames run: Add_HP
        // refills hp from 1 to maxHp, 100.
        Assert.That(MyAppodeal.showRewardedVideo("Add_HP"), Is.True);
        RunFramesUntil(() => sliders.hp == sliders.maxHp);
        Assert.That(DevToDev.Analytics.events, Is.EqualTo(new[] { E("ADS_VIEWED", "type", "Add_HP"), E("ADS_REWARDED", "type", "Add_HP") }));
        Assert.That(MyAppodeal.instance.isTimeToShowRewardInterstitional, Is.False);
        scheduler.AdvanceBy(TimeSpan.FromMinutes(5));
        Assert.That(MyAppodeal.instance.isTimeToShowRewardInterstitional, Is.True);

        MyAppodeal.showRewardedVideo("Add_Food");
        RunFramesUntil(() => sliders.food == sliders.maxFood);
        MyAppodeal.showRewardedVideo("Add_Dino_HP");
        RunFramesUntil(() => sliders.dinoHp == sliders.maxDinoHp);
        MyAppodeal.showRewardedVideo("Parachute");
        RunFramesUntil(() => RewardedVideoChecker.Instance.isVideoShown);
        // The Parachute reward leaves the game paused, and later videos still play.
        Assert.That(MApplication.pause, Is.True);
        MyAppodeal.showRewardedVideo("Shop", "shop");
        // Shop pays adsReward, 10, into gold, which was 0; Offer hands the selected offer to
        // takenOffer.
        RunFramesUntil(() => Balance.gold == SceneOption.instance.panelShop.adsReward);
        MyAppodeal.showRewardedVideo("Offer", "offer");
        RunFramesUntil(() => OfferChecker.Instance.takenOffer == offer);
        // Six videos, each logging ADS_VIEWED and ADS_REWARDED, give 12 events.
        Assert.That(DevToDev.Analytics.events.Count, Is.EqualTo(12));
    }

    [Test]
    public void RewardedVideoIsSkippedBeforeInitAndRefusedWhenNotLoaded()
    {
        // As with interstitials: true before Init without an event, and false when nothing is
        // loaded.
        Assert.That(MyAppodeal.showRewardedVideo("Add_HP"), Is.True);
        MyAppodeal.instance.isInit = true;
        Assert.That(MyAppodeal.showRewardedVideo("Add_HP"), Is.False);
        Assert.That(DevToDev.Analytics.events, Is.Empty);
    }

    [Test]
    public void GamePausesOnlyWhileAnAdIsShownAndResumes()
    {
        MyAppodeal.GamePause();
        Assert.That(MApplication.pause && MApplication.fullMenu && AudioListener.pause, Is.True);
        MyAppodeal.GameResume();
        Assert.That(MApplication.pause || MApplication.fullMenu || AudioListener.pause, Is.False);
        // With showing turned off, GamePause leaves the game running.
        MyAppodeal.SetShow(false);
        MyAppodeal.GamePause();
        Assert.That(MApplication.pause, Is.False);
    }

    [Test]
    public void TrackInAppPurchaseReachesAppodeal()
    {
        MyAppodeal.TrackInAppPurchase(Currency.SAPPHIRE, 3);

        // The amount arrives as a double and the currency as its enum name.
        Assert.That(Appodeal.purchases, Is.EqualTo(new[] { (3.0, "SAPPHIRE") }));
    }
}
