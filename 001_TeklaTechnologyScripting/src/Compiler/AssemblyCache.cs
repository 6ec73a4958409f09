/*
 * Keeps a process-wide cache that maps several kinds of lookup key to records describing
 * assemblies already loaded, so a later request by full name, simple name, settings or file path
 * can reuse what was seen before. AddAssemblyInfo registers a record under every key that its kind
 * and GAC flag allow, and the first record stored under a key stays there. The TryGet methods
 * build the matching key from a name or path and probe the same dictionary. All access is
 * serialized by locking that dictionary. Key equality requires the same concrete key class, so a
 * simple-name key never matches a full-name key even when the text is equal.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Security;

namespace Tekla.Technology.Scripting.Compiler
{
    // valid cache keys:
    //
    // I.   Directly from the GAC.
    //
    //   AssemblyInfo.GlobalAssemblyCache = true
    //   
    //     - GacKey[AssemblyLoadInfo or AssemblyLoadFromInfo or existing AssemblyInfo with GlobalAssemblyCache = true]
    //     - SimpleGacKey[AssemblyLoadInfo or AssemblyLoadFromInfo or existing AssemblyInfo with GlobalAssemblyCache = true]
    //      
    // II.  Assembly located in real (not virtual) app. dir. or relative/absolute directory.
    //
    //   AssemblyLoadInfo.AppDomainSettings != null
    //   AssemblyInfo.GlobalAssemblyCache = false
    //
    //     - LoadContextKey[AssemblyLoadInfo]
    //     - SimpleLoadContextKey[AssemblyLoadInfo]
    //          
    // III. Static or single file location
    //
    //   AssemblyLoadFromInfo != null
    //   AssemblyInfo.GlobalAssemblyCache = false
    //
    //     - LoadFromContextKey[AssemblyLoadFromInfo]
    //
    internal static class AssemblyCache
    {
        /// <summary>
        /// Shared by every method here and only touched while locked on itself. One record can sit
        /// under up to two keys, for example a GAC assembly under both its GacKey and its
        /// SimpleGacKey.
        /// </summary>
        private static readonly Dictionary<ICacheKey, AssemblyCache.AssemblyInfo> Locations;

        [SecurityCritical]
        static AssemblyCache()
        {
            Locations = new Dictionary<ICacheKey, AssemblyInfo>();
        }

        [Obsolete]
        public static string[] Dump()
        {
            lock (Locations)
            {
                // Each entry is formatted as "simple name [key class]: key name" and the lines are
                // sorted as strings. A GAC entry for "System" stored under its simple key reads
                // "System [SimpleGacKey]: System".
                return Locations.Select(pair =>
                                        string.Format("{0} [{1}]: {2}", pair.Value.SimpleName,
                                                      pair.Key.GetType().Name,
                                                      pair.Key.Name)).OrderBy(item => item).ToArray();
            }
        }

        #region Public interface

        public static bool TryGetGacAssemblyInfo(string assemblyName, out AssemblyInfo value)
        {
            bool result;

            // A comma marks a full display name such as "System.Xml, Version=..., Culture=neutral,
            // PublicKeyToken=...", which gives a GacKey. A bare "System.Xml" gives a SimpleGacKey,
            // so a simple-name request matches whichever GAC version was registered first under
            // that name.
            ICacheKey key = (assemblyName.Contains(",") ? (ICacheKey)new GacKey(assemblyName) : new SimpleGacKey(assemblyName));

            lock (Locations)
            {
                result = Locations.TryGetValue(key, out value);
            }

            return result;
        }

        public static bool TryGetAssemblyLoadInfo(string assemblyName, AppDomainSettings settings, out AssemblyInfo value)
        {
            bool result;

            lock (Locations)
            {
                // GAC entries are checked first, so a GAC record wins over a load-context record
                // with the same name. The nested lock taken inside TryGetGacAssemblyInfo is
                // re-entered by the same thread, and holding the outer lock keeps both probes
                // consistent with each other.
                result = TryGetGacAssemblyInfo(assemblyName, out value);

                if (!result)
                {
                    // The same comma rule picks full-name or simple-name keys. The settings are
                    // part of the key, so one name loaded under two different settings gives two
                    // separate entries.
                    ICacheKey key = (assemblyName.Contains(",")
                                         ? (ICacheKey) new LoadContextKey(assemblyName, settings)
                                         : new SimpleLoadContextKey(assemblyName, settings));

                    result = Locations.TryGetValue(key, out value);
                }
            }

            return result;
        }

        public static bool TryGetAssemblyLoadFromInfo(string fileName, out AssemblyInfo value)
        {
            // The key constructor passes the name through Path.GetFullPath, so relative and
            // absolute spellings of one file resolve to the same key. An invalid or null path
            // throws out of this method, because nothing here catches it.
            ICacheKey key = new LoadFromContextKey(fileName);

            lock (Locations)
            {
                return Locations.TryGetValue(key, out value);
            }
        }

        public static AssemblyInfo Find(Predicate<AssemblyInfo> match)
        {
            AssemblyInfo result;

            lock (Locations)
            {
                // Returns the first record the predicate accepts, in the dictionary's enumeration
                // order, or null if none matches. The predicate runs inside the lock and can be
                // called more than once for a record stored under several keys.
                result = Locations.Values.FirstOrDefault(info => match(info));
            }

            return result;
        }

        public static void AddAssemblyInfo(AssemblyInfo info)
        {
            // A null record is silently ignored. This lets the result of AssemblyInfo.Create,
            // which is null for dynamic assemblies, be passed straight in.
            if (info == null)
            {
                return;
            }

            lock (Locations)
            {
                AddAssemblyInfoThreadUnsafe(info);
            }
        }

        #endregion

        /// <summary>
        /// The caller must already hold the lock on Locations.
        /// </summary>
        private static void AddAssemblyInfoThreadUnsafe(AssemblyInfo info)
        {
            if (info == null)
            {
                return;
            }

            try
            {
                // Any record kind flagged as GAC gets both GAC keys. A plain AssemblyInfo from
                // Create that is not in the GAC matches neither branch below, so it is stored
                // under no key at all.
                if (info.GlobalAssemblyCache)
                {
                    // I

                    TryAddThreadUnsafe(new GacKey(info), info);
                    TryAddThreadUnsafe(new SimpleGacKey(info), info);
                }

                if (info is AssemblyLoadInfo)
                {
                    AssemblyLoadInfo loadInfo = (AssemblyLoadInfo)info;

                    // A GAC AssemblyLoadInfo was already stored under the GAC keys above, and its
                    // settings were never kept, so it gets no load-context keys.
                    if (!(info.GlobalAssemblyCache))
                    {
                        // II
                        TryAddThreadUnsafe(new LoadContextKey(loadInfo), info);
                        TryAddThreadUnsafe(new SimpleLoadContextKey(loadInfo), info);
                    }
                }
                else if (info is AssemblyLoadFromInfo)
                {
                    // III
                    TryAddThreadUnsafe(new LoadFromContextKey((AssemblyLoadFromInfo)info), info);
                }
            }
            catch (Exception exception)
            {
                // Any exception thrown while building a key is traced and swallowed. Keys added
                // before the failure remain in the cache.
                Trace.TraceError("{0}: {1}", typeof(AssemblyCache).FullName, exception.ToString());
            }
        }

        private static void TryAddThreadUnsafe(ICacheKey key, AssemblyInfo info)
        {
            // The first registration for a key wins. A later record with an equal key is dropped
            // rather than replacing the existing one.
            if (Locations.ContainsKey(key) == false)
            {
                Locations.Add(key, info);
            }
        }

        #region Private cache key and value types

        private interface ICacheKey : IEquatable<ICacheKey>
        {
            /// <summary>
            /// Only used for display, in Dump and in the keys' ToString.
            /// </summary>
            string Name { get; }
        }

        /// <summary>
        /// An immutable snapshot of an assembly's identity, taken once at construction. Two records
        /// are equal when their hash, GAC flag, full name and location all match.
        /// </summary>
        [Serializable]
        internal class AssemblyInfo : IEquatable<AssemblyInfo>
        {
            private readonly string _simpleName;
            private readonly string _fullName;
            private readonly string _location;
            private readonly bool _globalAssemblyCache;
            private readonly int _hashCode;

            protected AssemblyInfo(Assembly assembly)
            {
                AssemblyName assemblyName = assembly.GetName();

                _simpleName = assemblyName.Name;
                _fullName = assemblyName.FullName;
                _location = assembly.Location;
                _globalAssemblyCache = assembly.GlobalAssemblyCache;

                // Computed once from the full name and the location. An assembly loaded from
                // memory reports an empty Location, so such records differ only by full name.
                _hashCode = _fullName.GetHashCode() ^ _location.GetHashCode();
            }

            private AssemblyInfo()
            {
            }

            public string SimpleName
            {
                get { return _simpleName; }
            }

            public string FullName
            {
                get { return _fullName; }
            }

            public string Location
            {
                get { return _location; }
            }

            public bool GlobalAssemblyCache
            {
                get { return _globalAssemblyCache; }
            }

            public static AssemblyInfo Create(Assembly assembly)
            {
                // AssemblyBuilder marks a dynamic assembly, which yields null and so never reaches
                // the cache through AddAssemblyInfo.
                return (assembly is AssemblyBuilder ? null : new AssemblyInfo(assembly));
            }

            public bool Equals(AssemblyInfo other)
            {
                // The cached hash is compared first, so most unequal records are rejected without
                // any string comparison.
                return other != null
                       && _hashCode == other._hashCode
                       && _globalAssemblyCache == other._globalAssemblyCache
                       && _fullName == other._fullName
                       && _location == other._location;
            }

            public override bool Equals(object obj)
            {
                return Equals(obj as AssemblyInfo);
            }

            public override int GetHashCode()
            {
                return _hashCode;
            }
        }

        /// <summary>
        /// A record for an assembly loaded under a given AppDomainSettings. The settings are kept
        /// only when the assembly is not from the GAC, so GAC records have null settings.
        /// </summary>
        [Serializable]
        internal sealed class AssemblyLoadInfo : AssemblyInfo, IEquatable<AssemblyLoadInfo>
        {
            private readonly AppDomainSettings _settings;

            private AssemblyLoadInfo(Assembly assembly, AppDomainSettings settings)
                : base(assembly)
            {
                if (GlobalAssemblyCache == false)
                {
                    _settings = settings;
                }
            }

            public AppDomainSettings AppDomainSettings
            {
                get { return _settings; }
            }

            public static AssemblyLoadInfo Create(Assembly assembly, AppDomainSettings settings)
            {
                return new AssemblyLoadInfo(assembly, settings);
            }

            public bool Equals(AssemblyLoadInfo other)
            {
                // Settings are compared through their own Equals before the base identity fields.
                return other != null
                       && _settings.Equals(other._settings)
                       && base.Equals(other);
            }

            public override bool Equals(object obj)
            {
                return Equals(obj as AssemblyLoadInfo);
            }

            public override int GetHashCode()
            {
                // Mixes the settings hash into the base hash, so the same assembly under different
                // settings usually hashes differently.
                return (base.GetHashCode() ^ _settings.GetHashCode());
            }
        }

        /// <summary>
        /// A record for an assembly loaded from an explicit file path. The constructor rejects a
        /// null path.
        /// </summary>
        [Serializable]
        internal sealed class AssemblyLoadFromInfo : AssemblyInfo, IEquatable<AssemblyLoadFromInfo>
        {
            private readonly string _loadFromLocation;

            private AssemblyLoadFromInfo(Assembly assembly, string loadFromLocation)
                : base(assembly)
            {
                if (loadFromLocation == null)
                {
                    throw new ArgumentNullException("loadFromLocation");
                }

                // This path takes part in equality and hashing only. The LoadFromContextKey for
                // this record is built from the base Location instead.
                _loadFromLocation = loadFromLocation;
            }

            public static AssemblyLoadFromInfo Create(Assembly assembly, string loadFromLocation)
            {
                return new AssemblyLoadFromInfo(assembly, loadFromLocation);
            }

            public bool Equals(AssemblyLoadFromInfo other)
            {
                return other != null
                       && _loadFromLocation == other._loadFromLocation
                       && base.Equals(other);
            }

            public override bool Equals(object obj)
            {
                return Equals(obj as AssemblyLoadFromInfo);
            }

            public override int GetHashCode()
            {
                return (base.GetHashCode() ^ _loadFromLocation.GetHashCode());
            }
        }

        //
        // Directly from the GAC.
        //
        // AssemblyInfo.GlobalAssemblyCache = true
        //
        // GacKey[AssemblyLoadInfo or AssemblyLoadFromInfo or existing AssemblyInfo with GlobalAssemblyCache = true]
        // SimpleGacKey[AssemblyLoadInfo or AssemblyLoadFromInfo or existing AssemblyInfo with GlobalAssemblyCache = true]
        //
        private sealed class GacKey : ICacheKey, IEquatable<ICacheKey>
        {
            /// <summary>
            /// Holds the full display name, compared ordinally and case-sensitively. Two spellings
            /// of one identity that differ only in spacing or case are separate keys.
            /// </summary>
            private readonly string _name;

            public GacKey(AssemblyInfo info)
                : this(info.FullName)
            {
            }

            public GacKey(string fullName)
            {
                _name = fullName;
            }

            public string Name
            {
                get { return _name; }
            }

            #region Logical equality

            /// <summary>
            /// Both operators delegate to the private static Equals, which handles null operands on
            /// either side.
            /// </summary>
            public static bool operator ==(GacKey a, GacKey b)
            {
                return Equals(a, b);
            }

            public static bool operator !=(GacKey a, GacKey b)
            {
                return (Equals(a, b) == false);
            }

            public bool Equals(ICacheKey other)
            {
                // The as-cast makes any other key class, including SimpleGacKey with the same
                // text, compare unequal.
                GacKey key = (other as GacKey);
                return (key != null && _name == key._name);
            }

            public override bool Equals(object obj)
            {
                return (obj is ICacheKey && Equals((ICacheKey)obj));
            }

            public override int GetHashCode()
            {
                return _name.GetHashCode();
            }

            #endregion

            public override string ToString()
            {
                return string.Format("[{0}]: {1}", GetType().Name, Name);
            }

            private static bool Equals(GacKey a, GacKey b)
            {
                // Casting to object avoids calling this class's own == operator and recursing.
                // ReferenceEquals covers the case where both sides are null.
                return ReferenceEquals(a, b) || ((object)a != null && a.Equals(b));
            }
        }

        //
        // Directly from the GAC.
        //
        // AssemblyInfo.GlobalAssemblyCache = true
        //
        // GacKey[AssemblyLoadInfo or AssemblyLoadFromInfo or existing AssemblyInfo with GlobalAssemblyCache = true]
        // SimpleGacKey[AssemblyLoadInfo or AssemblyLoadFromInfo or existing AssemblyInfo with GlobalAssemblyCache = true]
        //
        private sealed class SimpleGacKey : ICacheKey, IEquatable<ICacheKey>
        {
            /// <summary>
            /// Holds only the simple name, so this key matches regardless of version, culture or
            /// public key token.
            /// </summary>
            private readonly string _name;

            public SimpleGacKey(AssemblyInfo info)
                : this(info.SimpleName)
            {
            }

            public SimpleGacKey(string simpleName)
            {
                _name = simpleName;
            }

            public string Name
            {
                get { return _name; }
            }

            #region Logical equality

            public static bool operator ==(SimpleGacKey a, SimpleGacKey b)
            {
                return Equals(a, b);
            }

            public static bool operator !=(SimpleGacKey a, SimpleGacKey b)
            {
                return (Equals(a, b) == false);
            }

            public bool Equals(ICacheKey other)
            {
                SimpleGacKey key = (other as SimpleGacKey);
                // Only another SimpleGacKey can be equal, which keeps simple-name and full-name
                // entries apart in the same dictionary.
                return (key != null && _name == key._name);
            }

            public override bool Equals(object obj)
            {
                return (obj is ICacheKey && Equals((ICacheKey)obj));
            }

            public override int GetHashCode()
            {
                return _name.GetHashCode();
            }

            #endregion

            public override string ToString()
            {
                return string.Format("[{0}]: {1}", GetType().Name, Name);
            }

            private static bool Equals(SimpleGacKey a, SimpleGacKey b)
            {
                return ReferenceEquals(a, b) || ((object)a != null && a.Equals(b));
            }
        }

        //
        // Assembly located in real (not virtual) app. dir. or relative/absolute directory.
        //
        // AssemblyLoadInfo.AppDomainSettings != null
        // AssemblyInfo.GlobalAssemblyCache = false
        //
        // LoadContextKey[AssemblyLoadInfo]
        // SimpleLoadContextKey[AssemblyLoadInfo]
        //
        private sealed class LoadContextKey : ICacheKey, IEquatable<ICacheKey>
        {
            private readonly string _name;
            /// <summary>
            /// Together with the full name, this identifies one assembly identity within one load
            /// configuration.
            /// </summary>
            private readonly AppDomainSettings _settings;
            private readonly int _hashCode;

            public LoadContextKey(AssemblyLoadInfo info)
                : this(info.FullName, info.AppDomainSettings)
            {
            }

            public LoadContextKey(string fullName, AppDomainSettings settings)
            {
                _name = fullName;
                _settings = settings;
                // Name and settings are readonly, so the combined hash is computed once here and
                // returned by GetHashCode without recomputing.
                _hashCode = HashHelper.GetHashCode(new[]
                    {
                        _name.GetHashCode(),
                        _settings.GetHashCode()
                    });
            }

            public string Name
            {
                get { return _name; }
            }

            #region Logical equality

            public static bool operator ==(LoadContextKey a, LoadContextKey b)
            {
                return Equals(a, b);
            }

            public static bool operator !=(LoadContextKey a, LoadContextKey b)
            {
                return (Equals(a, b) == false);
            }

            public bool Equals(ICacheKey other)
            {
                LoadContextKey key = (other as LoadContextKey);
                // A match needs the same key class, the same full name and settings that are equal
                // under the == operator of AppDomainSettings.
                return (key != null && _name == key._name && _settings == key._settings);
            }

            public override bool Equals(object obj)
            {
                return (obj is ICacheKey && Equals((ICacheKey)obj));
            }

            public override int GetHashCode()
            {
                return _hashCode;
            }

            #endregion

            public override string ToString()
            {
                return string.Format("[{0}]: {1}", GetType().Name, Name);
            }

            private static bool Equals(LoadContextKey a, LoadContextKey b)
            {
                return ReferenceEquals(a, b) || ((object)a != null && a.Equals(b));
            }
        }

        private sealed class SimpleLoadContextKey : ICacheKey, IEquatable<ICacheKey>
        {
            /// <summary>
            /// Like LoadContextKey but holds the simple name, so a bare-name request under the same
            /// settings finds the assembly whatever its version.
            /// </summary>
            private readonly string _name;
            private readonly AppDomainSettings _settings;
            private readonly int _hashCode;

            public SimpleLoadContextKey(AssemblyLoadInfo info)
                : this(info.SimpleName, info.AppDomainSettings)
            {
            }

            public SimpleLoadContextKey(string simpleName, AppDomainSettings settings)
            {
                _name = simpleName;
                _settings = settings;
                // Built the same way as in LoadContextKey, but from the simple name. The two key
                // kinds still never collide, because Equals checks the class.
                _hashCode = HashHelper.GetHashCode(new[]
                    {
                        _name.GetHashCode(),
                        _settings.GetHashCode()
                    });
            }

            public string Name
            {
                get { return _name; }
            }

            #region Logical equality

            public static bool operator ==(SimpleLoadContextKey a, SimpleLoadContextKey b)
            {
                return Equals(a, b);
            }

            public static bool operator !=(SimpleLoadContextKey a, SimpleLoadContextKey b)
            {
                return (Equals(a, b) == false);
            }

            public bool Equals(ICacheKey other)
            {
                SimpleLoadContextKey key = (other as SimpleLoadContextKey);
                // Equality follows the same rule as LoadContextKey, applied to the simple name.
                return (key != null && _name == key._name && _settings == key._settings);
            }

            public override bool Equals(object obj)
            {
                return (obj is ICacheKey && Equals((ICacheKey)obj));
            }

            public override int GetHashCode()
            {
                return _hashCode;
            }

            #endregion

            public override string ToString()
            {
                return string.Format("[{0}]: {1}", GetType().Name, Name);
            }

            private static bool Equals(SimpleLoadContextKey a, SimpleLoadContextKey b)
            {
                return ReferenceEquals(a, b) || ((object)a != null && a.Equals(b));
            }
        }

        //
        // Static or single file location
        //
        // AssemblyLoadFromInfo != null
        // AssemblyInfo.GlobalAssemblyCache = false
        //
        // LoadFromContextKey[AssemblyLoadFromInfo]
        //
        private sealed class LoadFromContextKey : ICacheKey, IEquatable<ICacheKey>
        {
            /// <summary>
            /// An absolute path produced by Path.GetFullPath and compared ordinally. On a
            /// case-insensitive file system, "C:\A.dll" and "c:\a.dll" still give two different
            /// keys.
            /// </summary>
            private readonly string _location;

            public LoadFromContextKey(AssemblyLoadFromInfo info)
                : this(info.Location)
            {
            }

            public LoadFromContextKey(string location)
            {
                // Resolves relative paths against the current directory at the moment the key is
                // built. The same relative string can therefore give different keys if the current
                // directory changes.
                _location = Path.GetFullPath(location);
            }

            public string Name
            {
                get { return _location; }
            }

            #region Logical equality

            public static bool operator ==(LoadFromContextKey a, LoadFromContextKey b)
            {
                return Equals(a, b);
            }

            public static bool operator !=(LoadFromContextKey a, LoadFromContextKey b)
            {
                return (Equals(a, b) == false);
            }

            public bool Equals(ICacheKey other)
            {
                LoadFromContextKey key = (other as LoadFromContextKey);
                // Only another LoadFromContextKey with the identical normalized path is equal.
                return (key != null && _location == key._location);
            }

            public override bool Equals(object obj)
            {
                return (obj is ICacheKey && Equals((ICacheKey)obj));
            }

            public override int GetHashCode()
            {
                return _location.GetHashCode();
            }

            #endregion

            public override string ToString()
            {
                return string.Format("[{0}]: {1}", GetType().Name, Name);
            }

            private static bool Equals(LoadFromContextKey a, LoadFromContextKey b)
            {
                // Same null-tolerant pattern as in the other key classes. The object cast keeps
                // the overloaded == operator out of the check.
                return ReferenceEquals(a, b) || ((object)a != null && a.Equals(b));
            }
        }

        #endregion
    }
}
