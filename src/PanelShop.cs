/// <summary>
/// OnAdsShow adds adsReward, 10 by default, to the player's gold.
/// </summary>
public class PanelShop
{
    public int adsReward = 10;

    public void OnAdsShow()
    {
        Balance.gold += adsReward;
    }
}
