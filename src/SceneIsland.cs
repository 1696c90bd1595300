/// <summary>
/// Singleton holding the region name, empty until set, that prefixes logged room ids.
/// </summary>
public class SceneIsland
{
    public static readonly SceneIsland instance = new SceneIsland();

    public string Region = string.Empty;
}
