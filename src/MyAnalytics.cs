/*
 * Central event reporting for the game, sending each gameplay, shop, ad and purchase event to up
 * to three backends. Most methods build a DevToDev custom event with a small parameter set, and
 * many also call LogEvent. LogEvent nests the action and label strings into a dictionary and sends
 * it to both AppMetrica and Firebase. Separate AppsFlyer helpers send flat string dictionaries.
 * StartSession must run before the others, since it is the only place that initialises Firebase.
 * Two static fields carry state between calls: the last map cell the player was in, and a running
 * roulette spin count.
 */
using UnityEngine;
using DevToDev;
using System;
using System.Collections.Generic;
using UnityEngine.Purchasing;
using Survival.Interface;
using Survival.Save;

public class MyAnalytics
{
    /// <summary>
    /// Map cell id from the previous PlayerMove call; -1 means no cell is known yet, so the first
    /// move only records a position.
    /// </summary>
    static int fromID = -1;
    /// <summary>
    /// Running total of the spins passed to SpinRoulette, for gold and crystal alike; being static
    /// and not saved here, it starts at 0 on each run.
    /// </summary>
    static int RouletteGoldTry = 0;

    public MyAnalytics()
    {
    }

    /// <summary>
    /// Initialises Firebase, then counts launches in PlayerPrefs and reports the count to DevToDev.
    /// </summary>
    public static void StartSession()
    {
        FirebaseAnalytics.Init();
        FirebaseAnalytics.SetEnabled(true);

        // On the very first launch the key is absent, so 0 is stored and LAUNCH_FIRST_TIME fires;
        // on later launches the stored value is incremented, giving 1, 2, ….
        int session = 0;

        if (PlayerPrefs.HasKey("SESSION_NUMBER"))
            session = PlayerPrefs.GetInt("SESSION_NUMBER") + 1;
        else
            DevToDev.Analytics.CustomEvent("LAUNCH_FIRST_TIME");
        PlayerPrefs.SetInt("SESSION_NUMBER", session);

        // Sent on every launch, including the first, with the number just stored.
        CustomEventParams eventParams = new CustomEventParams();
        eventParams.AddParam("session", session);
        DevToDev.Analytics.CustomEvent("LAUNCH_SESSION_START", eventParams);
    }

    public static void EndSession()
    {

    }

    /// <summary>
    /// For step 3 this sends category "Tutorial" with {"V1": "Step_3"} through LogEvent, plus
    /// DevToDev's built-in tutorial event.
    /// </summary>
    public static void Tutorial(int step)
    {
        LogEvent("Tutorial", "V1", "Step_" + step);
        DevToDev.Analytics.Tutorial(step);
    }

    /// <summary>
    /// Reports one DevToDev event per gained gold or sapphire entry, tagged with where the gain
    /// happened; a null or empty list sends nothing.
    /// </summary>
    public static void AddCurrency(List<ShopTemplateActionsMoney> moneys, string eventPlace)
    {
        if (moneys == null || moneys.Count <= 0)
            return;

        foreach (ShopTemplateActionsMoney item in moneys)
        {
            string eventName = "CURRENCY";
            if(item.currency == Currency.GOLD)
                eventName += "_SOFT_GAINED";
            else if (item.currency == Currency.SAPPHIRE)
                eventName += "_HARD_GAINED";
            else 
                break;
            
            CustomEventParams eventParams = new CustomEventParams();
            eventParams.AddParam("count", item.amount);
            eventParams.AddParam("place", eventPlace);

            DevToDev.Analytics.CustomEvent(eventName, eventParams);
        }
    }
    /// <summary>
    /// Array overload with the same behaviour as the list version above.
    /// </summary>
    public static void AddCurrency(ShopTemplateActionsMoney[] moneys, string eventPlace)
    {
        if (moneys == null || moneys.Length <= 0)
            return;

        foreach (ShopTemplateActionsMoney item in moneys)
        {
            string eventName = "CURRENCY";
            if (item.currency == Currency.GOLD)
                eventName += "_SOFT_GAINED";
            else if (item.currency == Currency.SAPPHIRE)
                eventName += "_HARD_GAINED";
            else
                break;

            CustomEventParams eventParams = new CustomEventParams();
            eventParams.AddParam("count", item.amount);
            eventParams.AddParam("place", eventPlace);

            DevToDev.Analytics.CustomEvent(eventName, eventParams);
        }
    }

