using System.IO;
using GarlaDor.Internal;

namespace GarlaDor.Dialog
{
    /// <summary>
    /// Folders of the application's installation, read from its advanced options: the binary
    /// folder (XSBIN), the installation folder (XSDIR) and the messages folder (XS_MESSAGES), where
    /// the localization files are under DotAppsStrings.
    /// </summary>
    internal static class StructuresInstallation
    {
        public static string BinFolder => GetOption("XSBIN");

        public static string InstallFolder
        {
            get
            {
                string folder = GetOption("XSDIR");
                return folder.Length == 0 ? null : folder;
            }
        }

        public static string MessageFolder => GetOption("XS_MESSAGES");

        /// <summary>The full path of a localization file, in the messages folder's DotAppsStrings.</summary>
        public static string GetLocalizationFile(string fileName)
        {
            return Path.Combine(Path.Combine(MessageFolder, "DotAppsStrings"), fileName);
        }

        private static string GetOption(string name)
        {
            string value = string.Empty;
            GarlaDorSettings.GetAdvancedOption(name, ref value);
            return value ?? string.Empty;
        }
    }
}
