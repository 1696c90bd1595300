// Stand-in for the Firebase Analytics service as the game calls it, which can't be had here: it sends nothing,
// but while enabled keeps each event it is given and writes it with Debug.Log.
using System.Collections.Generic;
using System.Text.Json;
using UnityEngine;

public class FirebaseAnalytics
{
    public static bool initialized;
    public static bool enabled;
    public static readonly List<(string name, IDictionary<string, object> parameters)> events = new List<(string name, IDictionary<string, object> parameters)>();

    public static void Init()
    {
        initialized = true;
    }

    public static void SetEnabled(bool value)
    {
        enabled = value;
    }

    public static void LogEvent(string name, IDictionary<string, object> parameters)
    {
        if (!enabled)
            return;
        events.Add((name, parameters));
        Debug.Log("Firebase: " + name + " " + JsonSerializer.Serialize(parameters));
    }
}
