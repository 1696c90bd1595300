/*
 * Shop page kinds; analytics tests map GOLD and SAPPHIRE to the bank, ITEM to shop, SPECIAL to
 * offers.
 */
namespace Survival.Interface
{
    public enum ShopItemType
    {
        GOLD,
        SAPPHIRE,
        ITEM,
        SPECIAL
    }
}
