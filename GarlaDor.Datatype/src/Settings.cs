using System.Collections.Generic;

namespace GarlaDor.Datatype
{
    /// <summary>Settings that the host hands to the data types and the dialogs, such as "language".</summary>
    public static class Settings
    {
        private static readonly Dictionary<string, object> Values = new Dictionary<string, object>();

        public static void SetValue(string key, object value)
        {
            lock (Values)
            {
                Values[key] = value;
            }
        }

        /// <summary>The value set for the key, or null when none is.</summary>
        public static object GetValue(string key)
        {
            object value;
            return TryGetValue(key, out value) ? value : null;
        }

        public static bool TryGetValue(string key, out object value)
        {
            lock (Values)
            {
                return Values.TryGetValue(key, out value);
            }
        }
    }
}
