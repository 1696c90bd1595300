// Stand-in for the AppMetrica analytics SDK, which can't be had here: it sends nothing,
// but keeps each event it is given and writes it with Debug.Log.
using System.Collections.Generic;
using System.Text.Json;
using UnityEngine;

public class AppMetrica
{
    public static readonly AppMetrica Instance = new AppMetrica();

    public readonly List<(string name, IDictionary<string, object> attributes)> events = new List<(string name, IDictionary<string, object> attributes)>();

    public void ReportEvent(string message, IDictionary<string, object> parameters)
    {
        events.Add((message, parameters));
        Debug.Log("AppMetrica: " + message + " " + JsonSerializer.Serialize(parameters));
    }
}
