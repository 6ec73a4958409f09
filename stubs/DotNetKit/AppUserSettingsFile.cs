// Stand-in for the host kit's per-user dialog settings (a settings key under the product's registry path), kept in a plain file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace DotNetKit
{
    public interface IAppSettingsHelper
    {
        bool Exists();
        void SetValue(string name, object value);
        int GetValue(string name, int defaultValue);
    }

    /// <summary>
    /// One settings key: a file "&lt;root&gt;/&lt;key&gt;.settings" under the user's application data
    /// folder, one "name=value" a line (values in invariant culture).
    /// </summary>
    public sealed class AppUserSettingsFile : IAppSettingsHelper
    {
        private readonly string _path;

        public AppUserSettingsFile(string rootKey, string subKey)
        {
            string relative = Path.Combine(rootKey ?? string.Empty, subKey).Replace('\\', Path.DirectorySeparatorChar);
            _path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), relative + ".settings");
        }

        public bool Exists()
        {
            return File.Exists(_path);
        }

        public void SetValue(string name, object value)
        {
            Dictionary<string, string> values = Read();
            values[name] = Convert.ToString(value, CultureInfo.InvariantCulture);
            Directory.CreateDirectory(Path.GetDirectoryName(_path));
            List<string> lines = new List<string>();
            foreach (var entry in values)
                lines.Add(entry.Key + "=" + entry.Value);
            File.WriteAllLines(_path, lines);
        }

        public int GetValue(string name, int defaultValue)
        {
            string text;
            double value;
            if (Read().TryGetValue(name, out text) && double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                return (int)Math.Round(value);
            return defaultValue;
        }

        private Dictionary<string, string> Read()
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            if (File.Exists(_path))
            {
                foreach (string line in File.ReadAllLines(_path))
                {
                    int separator = line.IndexOf('=');
                    if (separator > 0)
                        values[line.Substring(0, separator)] = line.Substring(separator + 1);
                }
            }
            return values;
        }
    }
}

namespace DotNetKit
{
    /// <summary>Where the product keeps its per-user settings: the key named after the base assembly's product and main version.</summary>
    public static class GarlaDorInfo
    {
        public static string GetFullTSRegistryKeyText()
        {
            var version = System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Linq.Enumerable.First(AppDomain.CurrentDomain.GetAssemblies(), assembly => assembly.GetName().Name == "GarlaDor").Location);
            return @"Software\" + version.ProductName + @"\" + version.FileMajorPart + "." + version.FileMinorPart;
        }
    }
}