    /// <summary>
    /// Unlike AddCurrency, an unknown currency returns before any event is built, and the optional
    /// item parameter is sent only when it is not empty.
    /// </summary>
    public static void SpendCurrency(Currency currency, int count, string eventPlace, string item = "")
    {
        string eventName = "CURRENCY";
        if (currency == Currency.GOLD)
            eventName += "_SOFT_RECIEVED";
        else if (currency == Currency.SAPPHIRE)
            eventName += "_HARD_RECIEVED";
        else
            return;

        CustomEventParams eventParams = new CustomEventParams();
        if(item != string.Empty)
            eventParams.AddParam("item", item);
        eventParams.AddParam("count", count);
        eventParams.AddParam("place", eventPlace);

        DevToDev.Analytics.CustomEvent(eventName, eventParams);
    }

    /// <summary>
    /// Each bank, shop and offer method below reports to both pipelines: LogEvent under category
    /// "Shop and bank" and a DevToDev event keyed by "id".
    /// </summary>
    public static void SelectInapp(string name)
    {
        LogEvent("Shop and bank", "Bank", "Select", name);
        CustomEventParams eventParams = new CustomEventParams();
        eventParams.AddParam("id", name);
        DevToDev.Analytics.CustomEvent("BANK_PACK_SELECT", eventParams);
    }
    public static void BuyInapp(string name)
    {
        LogEvent("Shop and bank", "Bank", "Buy", name);
        CustomEventParams eventParams = new CustomEventParams();
        eventParams.AddParam("id", name);
        DevToDev.Analytics.CustomEvent("BANK_PACK_BUY", eventParams);
    }

    /// <summary>
    /// Gold and sapphire pages both count as the bank; any page type not listed in the switch gets
    /// only the LogEvent call.
    /// </summary>
    public static void ShopExit(ShopItemType place)
    {
        LogEvent("Shop and bank", "Shop_Exit", place.ToString());
        switch (place)
        {
            case ShopItemType.GOLD:
            case ShopItemType.SAPPHIRE:
                DevToDev.Analytics.CustomEvent("BANK_PAGE_EXIT");
                break;
            case ShopItemType.ITEM:
                DevToDev.Analytics.CustomEvent("SHOP_PAGE_EXIT");
                break;
            case ShopItemType.SPECIAL:
                DevToDev.Analytics.CustomEvent("OFFER_PAGE_EXIT");
                break;
        }
    }

    /// <summary>
    /// A null template sends nothing. LogEvent gets the non-localized name while DevToDev gets
    /// template.name, so the two backends may see different identifiers.
    /// </summary>
    public static void ResourceView(ShopTemplate template)
    {
        if (template == null)
            return;
        LogEvent("Shop and bank", "Shop", "View", template.GetNameNotLocalization());
        CustomEventParams eventParams = new CustomEventParams();
        eventParams.AddParam("id", template.name);
        DevToDev.Analytics.CustomEvent("SHOP_PACK_VIEW", eventParams);
    }
    public static void ResourceSelect(ShopTemplate template)
    {
        if (template == null)
            return;
        LogEvent("Shop and bank", "Shop", "Select", template.GetNameNotLocalization());
        CustomEventParams eventParams = new CustomEventParams();
        eventParams.AddParam("id", template.name);
        DevToDev.Analytics.CustomEvent("SHOP_PACK_SELECT", eventParams);
    }
    /// <summary>
    /// The place string becomes the innermost level of the five-level LogEvent.
    /// </summary>
    public static void ResourceBuy(ShopTemplate template, string place)
    {
        if (template == null)
            return;
        LogEvent("Shop and bank", "Shop", "Buy", template.GetNameNotLocalization(), place);
        CustomEventParams eventParams = new CustomEventParams();
        eventParams.AddParam("id", template.name);
        DevToDev.Analytics.CustomEvent("SHOP_PACK_BUY", eventParams);
    }

    public static void SelectOffer(string name)
    {
        LogEvent("Shop and bank", "Offer", "Select", name);
        CustomEventParams eventParams = new CustomEventParams();
        eventParams.AddParam("id", name);
        DevToDev.Analytics.CustomEvent("OFFER_PACK_SELECT", eventParams);
    }
    /// <summary>
    /// Goes through Purchase, so the LogEvent side lands under "Purchases" with {"Offer": name}
    /// rather than under "Shop and bank".
    /// </summary>
    public static void BuyOffer(string name)
    {
        Purchase("Offer", name);
        CustomEventParams eventParams = new CustomEventParams();
        eventParams.AddParam("id", name);
        DevToDev.Analytics.CustomEvent("OFFER_PACK_BUY", eventParams);
    }

