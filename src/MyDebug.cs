/*
 * Passes messages on to Unity's Debug.Log, which here writes to the console.
 */
using UnityEngine;

public class MyDebug
{
    public static void Log(string message)
    {
        Debug.Log(message);
    }
}
