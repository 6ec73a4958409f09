/*
 * Finds plug-in assemblies, registers them with a plug-in manager that is created once, and runs
 * the life of the current plug-in. Run(param) chooses how plug-ins load: into the current
 * application domain, or through an invoker. The first public call that needs the manager builds
 * it and scans the internal, extension and package folders, then LoadPlugins hands each descriptor
 * to a PluginHelper. InstantiateAndSetAsCurrentPlugin creates an instance and makes its helper
 * current, pushing the previous helper onto a stack. DefinePluginInput, RunCurrent and
 * CancelCurrentPlugin act on that helper, and cancelling or resetting pops the previous one back.
 */
using System;
using System.IO;
using System.Threading;
using System.Reflection;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using GarlaDor;
using Tekla.Technology.Scripting.Plugins;
using System.Linq;
using DotNetKit;

using GarlaDor.PluginsInternal;

namespace GarlaDor.Internal
{
    [Guid("93653D21-344C-41DA-9A0A-9577F9D88839")]
    [Serializable]
    public struct dotClientId_t
    {
        public int ProcessId;
        public int ThreadId;

        /// <summary>
        /// The result depends on which thread calls this, since it reads the managed id of the
        /// calling thread together with the id of the current process.
        /// </summary>
        internal static dotClientId_t GetClientId()
        {
            return new dotClientId_t
            {
                ProcessId = Process.GetCurrentProcess().Id,
                ThreadId = Thread.CurrentThread.ManagedThreadId
            };
        }
    }

    /// <summary>
    /// IDs and the three coordinate arrays are marshalled inline with a fixed length of 99 each, so
    /// one struct carries at most 99 entries per array.
    /// </summary>
    [Serializable()]
    public struct dotPluginInput_t
    {
        //! Used by core, if this EventArgs has values
        public int AllInputSet;
        //! Pick input type/ Filter selection
        public int Type;
        //! Points, vectors or lines stored in this EventArgs
        public int MoreObjectsLeft;

        //! Total number of Points, vectors or lines inputed
        public int InputSequence;
        //! Number of Points, vectors or lines passed in this EventArgs
        public int nObjectToStart;
        //! View ID for all inputed points
        public int ViewId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
        public int[] IDs;
        public int NumItems;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
        public double[] aPointX;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
        public double[] aPointY;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
        public double[] aPointZ;

        //! Client (i.e. point picking connection) process ID and thread ID
        public dotClientId_t ClientId;

