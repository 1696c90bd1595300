/*
 * Checks which analytics events each MyAnalytics call sends by comparing the stubs' recorded
 * lists, in full and in order, with expected lists built by E and D. DevToDev events carry flat
 * named parameters; AppMetrica and Firebase events carry the remaining words as nested
 * dictionaries; AppsFlyer gets string values.
 */
using System.Collections.Generic;
using DevToDev;
using NUnit.Framework;
using Survival.Interface;
using Survival.Save;
using UnityEngine;
using UnityEngine.Purchasing;

public class MyAnalyticsTests : GameTest
{
    [Test]
    public void StartSessionEnablesFirebaseAndCountsSessions()
    {
        // With PlayerPrefs cleared there is no saved session, so the first call logs
        // LAUNCH_FIRST_TIME and session 0, the second logs session 1, and 1 stays saved.
        MyAnalytics.StartSession();
        Assert.That(FirebaseAnalytics.initialized && FirebaseAnalytics.enabled, Is.True);
        MyAnalytics.StartSession();

        Assert.That(Analytics.events, Is.EqualTo(new[] { E("LAUNCH_FIRST_TIME"), E("LAUNCH_SESSION_START", "session", 0), E("LAUNCH_SESSION_START", "session", 1) }));
        Assert.That(PlayerPrefs.GetInt("SESSION_NUMBER"), Is.EqualTo(1));
    }

    [Test]
    public void TutorialLogsTheStep()
    {
        // One step, two shapes: AppMetrica gets V1 mapped to Step_3, and DevToDev gets step mapped
        // to the number 3.
        MyAnalytics.Tutorial(3);

        Assert.That(AppMetrica.Instance.events, Is.EqualTo(new[] { E("Tutorial", "V1", "Step_3") }));
        Assert.That(Analytics.events, Is.EqualTo(new[] { E("Tutorial", "step", 3) }));
    }

    [Test]
    public void CurrencyGainedAndSpentBySoftAndHard()
    {
        ShopTemplateActionsMoney gold = new ShopTemplateActionsMoney { currency = Currency.GOLD, amount = 50 };
        ShopTemplateActionsMoney sapphire = new ShopTemplateActionsMoney { currency = Currency.SAPPHIRE, amount = 2 };
        // Gold logs as soft and sapphire as hard, one event per money entry in list order:
        // SOFT_GAINED 50, then HARD_GAINED 2.
        MyAnalytics.AddCurrency(new List<ShopTemplateActionsMoney> { gold, sapphire }, "quest");
        MyAnalytics.AddCurrency(new[] { sapphire }, "roulette");
        // A null list and an empty array log nothing.
        MyAnalytics.AddCurrency((List<ShopTemplateActionsMoney>)null, "quest");
        MyAnalytics.AddCurrency(new ShopTemplateActionsMoney[0], "quest");
        // Spending logs the RECIEVED events; item appears only when one is passed.
        MyAnalytics.SpendCurrency(Currency.GOLD, 30, "shop", "axe");
        MyAnalytics.SpendCurrency(Currency.SAPPHIRE, 1, "roulette");

        Assert.That(Analytics.events, Is.EqualTo(new[] {
            E("CURRENCY_SOFT_GAINED", "count", 50, "place", "quest"),
            E("CURRENCY_HARD_GAINED", "count", 2, "place", "quest"),
            E("CURRENCY_HARD_GAINED", "count", 2, "place", "roulette"),
            E("CURRENCY_SOFT_RECIEVED", "item", "axe", "count", 30, "place", "shop"),
            E("CURRENCY_HARD_RECIEVED", "count", 1, "place", "roulette") }));
    }

