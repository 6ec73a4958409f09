using System.Diagnostics;
using System.IO;

namespace GarlaDor.Internal
{
    /// <summary>
    /// Folders and version of the running application that the plug-in loaders share: read from
    /// the application's advanced options and from the base assembly's file version.
    /// </summary>
    public static class CommonInteropData
    {
        /// <summary>The main version ("major.minor") of the API, which package components are selected by.</summary>
        public static string GetMainVersionNumberText()
        {
            var version = FileVersionInfo.GetVersionInfo(typeof(GarlaDorSettings).Assembly.Location);
            return version.FileMajorPart + "." + version.FileMinorPart;
        }

        /// <summary>The plugins folder under the application's binary folder (XSBIN).</summary>
        public static string GetInternalPluginsBaseFolder()
        {
            return Path.Combine(GetOption("XSBIN"), "plugins");
        }

        /// <summary>The extensions folder under the application's data folder (XSDATADIR); empty when that is not set.</summary>
        public static string GetDefaultExtensionsFolder()
        {
            var dataFolder = GetOption("XSDATADIR");
            return dataFolder.Length == 0 ? string.Empty : Path.Combine(dataFolder, "extensions");
        }

        private static string GetOption(string name)
        {
            var value = string.Empty;
            GarlaDorSettings.GetAdvancedOption(name, ref value);
            return value ?? string.Empty;
        }
    }
}
