// Stand-in for UnityEngine.PlayerPrefs (Unity engine): kept in memory while the program runs.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, string> s_values = new Dictionary<string, string>();

        public static string GetString(string key)
        {
            string value;
            return s_values.TryGetValue(key, out value) ? value : string.Empty;
        }

        public static void SetString(string key, string value)
        {
            s_values[key] = value;
        }
    }
}