    [Test]
    public void ShopBankAndOffersByPageType()
    {
        ShopTemplate axe = new ShopTemplate { name = "axe_1", title = "Axe" };
        MyAnalytics.SelectInapp("gems_1");
        MyAnalytics.BuyInapp("gems_1");
        // Exits map GOLD to the bank, ITEM to the shop and SPECIAL to offers; AppMetrica gets
        // Shop_Exit with the enum name.
        MyAnalytics.ShopExit(ShopItemType.GOLD);
        MyAnalytics.ShopExit(ShopItemType.ITEM);
        MyAnalytics.ShopExit(ShopItemType.SPECIAL);
        // DevToDev gets the third argument as type; AppMetrica gets only the source plus
        // _Transition, mapped to an empty string.
        MyAnalytics.ShopPageView(ShopItemType.SAPPHIRE, "menu", "gems");
        MyAnalytics.ShopPageView(ShopItemType.ITEM, "menu");
        MyAnalytics.ShopPageView(ShopItemType.SPECIAL, "map");
        // A null template logs nothing anywhere.
        MyAnalytics.ResourceView(null);
        // DevToDev uses the name (axe_1), and AppMetrica uses the title (Axe).
        MyAnalytics.ResourceView(axe);
        MyAnalytics.ResourceSelect(axe);
        MyAnalytics.ResourceBuy(axe, "shop");
        MyAnalytics.SelectOffer("starter");
        MyAnalytics.BuyOffer("starter");
        // From here only AppMetrica is reached; ViewPage joins its words, so gold and 2 give
        // gold2.
        MyAnalytics.ViewPage("gold", "2");
        MyAnalytics.StartGameOffer();
        MyAnalytics.BtnOfferNoAds();
        // An empty middle word drops a level: Ads maps straight to axe, while Shop nests one level
        // more in the next call.
        MyAnalytics.ShopAds("Ads", string.Empty, "axe");
        MyAnalytics.ShopAds("Ads", "Shop", "axe");
        MyAnalytics.OfferStatistic("Show", "starter");

        // Thirteen DevToDev events against nineteen for AppMetrica, which gets every call but the
        // null ResourceView.
        Assert.That(Analytics.events, Is.EqualTo(new[] {
            E("BANK_PACK_SELECT", "id", "gems_1"), E("BANK_PACK_BUY", "id", "gems_1"),
            E("BANK_PAGE_EXIT"), E("SHOP_PAGE_EXIT"), E("OFFER_PAGE_EXIT"),
            E("BANK_PAGE_VIEW", "from", "menu", "type", "gems"), E("SHOP_PAGE_VIEW", "from", "menu"), E("OFFER_PAGE_VIEW", "from", "map"),
            E("SHOP_PACK_VIEW", "id", "axe_1"), E("SHOP_PACK_SELECT", "id", "axe_1"), E("SHOP_PACK_BUY", "id", "axe_1"),
            E("OFFER_PACK_SELECT", "id", "starter"), E("OFFER_PACK_BUY", "id", "starter") }));
        Assert.That(AppMetrica.Instance.events, Is.EqualTo(new[] {
            E("Shop and bank", "Bank", D("Select", "gems_1")), E("Shop and bank", "Bank", D("Buy", "gems_1")),
            E("Shop and bank", "Shop_Exit", "GOLD"), E("Shop and bank", "Shop_Exit", "ITEM"), E("Shop and bank", "Shop_Exit", "SPECIAL"),
            E("Shop and bank", "menu_Transition", ""), E("Shop and bank", "menu_Transition", ""), E("Shop and bank", "map_Transition", ""),
            E("Shop and bank", "Shop", D("View", "Axe")), E("Shop and bank", "Shop", D("Select", "Axe")),
            E("Shop and bank", "Shop", D("Buy", D("Axe", "shop"))),
            E("Shop and bank", "Offer", D("Select", "starter")), E("Purchases", "Offer", "starter"),
            E("Shop and bank", "Bank", D("View", "gold2")), E("Shop and bank", "StartGame_Offer_Transition", ""),
            E("Shop and bank", "Bank", ""), E("Shop and bank", "Ads", "axe"), E("Shop and bank", "Ads", D("Shop", "axe")),
            E("Offer", "Show", "starter") }));
    }

    [Test]
    public void PlayerMoveSendsOnlyRoomChangesAndPlayerDieItsRoom()
    {
        SceneIsland.instance.Region = "Jungle";
        MyAnalytics.PlayerMove(new Vector3(10, 0, 10));
        MyAnalytics.PlayerMove(new Vector3(40, 5, 20));
        // By WorldRooms.PositionCellId with its defaults, (10, 10) and (40, 20) share cell 0 and
        // send nothing; (60, 120) is row 2, column 1, so cell 2 * 10 + 1 = 21, and one move from
        // Jungle_0 to Jungle_21 is logged.
        MyAnalytics.PlayerMove(new Vector3(60, 0, 120));
        MyAnalytics.PlayerDie(new Vector3(60, 0, 120), "raptor");

        Assert.That(Analytics.events, Is.EqualTo(new[] {
            E("WORLD_LOCATION_ENTER", "from", "Jungle_0", "to", "Jungle_21"),
            E("WORLD_LOCATION_DEATH", "in", "Jungle_21", "cause", "raptor") }));
    }

    [Test]
    public void Dinosaurs()
    {
        // Collecting an egg reaches DevToDev only; the other three calls reach AppMetrica too.
        MyAnalytics.DinoCollected("rex");
        MyAnalytics.DinoTame("rex");
        MyAnalytics.DinoDied("rex");
        MyAnalytics.DinoResurrect("rex");

        Assert.That(Analytics.events, Is.EqualTo(new[] { E("DINO_EGG_COLLECTED", "id", "rex"), E("DINO_TAME", "id", "rex"),
            E("DINO_DIED", "id", "rex"), E("DINO_RESSURRECTED", "id", "rex") }));
        Assert.That(AppMetrica.Instance.events, Is.EqualTo(new[] { E("Dinosaurs", "Tame", "rex"), E("Dinosaurs", "Died", "rex"), E("Dinosaurs", "Resurrect", "rex") }));
    }

