/*
 * A Process subclass whose start methods resolve the program path before launching.
 * GetExecFullPath tries the given name, then the working or current directory. It then tries the
 * source folder of the first calling frame under the user's .tsep folder, climbing upward, and
 * finally the configured extension directories. When a found path exists it replaces FileName;
 * otherwise the name stays as given. Matches from the source or extension searches get their app
 * config normalized before being returned.
 */
using DotNetKit;
using System;
using System.Diagnostics;
using System.IO;

namespace GarlaDor.Internal
{
    public class TeklaProcessExecuter : Process
    {
        /// <summary>
        /// Frames whose source files lie beneath this folder supply the source directory.
        /// </summary>
        static string UserProfileTsepFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".tsep");

        public void Start(string arguments)
        {
            string fullPath = GetExecFullPath(StartInfo.WorkingDirectory, StartInfo.FileName);
            if (File.Exists(fullPath))
            {
                StartInfo.FileName = fullPath;
            }

            StartInfo.Arguments = arguments;
            base.Start();
        }

        /// <summary>
        /// Hides Process.Start(), so the path is resolved only when called through this type; a
        /// Process-typed reference reaches the base method directly.
        /// </summary>
        public new bool Start()
        {
            string fullPath = GetExecFullPath(StartInfo.WorkingDirectory, StartInfo.FileName);
            if (File.Exists(fullPath))
            {
                StartInfo.FileName = fullPath;
            }



            return base.Start();
        }

        public new bool Start(string program, string args)
        {
            if (string.IsNullOrWhiteSpace(program))
                throw new ArgumentNullException(nameof(program));

            string fullPath = GetExecFullPath(StartInfo.WorkingDirectory, program);
            StartInfo.FileName = program;
            StartInfo.Arguments = args;

            if (File.Exists(fullPath))
            {
                StartInfo.FileName = fullPath;
            }

            return base.Start();
        }

        /// <summary>
        /// Changes the caller's ProcessStartInfo, setting FileName to the resolved path when that
        /// file exists.
        /// </summary>
        public static new Process Start(ProcessStartInfo startInfo)
        {
            if (startInfo == null)
                throw new ArgumentNullException(nameof(startInfo));

            string fullPath = GetExecFullPath(startInfo.WorkingDirectory, startInfo.FileName);
            if (File.Exists(fullPath))
            {
                startInfo.FileName = fullPath;
            }

            return Process.Start(startInfo);
        }

        /// <summary>
        /// Each step returns as soon as a file exists. Example: "tool.exe" with an empty working
        /// directory checks "tool.exe", then CurrentDirectory\tool.exe, then the source search,
        /// then the extension search.
        /// </summary>
        private static string GetExecFullPath(string workingDirectory, string fileName)
        {
            if (File.Exists(fileName))
            {
                return fileName;
            }


            string assemblyDir = workingDirectory;

            if (string.IsNullOrEmpty(workingDirectory))
            {
                assemblyDir = Environment.CurrentDirectory;
            }

            var fullpath = Path.Combine(assemblyDir, fileName);
            if (File.Exists(fullpath))
            {
                return fullpath;
            }

            string sourceDir = GetSourceDirectory();
            if (!string.IsNullOrEmpty(sourceDir))
            {
                var exeFromSource = RecurseToEnvironmentsFolder("environments", sourceDir, Path.GetFileName(fileName));
                if (!string.IsNullOrEmpty(exeFromSource))
                {
                    AppConfigHelpers.NormalizeAppConfigForApplicationExe(exeFromSource);
                    return exeFromSource;
                }
            }
            return SearchExecutableFromExtensionsDirectories(fileName);


        }

        /// <summary>
        /// Checks sourcePath, then all its subdirectories, accepting only a single match; with none
        /// or several it climbs to the parent. It stops with an empty result at a folder that has a
        /// toSubParent subfolder. Example: from a\b\c, where a holds environments, c, b and a are
        /// each searched, and the climb ends at a.
        /// </summary>
        private static string RecurseToEnvironmentsFolder(string toSubParent, string sourcePath, string fileName)
        {
            if (string.IsNullOrEmpty(sourcePath) || string.IsNullOrEmpty(fileName))
            {
                return string.Empty;
            }

            var fileExec = Path.Combine(sourcePath, fileName);
            if (File.Exists(fileExec))
            {
                return fileExec;
            }

            var files = Directory.GetFiles(sourcePath, fileName, SearchOption.AllDirectories);
            if (files.Length == 1)
            {
                return files[0];
            }

            DirectoryInfo env = Directory.GetParent(sourcePath);
            if (env == null || Directory.Exists(Path.Combine(sourcePath, toSubParent)))
            {
                return string.Empty;
            }
            else
            {
                // At a root the parent is null, so the climb stops there with no match.
                return RecurseToEnvironmentsFolder(toSubParent, env.FullName, fileName);
            }
        }

        private static string SearchExecutableFromExtensionsDirectories(string fileNamePath)
        {
            try
            {
                string fileName = Path.GetFileName(fileNamePath);
                string xsExtensionDir = string.Empty;
                string xsDataDir = string.Empty;

                GarlaDorSettings.GetAdvancedOption("XSDATADIR", ref xsDataDir);
                GarlaDorSettings.GetAdvancedOption("XS_EXTENSION_DIRECTORY", ref xsExtensionDir);

                // An empty option splits to one empty entry, which Directory.Exists rejects. Each
                // directory is searched recursively and a single match is returned; several
                // matches only write a trace line, and the next directory is tried.
                foreach (string xsDir in xsExtensionDir.Split(';'))
                {
                    if (Directory.Exists(xsDir))
                    {
                        string[] productExecutables = Directory.GetFiles(xsDir, fileName, SearchOption.AllDirectories);
                        if (productExecutables.Length == 1)
                        {
                            AppConfigHelpers.NormalizeAppConfigForApplicationExe(productExecutables[0]);
                            return productExecutables[0];
                        }
                        else if (productExecutables.Length > 1)
                        {
                            Trace.WriteLine($"There are multiple files {fileName} with the same name, we cant launch this app... please migrate Macro");
                        }
                    }
                }

                // With XSDATADIR empty, Path.Combine yields a relative path, resolved against the
                // current directory.
                string commonExtensionDir = Path.Combine(xsDataDir, "environments", "common", "Extensions");
                if (Directory.Exists(commonExtensionDir))
                {
                    string[] productExecutables = Directory.GetFiles(commonExtensionDir, fileName, SearchOption.AllDirectories);
                    if (productExecutables.Length == 1)
                    {
                        AppConfigHelpers.NormalizeAppConfigForApplicationExe(productExecutables[0]);

                        return productExecutables[0];
                    }
                }

                // With no match the bare file name is returned, and callers test it against the
                // current directory; any exception returns the argument unchanged.
                return fileName;
            }
            catch (Exception)
            {
                return fileNamePath;
            }
        }

        private static string GetSourceDirectory()
        {
            // Frames have file names only where source information is available; they are scanned
            // from this method outward, and null means no frame lies under the .tsep folder.
            var stackTrace = new StackTrace(true);
            for (var i = 0; i < stackTrace.FrameCount; i++)
            {
                var sf = stackTrace.GetFrame(i);
                var path = sf.GetFileName();
                if (!string.IsNullOrEmpty(path) && path.StartsWith(UserProfileTsepFolder, StringComparison.CurrentCultureIgnoreCase))
                {
                    return Path.GetDirectoryName(path);
                }
            }

            return null;
        }
    }
}
