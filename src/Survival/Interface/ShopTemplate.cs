/*
 * Shop entry; GetNameNotLocalization returns title, not name; analytics logs the title to
 * AppMetrica and the name as id.
 */
namespace Survival.Interface
{
    public class ShopTemplate
    {
        public string name;
        public string title;

        public string GetNameNotLocalization()
        {
            return title;
        }
    }
}
