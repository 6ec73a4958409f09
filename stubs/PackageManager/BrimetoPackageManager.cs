// Stand-in for the application's package manager: lists the components of the packages installed for a main version.
using System;
using System.Collections.Generic;
using System.IO;

namespace Brimeto.Package.Manager
{
    /// <summary>
    /// Installed packages are the subfolders of the packages folder (BRIMETO_PACKAGES, else
    /// "Brimeto/Packages" under the local application data). Each package lists its components in
    /// its components.txt, one "TYPE;MAINVERSION;PATH" a line (MAINVERSION * for any, PATH
    /// relative to the package folder).
    /// </summary>
    public sealed class BrimetoPackageManager
    {
        private static readonly BrimetoPackageManager instance = new BrimetoPackageManager();

        public static BrimetoPackageManager Instance()
        {
            return instance;
        }

        public static string PackagesFolder
        {
            get
            {
                var folder = Environment.GetEnvironmentVariable("BRIMETO_PACKAGES");
                return string.IsNullOrEmpty(folder)
                    ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Brimeto", "Packages")
                    : folder;
            }
        }

        /// <summary>The full paths of the components of the given type installed for the main version.</summary>
        public List<string> GetComponents(string mainVersion, string componentType)
        {
            var components = new List<string>();
            if (!Directory.Exists(PackagesFolder))
            {
                return components;
            }
            foreach (var package in Directory.GetDirectories(PackagesFolder))
            {
                var componentsFile = Path.Combine(package, "components.txt");
                if (!File.Exists(componentsFile))
                {
                    continue;
                }
                foreach (var line in File.ReadAllLines(componentsFile))
                {
                    var fields = line.Split(new[] { ';' }, 3);
                    if (fields.Length == 3 && fields[0].Trim() == componentType && (fields[1].Trim() == "*" || fields[1].Trim() == mainVersion))
                    {
                        components.Add(Path.GetFullPath(Path.Combine(package, fields[2].Trim())));
                    }
                }
            }
            return components;
        }
    }
}
