/// <summary>
/// Market choice and static build settings: the free-build switch, the market and the ads app key.
/// </summary>
public enum Market
{
    GooglPlay
}

public class BuildSettings
{
    public static bool isFree = true;
    public static Market Market = Market.GooglPlay;
    public static string AppodealAppKey = "appodeal-app-key";
}
