/*
 * Starts the game: logs the launch, flags a first launch when no SESSION_NUMBER is saved (a check
 * that must come before StartSession, which saves one), then starts ads.
 */
using UnityEngine;

public class MyGameManager : MonoBehaviour
{
    public static bool firstLaunchBegin = false;
    public static bool firstLaunchComplete = false;

    public void Start()
    {
        MyAnalytics.LaunchApp();
        if (!PlayerPrefs.HasKey("SESSION_NUMBER"))
        {
            firstLaunchBegin = true;
            firstLaunchComplete = true;
        }
        MyAnalytics.StartSession();
        MyAppodeal.instance.Init();
    }
}