        /// <summary>
        /// A struct constructor must assign every field, so all counters start at zero and Size
        /// sets the length of the four arrays; ClientId is left zeroed here rather than filled by
        /// GetClientId.
        /// </summary>
        public dotPluginInput_t(int Size)
        {
            AllInputSet = 0;
            Type = 0;
            MoreObjectsLeft = 0;
            InputSequence = 0;
            nObjectToStart = 0;
            ViewId = 0;
            IDs = new int[Size];
            NumItems = 0;
            aPointX = new double[Size];
            aPointY = new double[Size];
            aPointZ = new double[Size];
            ClientId = new dotClientId_t();
        }
    }
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("1FA4BAED-D58E-4342-8F4B-A4B8CC3D5633")]
    public static class Plugins
    {
        /// <summary>
        /// Read once when the type initializes, then used as the version key when the package
        /// manager is asked for plug-in components.
        /// </summary>
        private static readonly string MainVersion = CommonInteropData.GetMainVersionNumberText();
        /// <summary>
        /// When true, assemblies load with LoadFrom and are cached by name and path, and instances
        /// are made without an invoker. When false, assemblies load from raw bytes and instances go
        /// through an invoker. Run sets this flag.
        /// </summary>
        private static bool useDefaultAppDomain = true;
        /// <summary>
        /// Keyed by assembly full name; it is filled only in default-domain mode, so a repeat load
        /// there returns the same Assembly object.
        /// </summary>
        private static readonly Dictionary<string, Assembly> loadedPluginAssemblies = new Dictionary<string, Assembly>();
        /// <summary>
        /// Keyed by file path, so AssemblyName.GetAssemblyName is read from disk at most once per
        /// path in default-domain mode.
        /// </summary>
        private static readonly Dictionary<string, AssemblyName> loadedPluginAssemblyNames = new Dictionary<string, AssemblyName>();

        /// <summary>
        /// Load assembly through PluginManager.
        /// This ensures that XS API methods for plug-ins are called to a same PluginManager that was used for loading plug-ins.
        /// Note that this is not relevant when assembly is loaded to separate application domain.
        /// </summary>
        /// <param name="pluginAssemblyLocation">Path and filename of the assembly to be loaded.</param>
        /// <returns>Loaded assembly.</returns>
        public static Assembly LoadPluginAssembly(string pluginAssemblyLocation)
        {
            // Names of assemblies that are being loaded are saved to the global dictionary. This ensures that loading the same
            // assembly several times preserves the static fields. This so that type comparison works as with strong names.
            // This is not so important anymore when plug-ins are loaded to the default application domain, but it doesn't hurt.

            var split = pluginAssemblyLocation.Split(';');
            if (split.Length == 0)
                return null;
            // Only the part before the first ';' is used as the path: for "a.dll;b" the name is
            // read from a.dll and the rest is ignored.
            var assemblyNameToLoad =GetAssemblyNameToLoad(split[0]);

            // A cache hit returns the earlier assembly even when the same full name arrives from a
            // different file path.
            if (loadedPluginAssemblies.ContainsKey(assemblyNameToLoad.FullName))
                return loadedPluginAssemblies[assemblyNameToLoad.FullName];

            Assembly loadedAssembly;
            if (useDefaultAppDomain)
            {
                loadedAssembly = Assembly.LoadFrom(split[0]);
                loadedPluginAssemblies.Add(assemblyNameToLoad.FullName, loadedAssembly);
            }
            else
            {
                // Loading from a byte array leaves the file unlocked but gives a new assembly on
                // each call, and the result is not cached.
                var asmData = File.ReadAllBytes(split[0]);
                loadedAssembly = Assembly.Load(asmData);
            }

            return loadedAssembly;
        }

        public static bool GetPluginFormFullName(string pluginName, out string pluginFormFullName)
        {
            pluginFormFullName = null;

            InitializePluginManager();

            // GetPlugin goes through the manager, so the first such call triggers the full scan in
            // InitializePluginManager.
            var structuresPlugin = pluginManager.GetPlugin(pluginName) as StructuresPluginDescriptor;
            if (structuresPlugin != null)
            {
                // Returns false both when the name is unknown and when the descriptor is not a
                // StructuresPluginDescriptor.
                pluginFormFullName = structuresPlugin.UserInterfaceDescription;
                return true;
            }

            return false;
        }

        public static bool GetPluginNameFromFormFullName(string pluginFormFullName, out string pluginName)
        {
            pluginName = null;

            InitializePluginManager();

            // This is a linear search, so when several plug-ins share the same description the
            // first one in the manager's order wins.
            foreach (var plugin in pluginManager.Plugins)
            {
                var structPlugin = plugin as StructuresPluginDescriptor;
                if (structPlugin != null && structPlugin.UserInterfaceDescription == pluginFormFullName)
                {
                    pluginName = structPlugin.Name;
                    return true;
                }
            }

            return false;
        }

        public static string GetPluginBaseDirectory()
        {
            return CommonInteropData.GetInternalPluginsBaseFolder() + @"\Tekla\";
        }

        public static string[] GetExtensionsDirectories()
        {
            var paths = new List<string>();
            // The default folder is added without an existence check; SearchForExtensions checks
            // each folder later.
            var defaultDir = GetDefaultExtensionsFolder();
            if (!string.IsNullOrEmpty(defaultDir))
                paths.Add(defaultDir);

            string extDirKeyValues = string.Empty;
            GarlaDorSettings.GetAdvancedOption("XS_EXTENSION_DIRECTORY", ref extDirKeyValues);
            // Empty pieces are dropped and only folders that exist are kept: with "X;;Y", where
            // only X exists, the result is the default folder and then X.
            paths.AddRange(extDirKeyValues.Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries)
                                          .Where(folder => Directory.Exists(folder)));
            return paths.ToArray();
        }

        public static string GetDefaultExtensionsFolder()
        {
            return CommonInteropData.GetDefaultExtensionsFolder();
        }

        public static bool IsDrawingPlugin(string pluginName)
        {
            InitializePluginManager();

            var structuresPlugin = pluginManager.GetPlugin(pluginName) as StructuresPluginDescriptor;
            if (structuresPlugin != null)
            {
                // The type is classified through a throwaway helper whose class follows the
                // descriptor's BaseType; for an unknown base the helper is null, so the test is
                // false.
                var pluginHelper = PluginHelper.GetCorrectInstance(structuresPlugin);
                if (pluginHelper is DrawingPluginHelper)
                    return true;
            }
            return false;
        }

        public static bool IsConnectionPlugin(string pluginName)
        {
            // A null name returns false before the manager is touched; IsDrawingPlugin has no such
            // guard.
            if (pluginName == null)
                return false;
            InitializePluginManager();

            var structuresPlugin = pluginManager.GetPlugin(pluginName) as StructuresPluginDescriptor;
            if (structuresPlugin != null)
            {
                var pluginHelper = PluginHelper.GetCorrectInstance(structuresPlugin);
                if (pluginHelper is ConnectionHelper)
                    return true;
            }
            return false;
        }

        private static AssemblyName GetAssemblyNameToLoad(string pluginAssemblyLocation)
        {
            AssemblyName assemblyNameToLoad = null;
            if (loadedPluginAssemblyNames.ContainsKey(pluginAssemblyLocation))
                assemblyNameToLoad = loadedPluginAssemblyNames[pluginAssemblyLocation];
            else
            {
                // This reads the assembly name from the file's metadata without loading it.
                // Outside default-domain mode nothing is cached, so the file is read on every
                // call.
                assemblyNameToLoad = AssemblyName.GetAssemblyName(pluginAssemblyLocation);
                if (useDefaultAppDomain)
                {
                    loadedPluginAssemblyNames.Add(pluginAssemblyLocation, assemblyNameToLoad);
                }
            }
            return assemblyNameToLoad;
        }

        private static void LoadPlugins()
        {
            // When the manager found nothing, the method traces this and registers no plug-ins.
            if (pluginManager.Plugins == null || pluginManager.Plugins.FirstOrDefault() == null)
            {
                Trace.WriteLine("<no plugins>");
                return;
            }
            
            Trace.WriteLine("Register Plugins:");

            // The try wraps the whole loop, so the first failing AddPlugin ends registration for
            // every plug-in after it and is traced once.
            try
            {
                foreach (var plugin in pluginManager.Plugins)
                {
                    var pluginDescriptor = (plugin as StructuresPluginDescriptor);
                    Trace.WriteLine(plugin.ToString());
                    if (pluginDescriptor != null)
                    {
                        var pluginHelper = PluginHelper.GetCorrectInstance(pluginDescriptor);
                        pluginHelper.AddPlugin(pluginDescriptor);
                    }
                }
                Trace.WriteLine("Register Plugins: Ok");
            }
            catch (Exception exception)
            {
                Trace.TraceError("Failed to register plugins: " + exception.Message);
            }
        }

        private static string[] GetPrivatePaths(string pluginBaseDirectory, SearchOption search)
        {
            // Returns an empty array when the folder is missing or unreadable, so callers go on
            // with no extra probe paths.
            var paths = new string[0];

            try
            {
                paths = Directory.GetDirectories(pluginBaseDirectory, "*", search);
            }
            catch (Exception exception)
            {
                Trace.TraceError("Failed to get directories from: " + pluginBaseDirectory + " : " + exception.Message);
            }

            return paths;
        }

        private static void ReadPlugins()
        {
            var xsbin = string.Empty;
            // XSBIN gives the binaries folder, which every scan below adds as a probe path.
            GarlaDorSettings.GetAdvancedOption("XSBIN", ref xsbin);
            var pluginBaseDirectory = GetPluginBaseDirectory();
            // Order matters: all three scans fill the manager first, and LoadPlugins then
            // registers whatever they found in one pass.
            SearchForPlugins(xsbin, pluginBaseDirectory);
            SearchForExtensions(xsbin);
            SearchForTpackExtensions(xsbin);
            LoadPlugins();
        }

        private static void SearchForTpackExtensions(string xsbin)
        {
            // For this version, the package manager supplies the plug-in component folders and the
            // extra search paths; xsbin is added to the latter.
            var pluginDirectories = Brimeto.Package.Manager.BrimetoPackageManager.Instance().GetComponents(MainVersion, "TeklaPlugin");
            var searchDirectories = Brimeto.Package.Manager.BrimetoPackageManager.Instance().GetComponents(MainVersion, "TeklaAdditionalSearchPath");

            searchDirectories.Add(xsbin);

            // Failures here are swallowed with no trace, unlike the other scans.
            try
            {
                pluginManager.ScanFiles(pluginDirectories, searchDirectories.ToArray());
            }
            catch (Exception)
            {
            }
        }

        private static void SearchForPlugins(string xsbin, string pluginBaseDirectory)
        {
            Trace.WriteLine("Start loading Internal plugins directory: " + pluginBaseDirectory);
            // Every subfolder of the internal base folder, at any depth, joins xsbin and its
            // runtime subfolder as probe paths.
            var privatePaths = GetPrivatePaths(pluginBaseDirectory, SearchOption.AllDirectories);
            var searchDirectories = new List<string> { xsbin, Path.Combine(xsbin, "Net48Runtime") };
            searchDirectories.AddRange(privatePaths);
            try
            {
                // The true argument asks the manager for a recursive scan of the base folder.
                pluginManager.ScanPlugins(pluginBaseDirectory, true, searchDirectories.ToArray());
                Trace.WriteLine("Loading Internal plugins directory: Ok");
            }
            catch (Exception exception)
            {
                Trace.TraceError("Failed to scan for internal plugins: " + exception.Message);
            }
        }

        private static void SearchForExtensions(string xsbin)
        {
            var directories = GetExtensionsDirectories();
            var searchDirectories = new string[] { xsbin, Path.Combine(xsbin, "Net48Runtime") };

            Trace.WriteLine("Start loading plugins from extensions directories");

            foreach (var directory in directories)
            {
                // The default extensions folder may be empty or missing, so each entry is checked
                // here and skipped with a warning.
                if (string.IsNullOrEmpty(directory) || !Directory.Exists(directory))
                {
                    Trace.TraceWarning("Plugins directory '" + directory + "' empty or not found, skipping");
                    continue;
                }

                Trace.WriteLine("Load from directory: " + directory);

                // The search is recursive only when the folder has at least one direct subfolder;
                // a flat folder is scanned at the top level only.
                var useRecursiveSearch = GetPrivatePaths(directory, 
                    SearchOption.TopDirectoryOnly).Length > 0;

                // Each folder has its own try, so one folder that fails to scan does not stop the
                // rest.
                try
                {
                    pluginManager.ScanPlugins(directory, useRecursiveSearch, searchDirectories);
                    Trace.WriteLine("Loading plugins from " + directory + ": Ok");
                }
                catch (Exception ex)
                {
                    Trace.TraceError(string.Format("Failed to load extensions from {0}: {1}", directory, ex));
                }
            }
        }

        private static StructuresPluginDescriptor GetStructuresPluginDescriptor(string PluginName)
        {
            InitializePluginManager();

            // Returns null for an unknown name or for a descriptor of another kind.
            var pluginDescriptor = pluginManager.GetPlugin(PluginName);
            if (pluginDescriptor is StructuresPluginDescriptor)
            {
                return (StructuresPluginDescriptor)pluginDescriptor;
            }
            return null;
            
        }

        // The plug-in is returned as object, so that it can be any plug-in type.
        private static bool InstantiatePlugin(string PluginName, out object plugin, out ITsInvoker Invoker, CreateInvokerDelegate CreateInvoker)
        {
            // Both out values are set first, so they are defined on every return path, including
            // the catch.
            plugin = null;
            Invoker = null;
            var structuresPluginDescriptor = GetStructuresPluginDescriptor(PluginName);

            if (structuresPluginDescriptor != null)
            {
                // A fresh storage for each instance: in default-domain mode it goes to
                // DataStorage.Init, otherwise to CreateInstance.
                var dataStorage = new StructuresDataStorage();
                try
                {
                    // In default-domain mode the instance comes from the loaded assembly's full
                    // name and the descriptor's type name, and Invoker stays null.
                    if (useDefaultAppDomain)
                    {
                        var assembly = LoadPluginAssembly(structuresPluginDescriptor.PluginAssembly.Location);
                        if (assembly != null)
                        {
                            DataStorage.Init(dataStorage);
                            var magic = new Magic();
                            plugin = magic.CreateCorrectInstanceFromAssembly(assembly.FullName, structuresPluginDescriptor.TypeName);
                            return true;
                        }
                        return false;
                    }
                    // In invoker mode the caller's delegate supplies the invoker. The assembly
                    // holding RemotingProxyHelper is loaded on the invoker side and given the
                    // default proxy factory before the descriptor creates the instance.
                    Invoker = CreateInvoker();

                    var assemblyName = Invoker.Load(typeof(RemotingProxyHelper).Assembly.FullName);

                    var p = new object[] { RemotingProxyFactory.Default };
                    Invoker.Invoke(assemblyName, typeof(RemotingProxyHelper).FullName, "SetRemotingProxyFactory", p);

                    plugin = structuresPluginDescriptor.CreateInstance(Invoker, dataStorage);
                    return true;
                }
                catch (Exception)
                {

                }
            }
            // False covers an unknown name, a failed assembly load and any exception in either
            // branch.
            return false;
        }

        public static bool InstantiateAndSetAsCurrentPlugin(string PluginName, CreateInvokerDelegate CreateInvoker)
        {
            ITsInvoker invoker;
            object plugin;

            if (Plugins.InstantiatePlugin(PluginName, out plugin, out invoker, CreateInvoker))
            {
                // Only a successful instantiation replaces the current helper; the previous one is
                // pushed so that cancel or reset can restore it.
                if (currentHelper != null)
                {
                    pluginStack.Push(currentHelper);
                }

                // A new helper is built from the same descriptor, and its class again follows the
                // BaseType.
                currentHelper = PluginHelper.GetCorrectInstance(Plugins.GetStructuresPluginDescriptor(PluginName));

                currentHelper.ErrorHandler += (o, e) =>
                {
                    Trace.WriteLine("Plugin" + PluginName + "crashed!");
                    Trace.WriteLine(e.EventData.Message);
                    Trace.WriteLine(e.EventData.StackTrace);
                };

                // The helper is already current at this point, even if SetCurrentPlugin returns
                // false.
                return currentHelper.SetCurrentPlugin(invoker, plugin);
            }
            return false;
        }

        /// <summary>
        /// Finish comes before Cancel. Cancel disposes the invoker on a background thread once the
        /// input thread stops, and then the previous helper is restored. The method returns 1 even
        /// when no plugin is current.
        /// </summary>
        public static int CancelCurrentPlugin()
        {
            if (currentHelper != null)
            {
                currentHelper.Finish();
                currentHelper.Cancel();
                currentHelper = null;
                if (pluginStack.Count > 0)
                {
                    currentHelper = pluginStack.Pop();
                }
            }
            return 1;
        }

        /// <summary>
        /// Shared state for all callers: a manager built once, the stack of suspended helpers, and
        /// the helper currently in use.
        /// </summary>
        private static Tekla.Technology.Scripting.Plugins.PluginManager pluginManager;
        private static Stack<PluginHelper> pluginStack;
        private static PluginHelper currentHelper;

        /// <summary>
        /// Once pluginManager is assigned, later calls return at once, even if a registration or
        /// scan below threw and was swallowed. pluginStack exists only after this method has run.
        /// </summary>
        private static void InitializePluginManager()
        {
            if (pluginManager != null)
                return;

            try
            {
                pluginStack = new Stack<PluginHelper>();

                pluginManager = new PluginManager();

                // Register custom attribute factories for each custom attribute type we support
                pluginManager.RegisterPluginDescriptorFactory(typeof(GarlaDor.Plugins.PluginBase),
                                                              new StructuresPluginDescriptorFactory());
                
                // All four base types use the same factory class; GetCorrectInstance tells them
                // apart later through BaseType.
                pluginManager.RegisterPluginDescriptorFactory(typeof(GarlaDor.Plugins.DrawingPluginBase),
                                                              new StructuresPluginDescriptorFactory());

                pluginManager.RegisterPluginDescriptorFactory(typeof(GarlaDor.Plugins.ConnectionBase),
                                                              new StructuresPluginDescriptorFactory());

                pluginManager.RegisterPluginDescriptorFactory(typeof(GarlaDor.Plugins.CustomPartBase),
                                                              new StructuresPluginDescriptorFactory());

                pluginManager.RegisterCustomAttributeAssembly(
                    typeof(GarlaDor.Plugins.PluginAttribute).Assembly);

                // The scan runs inside the initialization, so whichever public method first calls
                // InitializePluginManager pays for reading every plug-in.
                ReadPlugins();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Drops the current helper without Finish or Cancel, then restores the previous helper
        /// from the stack if there is one.
        /// </summary>
        public static void ResetCurrentPlugin()
        {
            currentHelper = null;
            if (pluginStack.Count > 0)
            {
                currentHelper = pluginStack.Pop();
            }

        }

        public static bool RunCurrent()
        {
            var val = false;
            try
            {
                // An exception thrown by Run is swallowed and leaves the result false.
                val = currentHelper.Run();
            }
            catch (Exception)
            {

            }

            try
            {
                // This runs in its own try after Run, so Finish and the disposal of the invoker
                // are attempted even when Run failed; the helper stays current afterwards.
                currentHelper.Finish();

                ITsInvoker invoker = currentHelper.GetInvoker();

                if (invoker != null)
                {
                    invoker.Dispose();
                }
            }
            catch (Exception)
            {
            }

            return val;
        }

        // SeparateThread: use separate thread for calling DefineInput.
        public static bool DefinePluginInput(bool SeparateThread)
        {
            var val = false;

            // Returns true only if a helper is current and thread creation succeeded; the result
            // of StartInputThread is ignored. With SeparateThread false, DefineInput runs on the
            // caller's thread before this returns.
            if (currentHelper != null && currentHelper.CreateInputThread(SeparateThread))
            {
                currentHelper.StartInputThread(SeparateThread);
                val = true;
            }

            return val;
        }

        //! Function for initializing XS_plugins
        public static bool Run(string param)
        {
            try
            {
                // Any value other than exactly "UseDefaultAppDomain" selects invoker mode, and a
                // null param throws and returns false. Later calls change the mode but do not
                // rescan, because initialization runs only once.
                if (param.Equals("UseDefaultAppDomain"))
                {
                    useDefaultAppDomain = true;
                }
                else
                {
                    useDefaultAppDomain = false;
                }
    
                InitializePluginManager();

                return true;

            }
            catch (Exception)
            {

            }
            return false;
        }

        /// <summary>
        /// Supplied by callers and called only in invoker mode, to create the invoker for one
        /// plug-in instance.
        /// </summary>
        public delegate ITsInvoker CreateInvokerDelegate();
    }



}
