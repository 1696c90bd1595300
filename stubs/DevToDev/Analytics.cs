// Stand-in for the DevToDev analytics SDK, which can't be had here: it sends nothing,
// but keeps each event it is given and writes it with Debug.Log.
using System.Collections.Generic;
using System.Text.Json;
using UnityEngine;

namespace DevToDev
{
    public class Analytics
    {
        public static readonly List<(string name, IDictionary<string, object> eventParams)> events = new List<(string name, IDictionary<string, object> eventParams)>();

        public static void CustomEvent(string eventName)
        {
            CustomEvent(eventName, new CustomEventParams());
        }

        public static void CustomEvent(string eventName, CustomEventParams eventParams)
        {
            events.Add((eventName, eventParams));
            Debug.Log("DevToDev: " + eventName + " " + JsonSerializer.Serialize(eventParams));
        }

        /// <summary>
        /// A custom event here; DevToDev has a separate tutorial event.
        /// </summary>
        public static void Tutorial(int step)
        {
            CustomEventParams eventParams = new CustomEventParams();
            eventParams.AddParam("step", step);
            CustomEvent("Tutorial", eventParams);
        }
    }

    public class CustomEventParams : Dictionary<string, object>
    {
        public void AddParam(string key, object value)
        {
            this[key] = value;
        }
    }
}
