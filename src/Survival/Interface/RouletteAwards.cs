/*
 * Roulette prize as item and money lists, empty at first; each entry is logged as one drop.
 */
using System.Collections.Generic;

namespace Survival.Interface
{
    public class RouletteAwards
    {
        public List<ShopTemplateActionsItems> items = new List<ShopTemplateActionsItems>();
        public List<ShopTemplateActionsMoney> moneys = new List<ShopTemplateActionsMoney>();
    }
}
