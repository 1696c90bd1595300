/// <summary>
/// Two currencies, which the analytics tests expect logged as soft (GOLD) and hard (SAPPHIRE).
/// </summary>
public enum Currency
{
    GOLD,
    SAPPHIRE
}
