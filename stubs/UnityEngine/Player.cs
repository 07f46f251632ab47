// Stand-in for Unity's player services, not Unity: Screen, PlayerPrefs (in memory), Debug (into
// Player.log beside the program, as Unity's player log), Resources with Sprite, and WWW.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Screen
    {
        public static int width = 800;
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key)
        {
            object value;
            return values.TryGetValue(key, out value) && value is int ? (int)value : 0;
        }

        public static string GetString(string key, string defaultValue)
        {
            object value;
            return values.TryGetValue(key, out value) && value is string ? (string)value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }
    }

    public static class Debug
    {
        static StreamWriter log;

        public static void Log(object message)
        {
            if (log == null)
                log = new StreamWriter(Path.Combine(AppContext.BaseDirectory, "Player.log")) { AutoFlush = true };
            log.WriteLine(message);
        }
    }

    public class Sprite : Object
    {
    }

    public static class Resources
    {
        /// <summary>
        /// The asset at path, without its extension, under the Resources folder beside the
        /// program; null where there is none.
        /// </summary>
        public static T Load<T>(string path) where T : Object, new()
        {
            string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
            string file = Path.GetFileName(path);
            if (file == string.Empty || !Directory.Exists(folder) || Directory.GetFiles(folder, file + ".*").Length == 0)
                return null;
            return new T { name = file };
        }
    }

    /// <summary>
    /// Only so that a coroutine of DropZone's, which nothing starts, compiles.
    /// </summary>
    public class WWW
    {
        public string error;
        public string data;
    }
}
