/*
 * An item reward: a name and an amount, logged together as name_amount, such as axe_1.
 */
namespace Survival.Interface
{
    public class ShopTemplateActionsItems
    {
        public string name;
        public int amount;
    }
}
