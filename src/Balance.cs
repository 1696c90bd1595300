/// <summary>
/// Static gold and ad switches; AddCoinInterstitial adds coinInterstitial to gold, so 0 becomes 5
/// with the defaults.
/// </summary>
public class Balance
{
    public static int gold = 0;
    public static int coinInterstitial = 5;
    public static bool noAds = false;
    public static bool showAds = true;
    public static bool noAdsTestAB = false;

    public static void AddCoinInterstitial()
    {
        gold += coinInterstitial;
    }
}
