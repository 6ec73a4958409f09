// Stand-in for the host kit's app-config helper for extension programs: gives a program found in the extension folders its configuration file under the name .NET reads.
using System.IO;

namespace DotNetKit
{
    public static class AppConfigHelpers
    {
        /// <summary>
        /// A program reads its configuration from "&lt;program&gt;.config" beside it; an extension that
        /// ships it as app.config gets that copy. A configuration already there is kept.
        /// </summary>
        public static void NormalizeAppConfigForApplicationExe(string exePath)
        {
            string config = exePath + ".config";
            string shipped = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(exePath)), "app.config");
            if (!File.Exists(config) && File.Exists(shipped))
            {
                File.Copy(shipped, config);
            }
        }
    }
}
