/*
 * Command-line entry point that reads --flag value pairs, dispatches on --action to extract,
 * import, update-metadata or run-plugin, and turns the outcome into a process exit code. An
 * assembly resolve handler is hooked first so library DLLs that are not beside the executable can
 * still be found at run time. Exit codes are 0 for success, 1 for missing arguments, a missing
 * input file, a failed connection or a failed operation, 2 for an extraction that finished with
 * recorded errors, and -1 for any exception that reaches Main. Status and error text go to
 * standard error, so standard output carries only JSON when extracting without --output.
 */
using System;
using System.IO;
using System.Text.Json;
using GarlaDor.Model;

namespace OpenBIM.Bridge
{
    public class Program
    {
        public static int Main(string[] args)
        {
            // Register assembly resolution for GarlaDor DLLs
            AppDomain.CurrentDomain.AssemblyResolve += (sender, resolveArgs) =>
            {
                try
                {
                    // Only the simple name is kept, so version and culture in the request are
                    // ignored and the first file with that name is loaded.
                    string assemblyName = new System.Reflection.AssemblyName(resolveArgs.Name).Name + ".dll";
                    // Folders are probed in this order, ending with the executable's own folder.
                    string[] searchPaths = new string[]
                    {
                        @"d:\K2\TEKLA\2022.0\bin",
                        @"C:\Program Files\GarlaDor\2022.0\bin",
                        AppDomain.CurrentDomain.BaseDirectory
                    };

                    foreach (var path in searchPaths)
                    {
                        var dllPath = Path.Combine(path, assemblyName);
                        if (File.Exists(dllPath))
                        {
                            return System.Reflection.Assembly.LoadFrom(dllPath);
                        }
                    }
                }
                catch { }
                // Returning null, also after a swallowed exception, lets the runtime raise its
                // usual load failure.
                return null;
            };

            try
            {
                string action = null;
                string outPath = null;
                string inPath = null;
                string designer = null;
                string info1 = null;
                string info2 = null;
                string pluginDll = null;
                string pluginClass = null;

                // Each recognised flag consumes the next argument as its value; a repeated flag
                // overwrites the earlier value and unrecognised arguments are skipped. A flag
                // given as the last argument makes args[++i] run past the array, which the outer
                // catch turns into exit code -1.
                for (int i = 0; i < args.Length; i++)
                {
                    switch (args[i])
                    {
                        case "--action":
                            action = args[++i];
                            break;
                        case "--output":
                            outPath = args[++i];
                            break;
                        case "--input":
                            inPath = args[++i];
                            break;
                        case "--designer":
                            designer = args[++i];
                            break;
                        case "--info1":
                            info1 = args[++i];
                            break;
                        case "--info2":
                            info2 = args[++i];
                            break;
                        case "--dll":
                            pluginDll = args[++i];
                            break;
                        case "--class":
                            pluginClass = args[++i];
                            break;
                    }
                }

                if (string.IsNullOrEmpty(action))
                {
                    Console.Error.WriteLine("Error: --action must be specified.");
                    return 1;
                }

                // Matching is case-insensitive, so "Extract" and "EXTRACT" both select extraction.
                switch (action.ToLower())
                {
                    case "extract":
                        return PerformExtraction(outPath);
                    case "import":
                        return PerformImport(inPath);
                    case "update-metadata":
                        return PerformMetadataUpdate(designer, info1, info2);
                    case "run-plugin":
                        return PerformPluginRun(pluginDll, pluginClass);
                    default:
                        Console.Error.WriteLine($"Error: Unknown action '{action}'.");
                        return 1;
                }
            }
            catch (Exception ex)
            {
                // Reached by any exception that escapes, including from argument parsing; the
                // stack trace is printed and the exit code is -1.
                Console.Error.WriteLine($"Fatal Error: {ex.Message}\n{ex.StackTrace}");
                return -1;
            }
        }

        /// <summary>
        /// It does not check the connection itself; a disconnected extractor returns a Disconnected
        /// status plus an error, so the JSON is still written and the exit code is 2.
        /// </summary>
        private static int PerformExtraction(string outputPath)
        {
            var extractor = new TeklaModelExtractor();
            var exportData = extractor.ExtractAll();

            // No naming policy is set, so JSON property names match the C# property names exactly.
            var options = new JsonSerializerOptions { WriteIndented = true };
            string jsonOutput = JsonSerializer.Serialize(exportData, options);

            // Without --output the JSON goes to standard output, which is why the completion
            // message below goes to standard error.
            if (string.IsNullOrEmpty(outputPath))
            {
                Console.Out.WriteLine(jsonOutput);
            }
            else
            {
                File.WriteAllText(outputPath, jsonOutput);
                Console.Error.WriteLine($"Extraction complete. Wrote to {outputPath}");
            }

            return exportData.Errors.Count > 0 ? 2 : 0;
        }

        private static int PerformImport(string inputPath)
        {
            // The file check runs before connecting, so a bad path fails with exit code 1 without
            // touching the model.
            if (string.IsNullOrEmpty(inputPath) || !File.Exists(inputPath))
            {
                Console.Error.WriteLine($"Error: Input JSON file '{inputPath}' does not exist.");
                return 1;
            }

            var model = new Model();
            if (!model.GetConnectionStatus())
            {
                Console.Error.WriteLine("Error: Could not connect to GarlaDor model.");
                return 1;
            }

            var importer = new TeklaModelImporter();
            bool success = importer.ImportFromJson(inputPath, model);

            return success ? 0 : 1;
        }

        /// <summary>
        /// designer, info1 and info2 are passed on as given, and are null when their flags were
        /// omitted.
        /// </summary>
        private static int PerformMetadataUpdate(string designer, string info1, string info2)
        {
            var model = new Model();
            if (!model.GetConnectionStatus())
            {
                Console.Error.WriteLine("Error: Could not connect to GarlaDor model.");
                return 1;
            }

            var metaMan = new TeklaMetadataManager();
            bool success = metaMan.UpdateProjectInfo(model, designer, info1, info2);
            if (success)
            {
                // Branding is stamped only after the project info update reports success.
                metaMan.StampBranding(model);
                Console.Error.WriteLine("Metadata updated successfully.");
                return 0;
            }
            return 1;
        }

        private static int PerformPluginRun(string dllPath, string className)
        {
            // Both flags must be given; otherwise nothing is loaded and the exit code is 1.
            if (string.IsNullOrEmpty(dllPath) || string.IsNullOrEmpty(className))
            {
                Console.Error.WriteLine("Error: --dll and --class are required for run-plugin.");
                return 1;
            }

            var runner = new TeklaPluginRunner();
            bool success = runner.LoadAndExecutePlugin(dllPath, className);
            return success ? 0 : 1;
        }
    }
}
