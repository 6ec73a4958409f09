// Stand-in for the CAD application's answers to its native entry points: C# handlers handed to the native library (garlador_application.c) at start.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using GarlaDor;
using GarlaDor.Internal;

namespace GarlaDorHost
{
    /// <summary>An entry point as the native library hands it on: its first two arguments.</summary>
    public delegate int Entry(IntPtr first, IntPtr second);

    public delegate int StructHandler<T>(ref T value);

    /// <summary>
    /// The application with the model in ModelFolder open. Advanced options are read from the
    /// model's options.ini (NAME=VALUE lines). Entry points without a handler here return failure.
    /// </summary>
    public sealed partial class Application
    {
        /// <summary>Advanced option strings go out in parts of this many characters (the struct's buffer).</summary>
        private const int OptionPartLength = 80;

        /// <summary>Keeps the handlers alive while the native library holds them.</summary>
        private readonly List<Entry> handlers = new List<Entry>();
        private readonly Dictionary<string, string> options = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly string sessionId = Guid.NewGuid().ToString();
        private readonly string modelSessionId = Guid.NewGuid().ToString();

        public Application(string modelFolder)
        {
            ModelFolder = Path.GetFullPath(modelFolder);
            string optionsFile = Path.Combine(ModelFolder, "options.ini");
            if (File.Exists(optionsFile))
            {
                foreach (string line in File.ReadAllLines(optionsFile).Where(line => line.Contains('=')))
                {
                    int split = line.IndexOf('=');
                    options[line.Substring(0, split).Trim()] = line.Substring(split + 1).Trim();
                }
            }
        }

        public string ModelFolder { get; private set; }

        [DllImport("garlador_application.dll", EntryPoint = "garlador_register")]
        private static extern int RegisterEntry(string entry, Entry handler);

        public void Register()
        {
            Register("dotExportGetCurrentProgramVersion", Struct<dotProgramVersion_t>(GetCurrentProgramVersion));
            Register("dotExportGetCurrentUser", (user, unused) =>
            {
                Marshal.WriteIntPtr(user, Marshal.StringToCoTaskMemAnsi(Environment.UserName));
                return 1;
            });
            Register("dotExportGetAdvancedOption", Struct<dotGetAdvancedOption_t>(GetAdvancedOption));
            Register("dotExportGetModuleQuery", Struct((ref dotModuleManagerQuery_t query) =>
            {
                // No licence module is present: the program runs as the viewer.
                query.IsPresent = 0;
                query.Configuration = ModuleManager.ProgramConfigurationEnum.CONFIGURATION_VIEWER;
                return 1;
            }));
            Register("dotExportGetAnalysisModuleQuery", Struct((ref DotAnalysisModuleManagerQuery query) =>
            {
                query.IsPresent = 0;
                return 1;
            }));
            Register("dotExportGetSessionID", (buffer, length) => WriteString(buffer, (int)length, sessionId));
            Register("dotExportGetModelSessionID", (buffer, length) => WriteString(buffer, (int)length, modelSessionId));
            RegisterModel();
            RegisterParts();
            RegisterModelApi();
            RegisterPartGeometry();
            RegisterHierarchies();
            RegisterModelShapes();
            RegisterModelDelegate();
            RegisterDrawing();
            RegisterAnalysis();
            RegisterCatalogs();
            RegisterPlugins();
            RegisterDialogs();
        }

        // The answers of each family of entry points, each in a file of its own.
        partial void RegisterParts();
        partial void RegisterModelApi();
        partial void RegisterPartGeometry();
        partial void RegisterHierarchies();
        partial void RegisterModelShapes();
        partial void RegisterModelDelegate();
        partial void RegisterDrawing();
        partial void RegisterAnalysis();
        partial void RegisterCatalogs();
        partial void RegisterPlugins();
        partial void RegisterDialogs();

        /// <summary>What the application does once the API's host side serves (e.g. discovering the plug-ins).</summary>
        public void Start()
        {
            StartPlugins();
        }

        /// <summary>A request typed on the standard input, one line (e.g. running a plug-in).</summary>
        public void Request(string line)
        {
            RunRequest(line);
        }

        partial void StartPlugins();
        partial void RunRequest(string line);

        private void Register(string entry, Entry handler)
        {
            handlers.Add(handler);
            if (RegisterEntry(entry, handler) == 0)
            {
                throw new EntryPointNotFoundException("The API imports no entry " + entry + ".");
            }
        }

        /// <summary>Reads the struct the pointer points at, lets the handler fill it, and writes it back.</summary>
        private static Entry Struct<T>(StructHandler<T> handler)
        {
            return (pointer, unused) =>
            {
                T value = Marshal.PtrToStructure<T>(pointer);
                int result = handler(ref value);
                Marshal.StructureToPtr(value, pointer, false);
                return result;
            };
        }

        /// <summary>Copies the text into a caller's buffer of the given length, cut to fit, ending with a zero.</summary>
        private static int WriteString(IntPtr buffer, int length, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            int count = Math.Min(bytes.Length, length - 1);
            Marshal.Copy(bytes, 0, buffer, count);
            Marshal.WriteByte(buffer, count, 0);
            return 1;
        }

        private int GetCurrentProgramVersion(ref dotProgramVersion_t version)
        {
            Version programVersion = typeof(Application).Assembly.GetName().Version;
            version.aProgramVersion = programVersion.ToString(2);
            version.aBuildNumber = programVersion.Build.ToString(CultureInfo.InvariantCulture);
            version.aLocalAppDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            version.aCommonAppDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            version.BuildType = (int)TsBuildTypes.RELEASE;
            return 1;
        }

        /// <summary>
        /// Answers the option in the type asked for (0 bool, 1 int, 2 string, 3 double); a string
        /// goes in parts, ValueStringIteration naming the next part or 0 after the last.
        /// </summary>
        private int GetAdvancedOption(ref dotGetAdvancedOption_t option)
        {
            if (!options.TryGetValue(option.aName, out string value))
            {
                return 0;
            }
            switch (option.Type)
            {
                case 0:
                    option.ValueBool = value.Equals("TRUE", StringComparison.OrdinalIgnoreCase) || value == "1" ? 1 : 0;
                    return 1;
                case 1:
                    return int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out option.ValueInt) ? 1 : 0;
                case 2:
                    int start = Math.Min(option.ValueStringIteration * OptionPartLength, value.Length);
                    option.aValueString = value.Substring(start, Math.Min(OptionPartLength, value.Length - start));
                    option.ValueStringIteration = start + OptionPartLength < value.Length ? option.ValueStringIteration + 1 : 0;
                    return 1;
                case 3:
                    return double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out option.ValueDouble) ? 1 : 0;
            }
            return 0;
        }
    }
}
