/*
 * Starts the app and, when a file path is passed on the command line, runs one export on it and
 * then shuts down. It also hooks assembly resolution for the whole process. Assemblies whose names
 * contain Tekla are loaded from a folder chosen by their requested version. Other assemblies that
 * fail to load are looked for in the folder of the running GarlaDor process.
 */
using System;
using System.Reflection;
using System.Linq;
using System.Windows;
using System.Diagnostics;
using System.IO;

namespace TeklaExporter
{
    public partial class App : Application
    {
        public App()
        {
            // Registered in the constructor so it is in place before OnStartup creates the
            // Exporter and its referenced assemblies are first needed. The runtime calls it only
            // after its own probing fails.
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
        }

        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            // Only the first argument is used, as the path of the file to export. Without
            // arguments, startup goes on as the base class set it up.
            if (e.Args.Length > 0)
            {
                Exporter ex = new Exporter(e.Args[0]);
                ex.export();
                Shutdown();
            }
        }

        private static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            // Names starting with TeklaExport are excluded, so the exporter's own assemblies skip
            // the version table and go to the second branch.
            if (args.Name.Contains("Tekla") && !args.Name.StartsWith("TeklaExport"))
            {
                string mypath = null;
                var r = new AssemblyName(args.Name);
                var v = r.Version;

                // Major and minor pick a relative folder, resolved against the working directory.
                // For example, version 2019.1 loads Tekla//Tekla2019_1//<name>.dll, while any
                // major of 2024 loads from the running GarlaDor folder instead.
                if (v.Major == 18 && v.Minor == 0) mypath = "Tekla//Tekla18_0//";
                else if (v.Major == 19 && v.Minor == 0) mypath = "Tekla//Tekla19_0//";
                else if (v.Major == 19 && v.Minor == 1) mypath = "Tekla//Tekla19_1//";
                else if (v.Major == 20 && v.Minor == 0) mypath = "Tekla//Tekla20_0//";
                else if (v.Major == 20 && v.Minor == 1) mypath = "Tekla//Tekla20_1//";
                else if (v.Major == 21 && v.Minor == 0) mypath = "Tekla//Tekla21_0//";
                else if (v.Major == 21 && v.Minor == 1) mypath = "Tekla//Tekla21_1//";
                else if (v.Major == 2016 && v.Minor == 0) mypath = "Tekla//Tekla2016//";
                else if (v.Major == 2016 && v.Minor == 1) mypath = "Tekla//Tekla2016_1//";
                else if (v.Major == 2017 && v.Minor == 0) mypath = "Tekla//Tekla2017//";
                else if (v.Major == 2018 && v.Minor == 0) mypath = "Tekla//Tekla2018//";
                else if (v.Major == 2018 && v.Minor == 1) mypath = "Tekla//Tekla2018_1//";
                else if (v.Major == 2019 && v.Minor == 0) mypath = "Tekla//Tekla2019//";
                else if (v.Major == 2019 && v.Minor == 1) mypath = "Tekla//Tekla2019_1//";
                else if (v.Major == 2020 && v.Minor == 0) mypath = "Tekla//Tekla2020//";
                else if (v.Major == 2021 && v.Minor == 0) mypath = "Tekla//Tekla2021//";
                else if (v.Major == 2022 && v.Minor == 0) mypath = "Tekla//Tekla2022//";
                else if (v.Major == 2023 && v.Minor == 0) mypath = "Tekla//Tekla2023_2//";
                else if (v.Major == 2024)
                {
                    // Load 2024 directly
                    return Assembly.LoadFrom(Path.Combine(
                        Path.GetDirectoryName(Process.GetProcessesByName("GarlaDor").First().MainModule.FileName),
                        r.Name + ".dll"));
                }

                // Returning null tells the runtime that this handler cannot supply the assembly.
                if (mypath == null) return null;

                return Assembly.LoadFrom(Path.Combine(mypath, r.Name + ".dll"));
            }
            else
            {
                // All other assemblies are looked up in the running GarlaDor install
                // folder, and only if the file exists there.
                Process p = Process.GetProcessesByName("GarlaDor").FirstOrDefault();
                if (p != null)
                {
                    var r = new AssemblyName(args.Name);
                    var path = Path.Combine(Path.GetDirectoryName(p.MainModule.FileName), r.Name + ".dll");
                    if (File.Exists(path)) return Assembly.LoadFrom(path);
                }
                return null;
            }
        }
    }
}
