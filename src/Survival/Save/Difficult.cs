/*
 * Game difficulty levels, logged by name, such as Hard.
 */
namespace Survival.Save
{
    public enum Difficult
    {
        Easy,
        Normal,
        Hard
    }
}