    //имя острова/номер зоны, имя зоны предыдущей();
    public static void PlayerMove(Vector3 playerPosition)
    {
        // Cell ids come from WorldRooms and are prefixed with the current region, for example
        // Region_3 to Region_5 when the player crosses from cell 3 into cell 5.
        int id = WorldRooms.instance.PositionCellId(playerPosition);

        if (fromID == -1)
        {
            fromID = id;
            return;
        }

        // Movement inside the same cell sends nothing; only a cell change produces an event and
        // updates fromID.
        if (fromID == id)
            return;

        CustomEventParams eventParams = new CustomEventParams();
        eventParams.AddParam("from", SceneIsland.instance.Region + "_" + fromID);
        eventParams.AddParam("to", SceneIsland.instance.Region + "_" + id);
        DevToDev.Analytics.CustomEvent("WORLD_LOCATION_ENTER", eventParams);
        fromID = id;
    }

    /// <summary>
    /// Uses the same region_cell format as PlayerMove but leaves fromID untouched.
    /// </summary>
    public static void PlayerDie(Vector3 playerPosition, string place)
    {
        int id = WorldRooms.instance.PositionCellId(playerPosition);

        CustomEventParams eventParams = new CustomEventParams();
        eventParams.AddParam("in", SceneIsland.instance.Region + "_" + id);
        eventParams.AddParam("cause", place);
        DevToDev.Analytics.CustomEvent("WORLD_LOCATION_DEATH", eventParams);
    }

    /// <summary>
    /// Only bank pages send the "type" parameter. An unlisted page type sends no DevToDev event but
    /// still reaches the LogEvent below.
    /// </summary>
    public static void ShopPageView(ShopItemType shopPage, string place, string type = "")
    {
        string eventLabel = string.Empty;
        switch (shopPage)
        {
            case ShopItemType.GOLD:
            case ShopItemType.SAPPHIRE:
                eventLabel = "BANK_PAGE_VIEW";
                CustomEventParams eventParams = new CustomEventParams();
                eventParams.AddParam("from", place);
                eventParams.AddParam("type", type);
                DevToDev.Analytics.CustomEvent(eventLabel, eventParams);
                break;
            case ShopItemType.ITEM:
                eventLabel = "SHOP_PAGE_VIEW";
                CustomEventParams eventParams2 = new CustomEventParams();
                eventParams2.AddParam("from", place);
                DevToDev.Analytics.CustomEvent(eventLabel, eventParams2);
                break;
            case ShopItemType.SPECIAL:
                eventLabel = "OFFER_PAGE_VIEW";
                CustomEventParams eventParams3 = new CustomEventParams();
                eventParams3.AddParam("from", place);
                DevToDev.Analytics.CustomEvent(eventLabel, eventParams3);
                break;
        }
        // Logged for every page type, using the place as part of the action name and an empty
        // label.
        LogEvent("Shop and bank", place + "_Transition", string.Empty);
    }

    public static void DinoCollected(string name)
    {
        CustomEventParams eventParams = new CustomEventParams();
        eventParams.AddParam("id", name);
        DevToDev.Analytics.CustomEvent("DINO_EGG_COLLECTED", eventParams);
    }

    public static void DinoTame(string name)
    {
        LogEvent("Dinosaurs", "Tame", name);
        CustomEventParams eventParams = new CustomEventParams();
        eventParams.AddParam("id", name);
        DevToDev.Analytics.CustomEvent("DINO_TAME", eventParams);
    }

    public static void DinoDied(string name)
    {
        LogEvent("Dinosaurs", "Died", name);
        CustomEventParams eventParams = new CustomEventParams();
        eventParams.AddParam("id", name);
        DevToDev.Analytics.CustomEvent("DINO_DIED", eventParams);
    }

    public static void DinoResurrect(string name)
    {
        LogEvent("Dinosaurs", "Resurrect", name);
        CustomEventParams eventParams = new CustomEventParams();
        eventParams.AddParam("id", name);
        DevToDev.Analytics.CustomEvent("DINO_RESSURRECTED", eventParams);
    }

