using UnityEngine;

public class MyGameManager : MonoBehaviour
{
    public static bool firstLaunchBegin = false;
    public static bool firstLaunchComplete = false;
}
