/*
 * The two A/B test groups a player can enter.
 */
namespace Survival.Save
{
    public enum ABTestVersion
    {
        A,
        B
    }
}
