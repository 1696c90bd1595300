/// <summary>
/// UpdateNoads shows the no-ads button exactly when Balance.noAds is false.
/// </summary>
public class PanelInteraction
{
    public bool btnNoAdsShown = true;

    public void UpdateNoads()
    {
        btnNoAdsShown = !Balance.noAds;
    }
}
