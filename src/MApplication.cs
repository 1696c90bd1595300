/// <summary>
/// Static game-wide flags that, per the tests, ad pauses set and resumes clear.
/// </summary>
public class MApplication
{
    public static bool pause = false;
    public static bool fullMenu = false;
}
