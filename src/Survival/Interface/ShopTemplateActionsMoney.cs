/*
 * Money reward of one currency and amount; roulette drops log it as an id such as GOLD_20.
 */
namespace Survival.Interface
{
    public class ShopTemplateActionsMoney
    {
        public Currency currency;
        public int amount;
    }
}
