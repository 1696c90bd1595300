/// <summary>
/// Singleton holding the PanelShop whose OnAdsShow pays the shop's ad reward.
/// </summary>
public class SceneOption
{
    public static readonly SceneOption instance = new SceneOption();

    public PanelShop panelShop = new PanelShop();
}
