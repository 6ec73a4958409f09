namespace Tekla.Technology.Scripting
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Security;


    /// <summary>
    /// Defines a key-value cache for resolving assemblies in a domain.
    /// </summary>
    internal static class AppDomainAssemblyCache
    {
        /// <summary>
        /// Initializes static members of the <see cref="AppDomainAssemblyCache"/> class.
        /// </summary>
        [SecuritySafeCritical]
        static AppDomainAssemblyCache()
        {
            // The library's own assembly is added first, so it resolves by name even if the
            // domain's assembly list does not report it yet.
            AddAssembly(typeof(AppDomainAssemblyCache).Assembly);

            // Seeds the cache with every assembly already in the domain; only assemblies loaded
            // later reach the AssemblyLoad handler below.
            Array.ForEach(
                AppDomain.CurrentDomain.GetAssemblies(),
                AddAssembly);

            // Keeps the cache current for every later load, including the LoadFrom calls made by
            // GetAssembly.
            AppDomain.CurrentDomain.AssemblyLoad +=
                (sender, args) => AddAssembly(args.LoadedAssembly);

            // Resolution falls back to this cache only after normal probing fails, so assemblies
            // loaded from outside the probing paths can still be bound.
            AppDomain.CurrentDomain.AssemblyResolve += OnAssemblyResolveEvent;
        }

        /// <summary>
        /// Adds the specified assembly to the loaded assembly cache.
        /// </summary>
        /// <param name="assembly">The assembly to be added to the cache.</param>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="assembly"/> is <c>null</c>.
        /// </exception>
        public static void AddAssembly(Assembly assembly)
        {
            if (assembly == null)
            {
                throw new ArgumentNullException("assembly");
            }

            // The cache is static and filled from load events on any thread, so every read and
            // write takes this lock.
            lock (LoadedAssemblies)
            {
                // The first assembly seen under a display name wins; later ones with the same name
                // are only traced and never replace it.
                if (!LoadedAssemblies.ContainsKey(assembly.FullName))
                {
                    LoadedAssemblies.Add(assembly.FullName, assembly);
                }
                else if (LoadedAssemblies[assembly.FullName] != assembly)
                {
                    Trace.TraceWarning(
                        "Multiple assemblies loaded with same display name: {0}.",
                        assembly.FullName);
                }
            }
        }

        /// <summary>
        /// Adds the specified assembly reference to the assembly reference cache.
        /// </summary>
        /// <param name="assemblyReference">The assembly reference to be added to the cache.</param>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="assemblyReference"/> is <c>null</c>.
        /// </exception>
        public static void AddAssemblyReference(AssemblyReferenceInfo assemblyReference)
        {
            if (assemblyReference == null)
            {
                throw new ArgumentNullException("assemblyReference");
            }

            // Same first-wins rule as for loaded assemblies; an equal reference under the same
            // name is a silent no-op.
            lock (AssemblyReferences)
            {
                if (!AssemblyReferences.ContainsKey(assemblyReference.FullName))
                {
                    AssemblyReferences.Add(assemblyReference.FullName, assemblyReference);
                }
                else if (AssemblyReferences[assemblyReference.FullName] != assemblyReference)
                {
                    Trace.TraceWarning(
                        "Multiple assembly references mapped with same display name: {0}.",
                        assemblyReference.FullName);
                }
            }
        }

        /// <summary>
        /// Gets the assembly or <c>null</c> for the specified name.
        /// </summary>
        /// <param name="name">Full name of the assembly.</param>
        /// <param name="throwOnError">
        /// If <c>true</c> an exception is thrown on assembly resolution failure.
        /// </param>
        /// <returns>
        /// Requested <see cref="Assembly"/> or <c>null</c> if the assembly wasn't found from the cache.
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="name"/> is <c>null</c>.
        /// </exception>
        public static Assembly GetAssembly(string name, bool throwOnError)
        {
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }

            Assembly assembly;

            // Lock order is LoadedAssemblies, then AssemblyReferences; any other path taking both
            // must use the same order.
            lock (LoadedAssemblies)
            {
                LoadedAssemblies.TryGetValue(name, out assembly);

                if (assembly == null)
                {
                    AssemblyReferenceInfo info;

                    lock (AssemblyReferences)
                    {
                        if (AssemblyReferences.TryGetValue(name, out info))
                        {
                            try
                            {
                                // LoadFrom raises AssemblyLoad, whose handler locks
                                // LoadedAssemblies again on this thread; that works only because
                                // Monitor locks are reentrant.
                                assembly = Assembly.LoadFrom(info.Location);
                            }
                            catch (Exception)
                            {
                                // A reference whose file failed to load is dropped, so later
                                // lookups for that name skip the retry and return null.
                                AssemblyReferences.Remove(name);

                                if (throwOnError)
                                {
                                    throw;
                                }
                            }
                        }
                    }
                }
            }

            // Reached both when the name is unknown and when a load fails without throwOnError, so
            // the caller gets null or this exception.
            if (assembly == null && throwOnError)
            {
                throw new FileNotFoundException(
                    String.Format(CultureInfo.CurrentCulture, "Assembly {0} was not found.", name));
            }

            return assembly;
        }

        /// <summary>
        /// Gets a value indicating whether an assembly with the specified name is in the cache.
        /// </summary>
        /// <param name="name">Full name of the assembly.</param>
        /// <returns><c>true</c> if the assembly is in the cache; otherwise, <c>false</c>.</returns>
        public static bool ContainsAssembly(string name)
        {
            lock (LoadedAssemblies)
            {
                return LoadedAssemblies.ContainsKey(name);
            }
        }

        /// <summary>
        /// Resolves the assembly from the local cache.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">An <see cref="ResolveEventArgs"/> that contains the event data.</param>
        /// <returns>The assembly with the <paramref name="args"/> matching name; otherwise, <c>null</c>.</returns>
        private static Assembly OnAssemblyResolveEvent(Object sender, ResolveEventArgs args)
        {
            // Looks up the exact full name first, which also tries a registered reference path.
            Assembly assembly = GetAssembly(args.Name, false);

            if (assembly == null)
            {
                // Fallback matches on the simple name only, ignoring version, culture and key; for
                // example a request for version 2.0 can be answered by a cached 1.0 of the same
                // name.
                AssemblyName assemblyName = new AssemblyName(args.Name);

                lock (LoadedAssemblies)
                {
                    // If several cached assemblies share the simple name, the dictionary's
                    // enumeration order decides which one is returned.
                    assembly = LoadedAssemblies.Values.FirstOrDefault(a => a.GetName().Name == assemblyName.Name);
                }
            }

            return assembly;
        }

        private static readonly Dictionary<String, Assembly> LoadedAssemblies = new Dictionary<string, Assembly>();

        private static readonly Dictionary<String, AssemblyReferenceInfo> AssemblyReferences =
            new Dictionary<string, AssemblyReferenceInfo>();
    }
}