    public static void AddItem(string name, string place)
    {
        CustomEventParams eventParams = new CustomEventParams();
        eventParams.AddParam("place", place);
        eventParams.AddParam("id", name);
        DevToDev.Analytics.CustomEvent("ITEM_COLLECTED", eventParams);
    }

    public static void EquipItem(string name)
    {
        CustomEventParams eventParams = new CustomEventParams();
        eventParams.AddParam("id", name);
        DevToDev.Analytics.CustomEvent("ITEM_EQUIPED", eventParams);
    }

    public static void BrokeItem(string name)
    {
        CustomEventParams eventParams = new CustomEventParams();
        eventParams.AddParam("id", name);
        DevToDev.Analytics.CustomEvent("ITEM_BROKEN", eventParams);
    }

    public static void ThrowItem(string name)
    {
        CustomEventParams eventParams = new CustomEventParams();
        eventParams.AddParam("id", name);
        DevToDev.Analytics.CustomEvent("ITEM_THROWED", eventParams);
    }

    public static void CraftOpenPage()
    {
        DevToDev.Analytics.CustomEvent("CRAFT_PAGE_OPEN");
    }

    public static void CraftRecipeViewed(string name)
    {
        CustomEventParams eventParams = new CustomEventParams();
        eventParams.AddParam("id", name);
        DevToDev.Analytics.CustomEvent("CRAFT_RECIPE_VIEWED", eventParams);
    }

    public static void CraftRecipeCraft(string name)
    {
        CustomEventParams eventParams = new CustomEventParams();
        eventParams.AddParam("id", name);
        DevToDev.Analytics.CustomEvent("CRAFT_RECIPE_CRAFT", eventParams);
    }

    /// <summary>
    /// Adds count to the process-wide spin total and sends that total as a string.
    /// </summary>
    public static void SpinRoulette(Currency currency, int cost, int count)
    {
        // Any currency other than GOLD is reported as a crystal spin.
        string eventName = (currency == Currency.GOLD) ? "ROULETTE_GOLD_SPIN" : "ROULETTE_CRYSTAL_SPIN";
        RouletteGoldTry = RouletteGoldTry + count;

        CustomEventParams eventParams = new CustomEventParams();
        eventParams.AddParam("cost", cost);
        // After a gold spin with count 1 and then a crystal spin with count 10, the values sent
        // are "1" and then "11".
        eventParams.AddParam("try", RouletteGoldTry.ToString());
        DevToDev.Analytics.CustomEvent(eventName, eventParams);

        LogEvent("Roulette", eventName, "Spin", count.ToString());
    }
    /// <summary>
    /// Sends one event per item and one per currency entry, with the id formed as name_amount or
    /// currency_amount, for example an item with amount 2 gives id name_2.
    /// </summary>
    public static void RouletteAwards(Currency currency, RouletteAwards awards)
    {
        string eventName = (currency == Currency.GOLD) ? "ROULETTE_GOLD_DROP" : "ROULETTE_CRYSTAL_DROP";

        foreach (ShopTemplateActionsItems item in awards.items)
        {
            LogEvent("Roulette Drop", eventName, item.name, item.amount.ToString());
            CustomEventParams eventParams = new CustomEventParams();
            eventParams.AddParam("id", item.name + "_" + item.amount);
            DevToDev.Analytics.CustomEvent(eventName, eventParams);
        }

        foreach (ShopTemplateActionsMoney item in awards.moneys)
        {
            LogEvent("Roulette Drop", eventName, item.currency.ToString(), item.amount.ToString());
            CustomEventParams eventParams = new CustomEventParams();
            eventParams.AddParam("id", item.currency.ToString() + "_" + item.amount);
            DevToDev.Analytics.CustomEvent(eventName, eventParams);
        }
    }


    public static void NewsViewed()
    {
        DevToDev.Analytics.CustomEvent("NEWS_VIEWED");
    }
    public static void SaveAndExit()
    {
        DevToDev.Analytics.CustomEvent("SAVE_AND_EXIT");
    }

    public static void RateUsViewed()
    {
        DevToDev.Analytics.CustomEvent("RATE_US_PAGE_VIEWED");
    }
    /// <summary>
    /// Sends the rating to DevToDev and also to LogEvent, with the action built as "Star " followed
    /// by the number.
    /// </summary>
    public static void RateUs(int star)
    {
        CustomEventParams eventParams = new CustomEventParams();
        eventParams.AddParam("rate", star);
        DevToDev.Analytics.CustomEvent("RATE_US_PAGE_RATED", eventParams);
        LogEvent("Rate Us", "Star " + star, star.ToString());
    }   
    public static void RateUsClosed()
    {
        DevToDev.Analytics.CustomEvent("RATE_US_PAGE_CLOSED");
    }

