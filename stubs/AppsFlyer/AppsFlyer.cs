// Stand-in for the AppsFlyer SDK, which can't be had here: it sends nothing,
// but keeps each event it is given and writes it with Debug.Log.
using System.Collections.Generic;
using System.Text.Json;
using UnityEngine;

public class AppsFlyer
{
    public static readonly List<(string name, Dictionary<string, string> eventValues)> events = new List<(string name, Dictionary<string, string> eventValues)>();

    public static void trackRichEvent(string eventName, Dictionary<string, string> eventValues)
    {
        events.Add((eventName, eventValues));
        Debug.Log("AppsFlyer: " + eventName + " " + JsonSerializer.Serialize(eventValues));
    }
}
