/*
 * Finds plugins in DLL files and keeps their descriptors, indexed by assembly file location and by
 * plugin key. Registration methods fill tables keyed by full type name: descriptor factories, base
 * types and custom attribute types, plus a set of required attributes. Each loader made during a
 * scan gets a LoaderContext snapshot of those tables. A scan first drops assemblies whose files
 * are gone, then loads the files either in order or in parallel. Results are then added one by one
 * on the calling thread. Rescanning a location replaces its entry, and an assembly is skipped
 * whole if any of its plugin keys is already registered.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace Tekla.Technology.Scripting.Plugins
{
    public sealed class PluginManager
    {
        /// <summary>
        /// Holds copies of the manager's tables taken when a loader is created, so registrations
        /// made later do not change what an existing loader sees, and parallel loaders never read
        /// the manager's live dictionaries.
        /// </summary>
        private sealed class LoaderContext : IPluginDescriptorLoaderContext
        {
            /// <summary>
            /// Instances come only from CaptureFrom.
            /// </summary>
            private LoaderContext()
            {
            }

            public bool IsPluginAttributeRequired { get; private set; }

            private Dictionary<string, Type> CustomAttributeTypes { get; set; }

            private Dictionary<string, Type> PluginDescriptorBaseTypes { get; set; }

            private Dictionary<string, IPluginDescriptorFactory> PluginDescriptorFactories { get; set; }

            private HashSet<string> RequiredPluginAttributeNames { get; set; }

            public static LoaderContext CaptureFrom(PluginManager pluginManager)
            {
                // True as soon as one required attribute has been added; with none added, the name
                // set below stays null.
                bool pluginAttributeIsRequired = pluginManager.RequiredPluginAttributes.Count > 0;

                return new LoaderContext
                {
                    CustomAttributeTypes = CreateCopy(pluginManager.CustomAttributeTypesByName),
                    PluginDescriptorBaseTypes = CreateCopy(pluginManager.PluginDescriptorBaseTypesByName),
                    PluginDescriptorFactories = CreateCopy(pluginManager.PluginDescriptorFactoriesByBaseTypeName),
                    IsPluginAttributeRequired = pluginAttributeIsRequired,
                    RequiredPluginAttributeNames = pluginAttributeIsRequired
                        ? CreateCopy(pluginManager.RequiredPluginAttributes, item => item.FullName) : null,
                };
            }

            /// <summary>
            /// The three lookups return null for an unknown name instead of throwing.
            /// </summary>
            public Type GetCustomAttributeType(string fullName)
            {
                return CustomAttributeTypes.TryGetValue(fullName, out Type result) ? result : null;
            }

            public Type GetPluginDescriptorBaseType(string baseTypeName)
            {
                return PluginDescriptorBaseTypes.TryGetValue(baseTypeName, out Type result) ? result : null;
            }

            public IPluginDescriptorFactory GetPluginDescriptorFactory(string baseTypeName)
            {
                return PluginDescriptorFactories.TryGetValue(baseTypeName, out IPluginDescriptorFactory result) ? result : null;
            }

            /// <summary>
            /// Call only when IsPluginAttributeRequired is true, because the name set is null
            /// otherwise.
            /// </summary>
            public bool IsRequiredPluginAttribute(string typeName)
            {
                return RequiredPluginAttributeNames.Contains(typeName);
            }

            /// <summary>
            /// Copies the entries only; the Type and factory objects inside are shared with the
            /// manager.
            /// </summary>
            private static Dictionary<TKey, TValue> CreateCopy<TKey, TValue>(Dictionary<TKey, TValue> dictionary)
            {
                return new Dictionary<TKey, TValue>(dictionary);
            }

            /// <summary>
            /// Names that collide after projection collapse into one entry.
            /// </summary>
            private static HashSet<TValue> CreateCopy<TItem, TValue>(HashSet<TItem> hashSet, Func<TItem, TValue> selector)
            {
                return new HashSet<TValue>(hashSet.Select(selector));
            }
        }

        /// <summary>
        /// Lookup table for plugin descriptor instances identified by plugin assembly location.
        /// </summary>
        private Dictionary<string, PluginAssemblyDescriptor> PluginAssembliesByLocation { get; } = new Dictionary<string, PluginAssemblyDescriptor>();

        /// <summary>
        /// Lookup table for plugin descriptor instances identified by plugin key.
        /// </summary>
        private Dictionary<object, PluginDescriptor> PluginsByKey { get; } = new Dictionary<object, PluginDescriptor>();

        /// <summary>
        /// Created once per manager and used by every scan.
        /// </summary>
        private IPluginDescriptorLoaderFactory PdlFactory { get; } = new CecilPluginDescriptorLoaderFactory();

        /// <summary>
        /// Keyed by base type full name; RegisterPluginDescriptorFactory writes this table and the
        /// next one together, so they hold the same keys.
        /// </summary>
        private Dictionary<string, IPluginDescriptorFactory> PluginDescriptorFactoriesByBaseTypeName { get; } = new Dictionary<string, IPluginDescriptorFactory>();

        private Dictionary<string, Type> PluginDescriptorBaseTypesByName { get; } = new Dictionary<string, Type>();

        /// <summary>
        /// Filled by RegisterCustomAttributeType, keyed by full type name, so a later type with the
        /// same full name replaces the earlier one.
        /// </summary>
        private Dictionary<string, Type> CustomAttributeTypesByName { get; } = new Dictionary<string, Type>();
        
        private HashSet<Type> RequiredPluginAttributes { get; } = new HashSet<Type>();

        /// <summary>
        /// Read at the start of each scan; when true, all files are loaded one after another with a
        /// single loader.
        /// </summary>
        public bool DisableParallelScanning { get; set; }
        
        /// <summary>
        /// Gets a plugin assembly descriptor collection.
        /// </summary>
        public IEnumerable<PluginAssemblyDescriptor> PluginAssemblies => PluginAssembliesByLocation.Values;

        /// <summary>
        /// Gets a plugin descriptor collection.
        /// </summary>
        public IEnumerable<PluginDescriptor> Plugins
        {
            // Lazy: assemblies are walked in dictionary order, and scanning while this is
            // enumerated makes the enumerator throw InvalidOperationException.
            get
            {
                foreach (PluginAssemblyDescriptor pluginAssembly in PluginAssembliesByLocation.Values)
                {
                    foreach (PluginDescriptor pluginDescriptor in pluginAssembly.Plugins)
                    {
                        yield return pluginDescriptor;
                    }
                }
            }
        }

        /// <summary>
        /// Duplicates are ignored by the set, and the change affects only loaders created after
        /// this call, because contexts are captured at loader creation.
        /// </summary>
        public void AddRequiredPluginAttribute(Type pluginAttribute)
        {
            RequiredPluginAttributes.Add(pluginAttribute);
        }

        internal IPluginDescriptorLoaderFactory PluginDescriptorLoaderFactory => PdlFactory;

        /// <summary>
        /// Scans a single plugin file.
        /// </summary>
        /// <param name="fileName">A file name string.</param>
        /// <param name="probePaths">Base paths to search assemblies when loading plugin descriptors.</param>
        public void ScanFile(string fileName, string[] probePaths = null)
        {
            // With a null base path, the loader gets no scan path.
            ScanFilesCore(new[] { fileName }, basePath: null, probePaths: probePaths);
        }

        /// <summary>
        /// Scans a plugin file collection.
        /// </summary>
        /// <param name="fileNames">A file name collection.</param>
        /// <param name="probePaths">Base paths to search assemblies when loading plugin descriptors.</param>
        public void ScanFiles(IEnumerable<string> fileNames, string[] probePaths = null)
        {
            // An array is used as is; any other sequence is copied once, so the core scan can
            // index it and take its length.
            string[] fileNamesArray = fileNames as string[] ?? fileNames.ToArray();

            ScanFilesCore(fileNamesArray, basePath: null, probePaths: probePaths);
        }

        /// <summary>
        /// Scans a directory for plugin files.
        /// </summary>
        /// <param name="path">A target directory path.</param>
        /// <param name="recursive">A value indicating whether plugin files in subdirectories should be enlisted.</param>
        /// <param name="probePaths">Base paths to search assemblies when loading plugin descriptors.</param>
        public void ScanPlugins(string path, bool recursive, string[] probePaths = null)
        {
            // Files are listed from the absolute path, while the loader receives path exactly as
            // given.
            string pathFullName = Path.GetFullPath(path);
            // ToArray walks the whole directory tree before any loading starts; the parallel path
            // needs the length up front.
            string[] dllFiles = GetDllFiles(pathFullName, recursive).ToArray();

            ScanFilesCore(dllFiles, path, probePaths);
        }

        /// <summary>
        /// Gets a plugin descriptor identified by the key.
        /// </summary>
        /// <param name="key">A plugin descriptor key.</param>
        /// <returns>Found plugin descriptor or null reference if not found.</returns>
        public PluginDescriptor GetPlugin(object key)
        {
            // Returns null when the key is absent; a null key makes the dictionary throw
            // ArgumentNullException.
            PluginsByKey.TryGetValue(key, out PluginDescriptor pluginDescriptor);

            return pluginDescriptor;
        }

        /// <summary>
        /// Finds plugin descriptors matching a predicate.
        /// </summary>
        /// <param name="match">A predicate to match plugin descriptors.</param>
        /// <returns>A collection of matching plugin descriptors.</returns>
        public IEnumerable<PluginDescriptor> FindPlugins(Predicate<PluginDescriptor> match)
        {
            // Lazy: match is called once per descriptor, in the same order as Plugins, and only
            // while the caller enumerates.
            foreach (PluginDescriptor pluginDescriptor in Plugins)
            {
                if (match(pluginDescriptor))
                {
                    yield return pluginDescriptor;
                }
            }
        }

        /// <summary>
        /// Registers a plugin descriptor factory.
        /// </summary>
        /// <param name="baseType">A plugin descriptor base type the factory supports.</param>
        /// <param name="factory">A plugin descriptor factory.</param>
        public void RegisterPluginDescriptorFactory(Type baseType, IPluginDescriptorFactory factory)
        {
            if (baseType == null)
            {
                throw new ArgumentNullException(nameof(baseType));
            }
            if (factory == null)
            {
                throw new ArgumentNullException(nameof(factory));
            }

            // Registering again under the same full name replaces both the factory and the base
            // type.
            PluginDescriptorFactoriesByBaseTypeName[baseType.FullName] = factory;
            PluginDescriptorBaseTypesByName[baseType.FullName] = baseType;
        }

        public Type[] GetSupportedCustomAttributes()
        {
            // Sorted by full type name with the default string comparer, so the result order does
            // not depend on registration order.
            return CustomAttributeTypesByName.OrderBy(item => item.Key).Select(item => item.Value).ToArray();
        }

        public void RegisterCustomAttributeType(Type type)
        {
            // A null type also fails this test and leads to the ArgumentException.
            if (typeof(Attribute).IsAssignableFrom(type))
            {
                CustomAttributeTypesByName[type.FullName] = type;
            }
            else
            {
                throw new ArgumentException("Parameter must be derived from Attribute type", nameof(type));
            }
        }

        public void RegisterCustomAttributeAssembly(Assembly assembly)
        {
            // GetTypes can throw ReflectionTypeLoadException when some types cannot be loaded;
            // abstract attribute types pass the check and are registered as well.
            foreach (Type itemType in assembly.GetTypes())
            {
                if (typeof(Attribute).IsAssignableFrom(itemType))
                {
                    RegisterCustomAttributeType(itemType);
                }
            }
        }

        /// <summary>
        /// These three lookups read the live tables, unlike the snapshots held by LoaderContext.
        /// </summary>
        internal Type GetCustomAttributeType(string typeName)
        {
            return CustomAttributeTypesByName.TryGetValue(typeName, out Type result) ? result : null;
        }

        internal IPluginDescriptorFactory GetPluginDescriptorFactory(string baseTypeName)
        {
            return PluginDescriptorFactoriesByBaseTypeName.TryGetValue(baseTypeName, out IPluginDescriptorFactory result) ? result : null;
        }

        internal Type GetPluginDescriptorBaseType(string baseTypeName)
        {
            return PluginDescriptorBaseTypesByName.TryGetValue(baseTypeName, out Type result) ? result : null;
        }

        /// <summary>
        /// Walks the tree breadth first, and lazily, so files are yielded as each directory is
        /// read.
        /// </summary>
        private static IEnumerable<string> GetDllFiles(string pathName, bool recursive)
        {
            var undiscoveredSubdirectories = new Queue<string>();
            undiscoveredSubdirectories.Enqueue(pathName);

            while (undiscoveredSubdirectories.Count > 0)
            {
                string currentDirectory = undiscoveredSubdirectories.Dequeue();
                // A three-character extension pattern can also match longer extensions such as
                // "a.dllx", which is why each name is checked again below.
                string[] files = Directory.GetFiles(currentDirectory, "*.dll");

                foreach (string file in files)
                {
                    // The check is case-insensitive, so "Plugin.DLL" is accepted.
                    if (Path.GetExtension(file).ToLowerInvariant().Equals(".dll"))
                    {
                        yield return file;
                    }
                }
                // Without recursion, only the starting directory is read.
                if (recursive)
                {
                    string[] subdirectories = Directory.GetDirectories(currentDirectory);

                    foreach (string subdirectory in subdirectories)
                    {
                        undiscoveredSubdirectories.Enqueue(subdirectory);
                    }
                }
            }
        }

        /// <summary>
        /// Lazy: the single loader is made on the first MoveNext, and loading alternates with
        /// AddPluginAssembly as the caller iterates.
        /// </summary>
        private static IEnumerable<PluginAssemblyDescriptor> GetPluginsSequential(string[] dllFiles, Func<IPluginDescriptorLoader> createLoader)
        {
            IPluginDescriptorLoader loader = createLoader();

            foreach (string dllFile in dllFiles)
            {
                if (TryGetPluginAssemblyDescriptor(loader, dllFile, out PluginAssemblyDescriptor pluginDescriptor))
                {
                    yield return pluginDescriptor;
                }
            }
        }

        /// <summary>
        /// Eager: Parallel.For blocks until every file is loaded.
        /// </summary>
        private static IEnumerable<PluginAssemblyDescriptor> GetPluginsParallel(string[] dllFiles, Func<IPluginDescriptorLoader> createLoader)
        {
            PluginAssemblyDescriptor[] pluginAssemblies = new PluginAssemblyDescriptor[dllFiles.Length];

            // The local-init delegate gives each worker its own loader, reused for every index
            // that worker runs; the local-finally delegate does nothing.
            Parallel.For(0, dllFiles.Length, () => createLoader(), (index, state, loader) =>
            {
                if (TryGetPluginAssemblyDescriptor(loader, dllFiles[index], out PluginAssemblyDescriptor result))
                {
                    // Each result goes to its file's index, so output order matches input order;
                    // slots for failed files or files without plugins stay null.
                    pluginAssemblies[index] = result;
                }
                return loader;
            }, _ => { });

            return pluginAssemblies;
        }

        /// <summary>
        /// Returns true only for a descriptor holding at least one plugin; a DLL with zero plugins,
        /// or a null result, gives false and a null out value.
        /// </summary>
        private static bool TryGetPluginAssemblyDescriptor(IPluginDescriptorLoader loader, string dllFile, out PluginAssemblyDescriptor pluginAssembly)
        {
            try
            {
                pluginAssembly = loader.LoadPluginDescriptors(dllFile);

                if (pluginAssembly?.Plugins.Count > 0)
                {
                    return true;
                }
            }
            catch (Exception exception)
            {
                Trace.TraceWarning("PluginManager: Exception occurred while trying to load plugin information");
                Trace.TraceWarning($"    - Filename  \"{dllFile}\"");
                Trace.TraceWarning($"    - Exception \"{exception.Message}\"");
            }

            pluginAssembly = null;

            return false;
        }        
        
        /// <summary>
        /// Stale entries are collected first and removed afterwards, because removing entries from
        /// a dictionary while enumerating its Values throws.
        /// </summary>
        private void CheckPluginAssemblyExistence()
        {

            var toBeRemoved = new List<PluginAssemblyDescriptor>();

            foreach (PluginAssemblyDescriptor pluginAssembly in PluginAssembliesByLocation.Values)
            {
                if (!File.Exists(pluginAssembly.Location))
                {
                    toBeRemoved.Add(pluginAssembly);
                }
            }

            foreach (PluginAssemblyDescriptor pluginAssembly in toBeRemoved)
            {
                RemovePluginAssembly(pluginAssembly);
            }
        }

        /// <summary>
        /// Adds the assembly only if none of its plugin keys belongs to another registered
        /// assembly; otherwise it logs the clash and skips the whole assembly.
        /// </summary>
        private void AddPluginAssembly(PluginAssemblyDescriptor pluginAssembly)
        {
            if (PluginAssembliesByLocation.Count > 0)
            {
                // Any earlier entry for the same location is removed before the key check, so if
                // the new assembly is then skipped, neither version remains registered.
                if (PluginAssembliesByLocation.TryGetValue(pluginAssembly.Location, out PluginAssemblyDescriptor existingAssembly))
                {
                    RemovePluginAssembly(existingAssembly);
                }
            }

            bool skipPluginAssembly = false;

            // Every key is checked before any insert, so the add is all or nothing: with plugins A
            // and B where B is already registered, neither is added and the assembly is not
            // recorded.
            foreach (PluginDescriptor pluginDescriptor in pluginAssembly.Plugins)
            {
                object key = pluginDescriptor.Key;

                if (PluginsByKey.TryGetValue(key, out PluginDescriptor collidingDescriptor))
                {
                    Trace.TraceWarning($"PluginManager: Plugin key collision avoided by skipping colliding plugin assembly");
                    Trace.TraceWarning($"    - Existing  plugin \"{collidingDescriptor.Key}\" in \"{collidingDescriptor.PluginAssembly.Location}\"");
                    Trace.TraceWarning($"    - Colliding plugin \"{pluginDescriptor.Key}\" in \"{pluginDescriptor.PluginAssembly.Location}\"");

                    skipPluginAssembly = true;
                    break;
                }
            }
            
            if (!skipPluginAssembly)
            {
                foreach (PluginDescriptor pluginDescriptor in pluginAssembly.Plugins)
                {
                    // Keys within one assembly are unique, since its descriptor keeps its plugins
                    // by key; the check above rejected keys already registered.
                    PluginsByKey.Add(pluginDescriptor.Key, pluginDescriptor);
                }

                // Cannot clash, since any entry for this location was removed above.
                PluginAssembliesByLocation.Add(pluginAssembly.Location, pluginAssembly);
            }
        }

        /// <summary>
        /// Removes the assembly's plugin keys and its location entry; keys are never shared between
        /// assemblies, so no other assembly's entries are affected.
        /// </summary>
        private void RemovePluginAssembly(PluginAssemblyDescriptor pluginAssembly)
        {
            foreach (PluginDescriptor pluginDescriptor in pluginAssembly.Plugins)
            {
                PluginsByKey.Remove(pluginDescriptor.Key);
            }

            PluginAssembliesByLocation.Remove(pluginAssembly.Location);
        }
        private void ScanFilesCore(string[] fileNames, string basePath, string[] probePaths)
        {
            // Pruning runs first, so assemblies whose files were deleted are gone before new
            // results are added.
            CheckPluginAssemblyExistence();

            // The cast gives both branches of the conditional one delegate type.
            var getPluginFunc = DisableParallelScanning ? (Func<string[], Func<IPluginDescriptorLoader>, IEnumerable<PluginAssemblyDescriptor>>)GetPluginsSequential : GetPluginsParallel;

            foreach (var pluginAssembly in getPluginFunc(fileNames, () =>
            {
                // Runs once per loader: once in the sequential path and once per worker in the
                // parallel path. Each loader therefore sees the registrations present when it was
                // created.
                LoaderContext loaderContext = LoaderContext.CaptureFrom(this);
                return PdlFactory.GetPluginDescriptorLoader(loaderContext, basePath, probePaths);
            }))
            {
                // Results from the parallel path contain nulls for files that yielded no plugins.
                if (pluginAssembly != null)
                {
                    // Adds run one at a time on the calling thread in file order. When two files
                    // share a key, the earlier file in fileNames wins, or the one already
                    // registered.
                    AddPluginAssembly(pluginAssembly);
                }
            }
        }
    }
}