    public static void DailyGift(int day)
    {
        CustomEventParams eventParams = new CustomEventParams();
        eventParams.AddParam("day", day);
        DevToDev.Analytics.CustomEvent("DAILYGIFT_PAGE_GAINED", eventParams);
    }
    
    public static void ViewShowAds(string eventCategory, string type)
    {
        CustomEventParams eventParams = new CustomEventParams();
        eventParams.AddParam("type", type);
        DevToDev.Analytics.CustomEvent("ADS_VIEWED", eventParams);

        LogEvent("ADS", eventCategory, type);
    }

    public static void RewardShowAds(string type)
    {
        CustomEventParams eventParams = new CustomEventParams();
        eventParams.AddParam("type", type);
        DevToDev.Analytics.CustomEvent("ADS_REWARDED", eventParams);
    }

    public static void ErrorAds(string type)
    {
        CustomEventParams eventParams = new CustomEventParams();
        eventParams.AddParam("type", type);
        DevToDev.Analytics.CustomEvent("ADS_ERROR", eventParams);
    }

    public static void LaunchApp()
    {
        // Only clears the A/B no-ads flag on Balance; no event is sent.
        Balance.noAdsTestAB = false;
    }
    /// <summary>
    /// MyGameManager.firstLaunchBegin works as a one-shot switch: once it is cleared here, later
    /// calls return without logging.
    /// </summary>
    public static void FirstLaunchBegin()
    {
        if (!MyGameManager.firstLaunchBegin)
            return;
        MyGameManager.firstLaunchBegin = false;

        LogEvent("Retention", "First_play", "Begin");
    }
    /// <summary>
    /// Same one-shot pattern as FirstLaunchBegin, using its own flag.
    /// </summary>
    public static void FirstLaunchComplete()
    {
        if (!MyGameManager.firstLaunchComplete)
            return;
        MyGameManager.firstLaunchComplete = false;

        LogEvent("Retention", "First_play", "Complete");
    }

    public static void SetDifficult(Difficult diff)
    {
        LogEvent("Game", "Difficult", diff.ToString());
    }

    /// <summary>
    /// Only ABTestVersion.B is treated as B; every other value is logged as A.
    /// </summary>
    public static void PlayerEnter(ABTestVersion abCategory)
    {
        if(abCategory == ABTestVersion.B)
            LogEvent("Shop and bank", "ABTest", "Player_B_Enter");
        else
            LogEvent("Shop and bank", "ABTest", "Player_A_Enter ");
    }


    public static void ViewPage(string type, string page)
    {
        LogEvent("Shop and bank", "Bank", "View", type + page);
    }

    public static void StartGameOffer()
    {
        LogEvent("Shop and bank", "StartGame_Offer_Transition", string.Empty);
    }
    public static void BtnOfferNoAds()
    {
        LogEvent("Shop and bank", "Bank", string.Empty);
    }

    /// <summary>
    /// Both Purchase overloads file their events under the "Purchases" category, with three and
    /// four levels respectively.
    /// </summary>
    public static void Purchase(string eventCategory, string receipt)
    {
        LogEvent("Purchases", eventCategory, receipt);
    }

    public static void Purchase(string eventCategory, string eventAction, string eventLabel)
    {
        LogEvent("Purchases", eventCategory, eventAction, eventLabel);
    }


    public static void QuestStart(string questName)
    {
        LogEvent("Quest", "Start", questName);
    }
    public static void QuestComplete(string questName)
    {
        LogEvent("Quest", "Complete", questName);
    }

    public static void PurchaseError(string eventCategory, string receipt)
    {
        LogEvent("Purchase Error", eventCategory, receipt);
    }

    /// <summary>
    /// An empty shopCategory selects the three-level form, so the item name becomes the label
    /// instead of a nested sub-label.
    /// </summary>
    public static void ShopAds(string adsCategory, string shopCategory, string itemName)
    {
        if(shopCategory == string.Empty)
            LogEvent("Shop and bank", adsCategory, itemName);
        else
            LogEvent("Shop and bank", adsCategory, shopCategory, itemName);
    }