    [Test]
    public void Items()
    {
        // Each call gives one DevToDev event keyed by id; collecting also adds the place.
        MyAnalytics.AddItem("stone", "beach");
        MyAnalytics.EquipItem("axe");
        MyAnalytics.BrokeItem("axe");
        MyAnalytics.ThrowItem("stone");

        Assert.That(Analytics.events, Is.EqualTo(new[] { E("ITEM_COLLECTED", "place", "beach", "id", "stone"),
            E("ITEM_EQUIPED", "id", "axe"), E("ITEM_BROKEN", "id", "axe"), E("ITEM_THROWED", "id", "stone") }));
    }

    [Test]
    public void Crafting()
    {
        // Opening the page carries no parameters; the recipe events carry the recipe id.
        MyAnalytics.CraftOpenPage();
        MyAnalytics.CraftRecipeViewed("spear");
        MyAnalytics.CraftRecipeCraft("spear");

        Assert.That(Analytics.events, Is.EqualTo(new[] { E("CRAFT_PAGE_OPEN"), E("CRAFT_RECIPE_VIEWED", "id", "spear"), E("CRAFT_RECIPE_CRAFT", "id", "spear") }));
    }

    [Test]
    public void RouletteSpinsCountTriesAndDropsEachAward()
    {
        MyAnalytics.SpinRoulette(Currency.GOLD, 100, 1);
        // The try count is read back from the first event, as a string, rather than assumed.
        int tries = int.Parse((string)Analytics.events[0].eventParams["try"]);
        // After a third argument of 3, the crystal spin is expected at tries + 3; SAPPHIRE spins
        // are named CRYSTAL.
        MyAnalytics.SpinRoulette(Currency.SAPPHIRE, 5, 3);
        RouletteAwards awards = new RouletteAwards();
        awards.items.Add(new ShopTemplateActionsItems { name = "axe", amount = 1 });
        awards.moneys.Add(new ShopTemplateActionsMoney { currency = Currency.GOLD, amount = 20 });
        // One drop per award: items first as name_amount (axe_1), then money as currency_amount
        // (GOLD_20).
        MyAnalytics.RouletteAwards(Currency.SAPPHIRE, awards);

        Assert.That(Analytics.events, Is.EqualTo(new[] { E("ROULETTE_GOLD_SPIN", "cost", 100, "try", tries.ToString()),
            E("ROULETTE_CRYSTAL_SPIN", "cost", 5, "try", (tries + 3).ToString()),
            E("ROULETTE_CRYSTAL_DROP", "id", "axe_1"), E("ROULETTE_CRYSTAL_DROP", "id", "GOLD_20") }));
        // The fourth AppMetrica event is the money drop, its amount nested as the string 20.
        Assert.That(AppMetrica.Instance.events[3], Is.EqualTo(E("Roulette Drop", "ROULETTE_CRYSTAL_DROP", D("GOLD", "20"))));
    }

    [Test]
    public void NewsSaveRateUsAndDailyGift()
    {
        MyAnalytics.NewsViewed();
        MyAnalytics.SaveAndExit();
        MyAnalytics.RateUsViewed();
        // Only RateUs reaches AppMetrica, as Star 4 mapped to the string 4.
        MyAnalytics.RateUs(4);
        MyAnalytics.RateUsClosed();
        MyAnalytics.DailyGift(3);

        Assert.That(Analytics.events, Is.EqualTo(new[] { E("NEWS_VIEWED"), E("SAVE_AND_EXIT"), E("RATE_US_PAGE_VIEWED"),
            E("RATE_US_PAGE_RATED", "rate", 4), E("RATE_US_PAGE_CLOSED"), E("DAILYGIFT_PAGE_GAINED", "day", 3) }));
        Assert.That(AppMetrica.Instance.events, Is.EqualTo(new[] { E("Rate Us", "Star 4", "4") }));
    }

    [Test]
    public void AdsEvents()
    {
        // Only ViewShowAds reaches AppMetrica, with both its words; DevToDev gets the second word
        // as type.
        MyAnalytics.ViewShowAds("Interstitial", "Menu");
        MyAnalytics.RewardShowAds("Add_HP");
        MyAnalytics.ErrorAds("Add_HP");

        Assert.That(Analytics.events, Is.EqualTo(new[] { E("ADS_VIEWED", "type", "Menu"), E("ADS_REWARDED", "type", "Add_HP"), E("ADS_ERROR", "type", "Add_HP") }));
        Assert.That(AppMetrica.Instance.events, Is.EqualTo(new[] { E("ADS", "Interstitial", "Menu") }));
    }

