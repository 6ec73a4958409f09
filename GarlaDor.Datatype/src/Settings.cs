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

        public static bool TryGetValue(string key, out object value)
        {
            lock (Values)
            {
                return Values.TryGetValue(key, out value);
            }
        }
    }
}