    public static void OfferStatistic(string eventCategory, string eventLabel)
    {
        LogEvent("Offer", eventCategory, eventLabel);
    }

    public static void PushOpen(string name)
    {
        LogEvent("Push", "Open", name);
    }

    /// <summary>
    /// Reports the category as the event name, with a single attribute mapping the action to the
    /// label, to AppMetrica and then Firebase.
    /// </summary>
    public static void LogEvent(string eventCategory, string eventAction, string eventLabel)
    {
        MyDebug.Log("LogEvent: " + eventCategory + " " + eventAction + " " + eventLabel);
        // For ("Quest", "Start", "Q1") the attributes are {"Start": "Q1"}.
        var attributes = new Dictionary<string, object> { { eventAction, eventLabel } };
        AppMetrica.Instance.ReportEvent(eventCategory, attributes);
        FirebaseAnalytics.LogEvent(eventCategory, attributes);
    }

    /// <summary>
    /// Nests one level deeper, giving {action: {label: subLabel}}.
    /// </summary>
    public static void LogEvent(string eventCategory, string eventAction, string eventLabel, string eventSubLabel)
    {
        MyDebug.Log("LogEvent: " + eventCategory + " " + eventAction + " " + eventLabel + " " + eventSubLabel);
        var attributes = new Dictionary<string, object> { { eventLabel, eventSubLabel } };
        var attributes2 = new Dictionary<string, object> { { eventAction, attributes } };
        AppMetrica.Instance.ReportEvent(eventCategory, attributes2);
        FirebaseAnalytics.LogEvent(eventCategory, attributes2);
    }

    /// <summary>
    /// For ("Shop and bank", "Shop", "Buy", name, place) the payload is {"Shop": {"Buy": {name:
    /// place}}}.
    /// </summary>
    public static void LogEvent(string eventCategory, string eventAction, string eventLabel, string eventSubLabel, string eventLastSubLabel)
    {
        MyDebug.Log("LogEvent: " + eventCategory + " " + eventAction + " " + eventLabel + " " + eventSubLabel + " " + eventLastSubLabel);
        var attributes = new Dictionary<string, object> { { eventSubLabel, eventLastSubLabel } };
        var attributes2 = new Dictionary<string, object> { { eventLabel, attributes } };
        var attributes3 = new Dictionary<string, object> { { eventAction, attributes2 } };
        AppMetrica.Instance.ReportEvent(eventCategory, attributes3);
        FirebaseAnalytics.LogEvent(eventCategory, attributes3);
    }


    public static void TestEvent()
    {
        LogEvent("TEST", "TEST", "TEST");
    }


    /// <summary>
    /// Unlike LogEvent, AppsFlyer events use flat string dictionaries with the fixed keys Action
    /// and Label.
    /// </summary>
    public static void AppsFlyerLogEvent(string eventCategory, string eventAction, string eventLabel)
    {
        Dictionary<string, string> eventValue = new Dictionary<string, string>();
        eventValue.Add("Action", eventAction);
        eventValue.Add("Label", eventLabel);
        AppsFlyer.trackRichEvent(eventCategory, eventValue);
    }

    /// <summary>
    /// Same as the three-argument form with an extra SubLabel key.
    /// </summary>
    public static void AppsFlyerLogEvent(string eventCategory, string eventAction, string eventLabel, string eventSubLabel)
    {
        Dictionary<string, string> eventValue = new Dictionary<string, string>();
        eventValue.Add("Action", eventAction);
        eventValue.Add("Label", eventLabel);
        eventValue.Add("SubLabel", eventSubLabel);
        AppsFlyer.trackRichEvent(eventCategory, eventValue);
    }

    /// <summary>
    /// Builds the AppsFlyer purchase event from Unity IAP product metadata: price, content type and
    /// id, and ISO currency code.
    /// </summary>
    public static void AppsFlyerLogPurchases(ProductMetadata product, string content_type, string content_id)
    {
        Dictionary<string, string> eventValue = new Dictionary<string, string>();
        // The localized price is converted to float and formatted with ToString, which uses the
        // current culture.
        string price = ((float)(product.localizedPrice)).ToString();
        eventValue.Add("af_revenue", price);
        eventValue.Add("af_content_type", content_type);
        eventValue.Add("af_content_id", content_id);
        eventValue.Add("af_currency", product.isoCurrencyCode);
        AppsFlyer.trackRichEvent("af_purchase", eventValue);
    }
}