    [Test]
    public void LaunchFirstPlayDifficultyAndABGroup()
    {
        Balance.noAdsTestAB = true;
        // LaunchApp clears noAdsTestAB, which was set true just before.
        MyAnalytics.LaunchApp();
        Assert.That(Balance.noAdsTestAB, Is.False);

        // With both flags false nothing is logged; once they are set, Begin and Complete each log
        // once though each is called twice.
        MyAnalytics.FirstLaunchBegin();
        MyGameManager.firstLaunchBegin = MyGameManager.firstLaunchComplete = true;
        MyAnalytics.FirstLaunchBegin();
        MyAnalytics.FirstLaunchBegin();
        MyAnalytics.FirstLaunchComplete();
        MyAnalytics.FirstLaunchComplete();
        MyAnalytics.SetDifficult(Difficult.Hard);
        // The A value ends with a space and the B value does not.
        MyAnalytics.PlayerEnter(ABTestVersion.A);
        MyAnalytics.PlayerEnter(ABTestVersion.B);

        Assert.That(AppMetrica.Instance.events, Is.EqualTo(new[] { E("Retention", "First_play", "Begin"), E("Retention", "First_play", "Complete"),
            E("Game", "Difficult", "Hard"), E("Shop and bank", "ABTest", "Player_A_Enter "), E("Shop and bank", "ABTest", "Player_B_Enter") }));
    }

    [Test]
    public void PurchasesQuestsAndPushes()
    {
        // Two words give a flat value; three nest, with Bank then Buy mapped to gems_1.
        MyAnalytics.Purchase("Bank", "receipt_1");
        MyAnalytics.Purchase("Bank", "Buy", "gems_1");
        MyAnalytics.PurchaseError("Bank", "receipt_2");
        MyAnalytics.QuestStart("fire");
        MyAnalytics.QuestComplete("fire");
        MyAnalytics.PushOpen("daily");
        // TestEvent sends TEST as name, key and value.
        MyAnalytics.TestEvent();

        Assert.That(AppMetrica.Instance.events, Is.EqualTo(new[] { E("Purchases", "Bank", "receipt_1"), E("Purchases", "Bank", D("Buy", "gems_1")),
            E("Purchase Error", "Bank", "receipt_2"), E("Quest", "Start", "fire"), E("Quest", "Complete", "fire"),
            E("Push", "Open", "daily"), E("TEST", "TEST", "TEST") }));
    }

    [Test]
    public void LogEventNestsItsWordsForAppMetricaAndFirebase()
    {
        // The Firebase stub drops events while disabled, so StartSession runs first; it logs
        // nothing to either list itself.
        MyAnalytics.StartSession();
        MyAnalytics.LogEvent("A", "B", "C");
        MyAnalytics.LogEvent("A", "B", "C", "D");
        // Each word past the third nests one level deeper, in the same way for both services.
        MyAnalytics.LogEvent("A", "B", "C", "D", "E");

        (string, IDictionary<string, object>)[] expected = { E("A", "B", "C"), E("A", "B", D("C", "D")), E("A", "B", D("C", D("D", "E"))) };
        Assert.That(AppMetrica.Instance.events, Is.EqualTo(expected));
        Assert.That(FirebaseAnalytics.events, Is.EqualTo(expected));
    }

    [Test]
    public void AppsFlyerGetsTheEventValues()
    {
        MyAnalytics.AppsFlyerLogEvent("Shop", "Buy", "axe");
        // A fourth word adds SubLabel beside Action and Label.
        MyAnalytics.AppsFlyerLogEvent("Shop", "Buy", "axe", "gold");
        // The expected revenue also uses the float's ToString, so the check holds under any
        // culture's decimal separator.
        MyAnalytics.AppsFlyerLogPurchases(new ProductMetadata { localizedPrice = 2.5m, isoCurrencyCode = "EUR" }, "gems", "gems_1");

        Assert.That(AppsFlyer.events, Is.EqualTo(new[] {
            ("Shop", new Dictionary<string, string> { { "Action", "Buy" }, { "Label", "axe" } }),
            ("Shop", new Dictionary<string, string> { { "Action", "Buy" }, { "Label", "axe" }, { "SubLabel", "gold" } }),
            ("af_purchase", new Dictionary<string, string> { { "af_revenue", 2.5f.ToString() }, { "af_content_type", "gems" },
                { "af_content_id", "gems_1" }, { "af_currency", "EUR" } }) }));
    }
}
