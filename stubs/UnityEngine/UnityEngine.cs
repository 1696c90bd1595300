// Stand-in for the Unity engine (UnityEngine), which can't be had here: only the members the game's scripts call.
// Debug writes to the console, PlayerPrefs keeps its values in memory, AudioListener.pause is a plain flag.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static bool HasKey(string key)
        {
            return values.ContainsKey(key);
        }

        public static int GetInt(string key)
        {
            int value;
            values.TryGetValue(key, out value);
            return value;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    /// <summary>
    /// Plain class: new works and nothing calls Start or Update, unlike Unity.
    /// </summary>
    public class MonoBehaviour
    {
    }

    public static class AudioListener
    {
        public static bool pause;
    }
}

namespace UnityEngine.SceneManagement
{
    public class SceneManager
    {
    }
}

namespace UnityEngine.Purchasing
{
    public class ProductMetadata
    {
        public decimal localizedPrice;
        public string isoCurrencyCode;
    }
}
