/// <summary>
/// Singleton with hp, food and dino hp and their maxima, all 100 at start; each RewardVideoAdd
/// method refills one value to its maximum, so hp 1 becomes 100.
/// </summary>
public class SlidersController
{
    public static readonly SlidersController Instance = new SlidersController();

    public float hp = 100f;
    public float maxHp = 100f;
    public float food = 100f;
    public float maxFood = 100f;
    public float dinoHp = 100f;
    public float maxDinoHp = 100f;

    public void RewardVideoAddHp()
    {
        hp = maxHp;
    }

    public void RewardVideoAddFood()
    {
        food = maxFood;
    }

    public void RewardVideoAddDinoHp()
    {
        dinoHp = maxDinoHp;
    }
}
