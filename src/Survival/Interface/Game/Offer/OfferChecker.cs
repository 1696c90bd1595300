/*
 * Singleton keeping the selected offer as a reactive property, null until set, and the offer last
 * passed to OnAdsShow.
 */
using UniRx;

namespace Survival.Interface.Game.Offer
{
    public class OfferChecker
    {
        public static readonly OfferChecker Instance = new OfferChecker();

        public ReactiveProperty<ShopTemplate> SelectedOffer = new ReactiveProperty<ShopTemplate>();
        public ShopTemplate takenOffer;

        public void OnAdsShow(ShopTemplate offer)
        {
            takenOffer = offer;
        }
    }
}
