/*
 * Keeps a process-wide map from lookup keys to descriptions of loaded assemblies, guarded by a
 * lock, so names and file paths can be turned into locations without loading them again. The
 * static constructor seeds it from the current domain's assemblies and subscribes to AssemblyLoad,
 * which adds later GAC loads; resolvers add their results through AddAssemblyInfo. One
 * AssemblyInfo is stored under several keys at once: GAC assemblies by full and simple name,
 * Load-context results by name plus base and relative search paths, and LoadFrom results by full
 * file path. The first entry for a key wins, and entries are never removed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using System.Threading;

namespace Tekla.Technology.Scripting
{
  internal static class AssemblyCache
  {
    #region Static constructors

    /// <summary>
    /// Every read and write takes Monitor on this dictionary. Static field initializers run before
    /// the static constructor body, so the map exists when the seeding loop adds to it.
    /// </summary>
    private static readonly Dictionary<ICacheKey, AssemblyInfo> Locations = new Dictionary<ICacheKey, AssemblyInfo>();

    static AssemblyCache()
    {
      // An assembly loaded after the GetAssemblies snapshot below is still caught by this handler.
      AppDomain.CurrentDomain.AssemblyLoad += CurrentDomain_AssemblyLoad;

      foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
      {
        // Assemblies built at run time are skipped; AddAssemblyInfoThreadUnsafe would ignore them
        // anyway as dynamically generated.
        if (assembly is AssemblyBuilder) continue;
        // No lock is taken because the runtime runs this constructor once, before other members of
        // the class are used. Infos built here are plain AssemblyInfo, so only GAC assemblies get
        // keys; the others add nothing, and any assembly whose info cannot be built is skipped.
        try
        {
          AssemblyInfo info = new AssemblyInfo(assembly);
          AddAssemblyInfoThreadUnsafe(info);
        }
        catch
        {
        }
      }
    }

    #endregion

    /// <summary>
    /// Displays all assemblies in the cache.
    /// </summary>
    /// <returns>A string array containing all assembly locations that currently exist in the cache.</returns>
    [Obsolete]
    public static string[] Dump()
    {
      string[] array = null;

      bool lockTaken = false;
      try
      {
        Monitor.Enter(Locations, ref lockTaken);

        array = new string[Locations.Count];

        Dictionary<ICacheKey, AssemblyInfo>.Enumerator iterator = Locations.GetEnumerator();
        for (int index = 0; iterator.MoveNext(); index++)
        {
          // Each line shows the simple name, the key type and the key's name. A GAC assembly
          // appears twice, once under GacKey with its full name and once under SimpleGacKey with
          // its simple name.
          array[index] = string.Format("{0} [{1}]: {2}", iterator.Current.Value.SimpleName, iterator.Current.Key.GetType().Name, iterator.Current.Key.Name);
        }
      }
      finally
      {
        if (lockTaken) Monitor.Exit(Locations);
      }

      // Sorting runs after the lock is released, because the array is local to this call.
      Array.Sort(array);
      return array;
    }

    public static bool TryGetGacAssemblyInfo(string assemblyName, out AssemblyInfo value)
    {
      bool found = false;

      ICacheKey key;
      if (assemblyName.Contains(","))
      {
        key = new GacKey(assemblyName);
      }
      else
      {
        key = new SimpleGacKey(assemblyName);
      }

      bool lockTaken = false;
      try
      {
        Monitor.Enter(Locations, ref lockTaken);

        found = Locations.TryGetValue(key, out value);
      }
      finally
      {
        if (lockTaken) Monitor.Exit(Locations);
      }

      return found;
    }

    public static bool TryGetAssemblyLoadInfo(string assemblyName, string appBasePath, string appRelativeSearchPath, out AssemblyInfo value)
    {
      bool found = false;
      ICacheKey key;

      bool lockTaken = false;
      try
      {
        Monitor.Enter(Locations, ref lockTaken);

        // Monitor is re-entrant, so this nested call takes the lock again on the same thread
        // instead of blocking. Holding the lock across both lookups keeps them on one state of the
        // map, and GAC entries take precedence.
        found = TryGetGacAssemblyInfo(assemblyName, out value);

        if (!found)
        {
          if (assemblyName.Contains(","))
          {
            // The key constructors turn null paths into the current domain's paths, the same
            // fallback that AssemblyLoadInfo applied when the entry was stored.
            key = new LoadContextKey(assemblyName, appBasePath, appRelativeSearchPath);
          }
          else
          {
            key = new SimpleLoadContextKey(assemblyName, appBasePath, appRelativeSearchPath);
          }

          found = Locations.TryGetValue(key, out value);
        }
      }
      finally
      {
        if (lockTaken) Monitor.Exit(Locations);
      }

      return found;
    }

    public static bool TryGetAssemblyLoadFromInfo(string fileName, out AssemblyInfo value)
    {
      // The key constructor runs Path.GetFullPath, so a relative name resolves against the current
      // directory and can throw before the lock is taken. The lookup only hits an entry whose
      // loaded Location is exactly that full path.
      ICacheKey key = new LoadFromContextKey(fileName);

      bool lockTaken = false;
      try
      {
        Monitor.Enter(Locations, ref lockTaken);

        return Locations.TryGetValue(key, out value);
      }
      finally
      {
        if (lockTaken) Monitor.Exit(Locations);
      }
    }

    public static AssemblyInfo Find(Predicate<AssemblyInfo> match)
    {
      AssemblyInfo assemblyInfo = null;

      bool lockTaken = false;
      try
      {
        Monitor.Enter(Locations, ref lockTaken);

        // Values holds the same AssemblyInfo once per key, so one assembly may be tested several
        // times. The first match in dictionary order is returned, or null if none matches. The
        // predicate runs under the lock.
        foreach(AssemblyInfo info in Locations.Values)
        {
          if (match(info))
          {
            assemblyInfo = info;
            break;
          }
        }
      }
      finally
      {
        if (lockTaken) Monitor.Exit(Locations);
      }

      return assemblyInfo;
    }

    public static void AddAssemblyInfo(AssemblyInfo info)
    {
      // Dynamically generated infos are dropped before locking. The callee checks again because
      // the static constructor calls it directly.
      if (info.DynamicallyGenerated) return;

      bool lockTaken = false;
      try
      {
        Monitor.Enter(Locations, ref lockTaken);

        AddAssemblyInfoThreadUnsafe(info);
      }
      finally
      {
        if (lockTaken) Monitor.Exit(Locations);
      }
    }

    /// <summary>
    /// Callers must hold the lock on Locations or be the static constructor. Failures are traced
    /// rather than thrown, so keys added before a failure stay in the map.
    /// </summary>
    private static void AddAssemblyInfoThreadUnsafe(AssemblyInfo info)
    {
      if (info.DynamicallyGenerated) return;

      try
      {
        ICacheKey key;

        if (info.GlobalAssemblyCache)
        {
          // Cache resolved by full name (name, version, language, pubkey)
          key = new GacKey(info);
          TryAddThreadUnsafe(key, info);

          // Cache resolved by simple name only
          key = new SimpleGacKey(info);
          TryAddThreadUnsafe(key, info);
        }

        // A GAC AssemblyLoadInfo ends up under GacKey, SimpleGacKey and SimpleLoadContextKey, but
        // not LoadContextKey, so a full-name lookup finds it through the GAC branch.
        if (info is AssemblyLoadInfo)
        {
          AssemblyLoadInfo assemblyLoadInfo = (AssemblyLoadInfo)info;

          //
          // Cache resolved by full name (name, version, language, pubkey)
          //
          if (!info.GlobalAssemblyCache)
          {
            key = new LoadContextKey(assemblyLoadInfo);
            TryAddThreadUnsafe(key, info);
          }

          // Cache resolved by simple name only
          key = new SimpleLoadContextKey(assemblyLoadInfo);
          TryAddThreadUnsafe(key, info);
        }
        else if (info is AssemblyLoadFromInfo)
        {
          // Keyed by Location, the path the assembly was actually loaded from, not by the file
          // name the info was built with.
          key = new LoadFromContextKey((AssemblyLoadFromInfo)info);
          TryAddThreadUnsafe(key, info);
        }
      }
      catch (Exception e)
      {
        Trace.TraceError("{0}: {1}", typeof(AssemblyCache).FullName, e.ToString());
      }
    }

    /// <summary>
    /// The first writer wins and a later info with an equal key is ignored. For example, if two GAC
    /// assemblies share a simple name but differ in version, only the one added first answers a
    /// simple-name lookup.
    /// </summary>
    private static void TryAddThreadUnsafe(ICacheKey key, AssemblyInfo info)
    {
      if (!Locations.ContainsKey(key))
      {
        Locations.Add(key, info);
      }
    }

    private static void CurrentDomain_AssemblyLoad(object sender, AssemblyLoadEventArgs args)
    {
      // Only GAC loads are recorded here, since a plain AssemblyInfo gets keys only in the GAC
      // branch; Load and LoadFrom results arrive through AddAssemblyInfo with their path data.
      if (args.LoadedAssembly is AssemblyBuilder) return;
      if (!args.LoadedAssembly.GlobalAssemblyCache) return;
      AddAssemblyInfo(new AssemblyInfo(args.LoadedAssembly));
    }

    /// <summary>
    /// Marked serializable so an instance built in another AppDomain can be passed back to the
    /// caller.
    /// </summary>
    [Serializable]
    internal class AssemblyInfo : IEquatable<AssemblyInfo>
    {
      private readonly string  _simpleName;
      private readonly string  _fullName;
      private readonly string  _location;
      private readonly bool    _dynamicallyGenerated;
      private readonly bool    _globalAssemblyCache;
      private readonly int     _hashCode;

      private AssemblyInfo()
      {
      }

      internal AssemblyInfo(Assembly assembly)
      {
        AssemblyName assemblyName = assembly.GetName();

        _simpleName           = assemblyName.Name;
        _fullName             = assemblyName.FullName;
        _location             = assembly.Location;
        _dynamicallyGenerated = (assembly is AssemblyBuilder);
        _globalAssemblyCache  = assembly.GlobalAssemblyCache;
        _hashCode             = _fullName.GetHashCode() ^ _location.GetHashCode();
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

      public bool DynamicallyGenerated
      {
        get { return _dynamicallyGenerated; }
      }

      public bool GlobalAssemblyCache
      {
        get { return _globalAssemblyCache; }
      }

      public bool Equals(AssemblyInfo other)
      {
        // Null gives false. Two infos are equal only when full name, location and both flags
        // match, and the stored hash is compared first so most unequal pairs fail early.
        return (other == null) ? false : ((_hashCode == other._hashCode) && (_globalAssemblyCache == other._globalAssemblyCache) && 
                (_dynamicallyGenerated == other._dynamicallyGenerated) && (_fullName == other._fullName) && (_location == other._location));
      }

      public override bool Equals(object obj)
      {
        // The as cast makes any object that is not an AssemblyInfo compare unequal instead of
        // throwing.
        return this.Equals(obj as AssemblyInfo);
      }

      public override int GetHashCode()
      {
        return _hashCode;
      }
    }

    [Serializable]
    internal sealed class AssemblyLoadInfo : AssemblyInfo, IEquatable<AssemblyLoadInfo>
    {
      private readonly string _appBasePath;
      private readonly string _appRelativeSearchPath;

      private readonly int _hashCode;

      internal AssemblyLoadInfo(Assembly assembly, string appBasePath, string appRelativeSearchPath)
        : base(assembly)
      {
        // Paths are recorded only for non-GAC assemblies, and null arguments fall back to the
        // current domain's paths. A GAC assembly keeps both paths null, so where it was probed
        // from does not affect its equality.
        if (!this.GlobalAssemblyCache)
        {
          _appBasePath           = (appBasePath ?? AppDomain.CurrentDomain.BaseDirectory);
          _appRelativeSearchPath = (appRelativeSearchPath ?? AppDomain.CurrentDomain.RelativeSearchPath);
        }

        // This _hashCode starts at zero and collects only the path hashes. GetHashCode XORs it
        // with the base hash, so with both paths null the result equals the base hash.
        if (_appBasePath != null)
        {
          _hashCode ^= _appBasePath.GetHashCode();
        }

        if (_appRelativeSearchPath != null)
        {
          _hashCode ^= _appRelativeSearchPath.GetHashCode();
        }
      }

      public string BaseDirectory
      {
        get { return _appBasePath; }
      }

      public string RelativeSearchPath
      {
        get { return _appRelativeSearchPath; }
      }

      public bool Equals(AssemblyLoadInfo other)
      {
        // Only another AssemblyLoadInfo with the same paths and equal base data is equal, so
        // comparing with a plain AssemblyInfo gives false.
        return ((other != null) && (_appBasePath == other._appBasePath) && (_appRelativeSearchPath == other._appRelativeSearchPath)) && base.Equals(other);
      }

      public override bool Equals(object obj)
      {
        return this.Equals(obj as AssemblyLoadInfo);
      }

      public override int GetHashCode()
      {
        return base.GetHashCode() ^ _hashCode;
      }
    }

    [Serializable]
    internal sealed class AssemblyLoadFromInfo : AssemblyInfo, IEquatable<AssemblyLoadFromInfo>
    {
      private readonly string _loadFromLocation;

      internal AssemblyLoadFromInfo(Assembly assembly, string loadFromLocation)
        : base(assembly)
      {
        // A null location is rejected here because GetHashCode hashes it without a null check.
        if (loadFromLocation == null)
        {
          throw new ArgumentNullException("loadFromLocation");
        }
        _loadFromLocation = loadFromLocation;
      }

      public bool Equals(AssemblyLoadFromInfo other)
      {
        return ((other != null) && (_loadFromLocation == other._loadFromLocation) && base.Equals(other));
      }

      public override bool Equals(object obj)
      {
        return this.Equals(obj as AssemblyLoadFromInfo);
      }

      public override int GetHashCode()
      {
        return base.GetHashCode() ^ _loadFromLocation.GetHashCode();
      }
    }

    /// <summary>
    /// Each key type's Equals accepts only its own type, so the same string under GacKey and
    /// SimpleGacKey stays two separate entries in one dictionary.
    /// </summary>
    private interface ICacheKey : IEquatable<ICacheKey>
    {
      string Name
      {
        get;
      }
    }

    private sealed class GacKey : ICacheKey
    {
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

      public bool Equals(ICacheKey other)
      {
        bool result = false;

        if (other is GacKey)
        {
          GacKey key = (GacKey)other;
          // String == is an ordinal, case-sensitive comparison, so the full name must match
          // AssemblyName.FullName exactly, spacing included.
          result = (_name == key._name);
        }

        return result;
      }

      public override bool Equals(object obj)
      {
        return (obj is ICacheKey) ? this.Equals((ICacheKey)obj) : false;
      }

      public override int GetHashCode()
      {
        return _name.GetHashCode();
      }

      public static bool operator ==(GacKey a, GacKey b)
      {
        return a.Equals(b);
      }

      public static bool operator !=(GacKey a, GacKey b)
      {
        return !(a == b);
      }

      public override string ToString()
      {
        return string.Format("[{0}]: {1}", this.GetType().Name, this.Name);
      }
    }

    private sealed class SimpleGacKey : ICacheKey
    {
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

      public bool Equals(ICacheKey other)
      {
        bool result = false;

        if (other is SimpleGacKey)
        {
          SimpleGacKey key = (SimpleGacKey)other;
          // Case-sensitive, so "lib" does not match "Lib".
          result = (_name == key._name);
        }

        return result;
      }

      public override bool Equals(object obj)
      {
        return (obj is ICacheKey) ? this.Equals((ICacheKey)obj) : false;
      }

      public override int GetHashCode()
      {
        return _name.GetHashCode();
      }

      public static bool operator ==(SimpleGacKey a, SimpleGacKey b)
      {
        return a.Equals(b);
      }

      public static bool operator !=(SimpleGacKey a, SimpleGacKey b)
      {
        return !(a == b);
      }

      public override string ToString()
      {
        return string.Format("[{0}]: {1}", this.GetType().Name, this.Name);
      }
    }

    private sealed class LoadContextKey : ICacheKey
    {
      private readonly string _name;

      private readonly string _appBasePath;
      private readonly string _appRelativeSearchPath;

      private readonly int _hashCode;

      public LoadContextKey(AssemblyLoadInfo info)
        : this(info.FullName, info.BaseDirectory, info.RelativeSearchPath)
      {
      }

      public LoadContextKey(string fullName, string appBasePath, string appRelativeSearchPath)
      {
        _name = fullName;

        // Nulls fall back to the domain's paths, as in AssemblyLoadInfo, and then to empty
        // strings; the null checks below are then always true.
        _appBasePath           = (appBasePath ?? AppDomain.CurrentDomain.BaseDirectory ?? string.Empty);
        _appRelativeSearchPath = (appRelativeSearchPath ?? AppDomain.CurrentDomain.RelativeSearchPath ?? string.Empty);

        _hashCode = _name.GetHashCode();

        if (_appBasePath != null)
        {
          _hashCode ^= _appBasePath.GetHashCode();
        }

        if (_appRelativeSearchPath != null)
        {
          _hashCode ^= _appRelativeSearchPath.GetHashCode();
        }
      }

      public string Name
      {
        get { return _name; }
      }

      public string BasePath
      {
        get { return _appBasePath; }
      }

      public string RelativeSearchPath
      {
        get { return _appRelativeSearchPath; }
      }

      public bool Equals(ICacheKey other)
      {
        bool result = false;

        if (other is LoadContextKey)
        {
          LoadContextKey key = (LoadContextKey)other;

          // All three strings must match exactly, so the same directory written with and without a
          // trailing separator gives different keys.
          result = ((_name == key._name) && 
                    (_appBasePath == key._appBasePath) && 
                    (_appRelativeSearchPath == key._appRelativeSearchPath));
        }

        return result;
      }

      public override bool Equals(object obj)
      {
        return (obj is ICacheKey) ? this.Equals((ICacheKey)obj) : false;
      }

      public override int GetHashCode()
      {
        return _hashCode;
      }

      public static bool operator ==(LoadContextKey a, LoadContextKey b)
      {
        return a.Equals(b);
      }

      public static bool operator !=(LoadContextKey a, LoadContextKey b)
      {
        return !(a == b);
      }

      public override string ToString()
      {
        return string.Format("[{0}]: {1}", this.GetType().Name, this.Name);
      }
    }

    private sealed class SimpleLoadContextKey : ICacheKey
    {
      private readonly string _name;

      private readonly string _appBasePath;
      private readonly string _appRelativeSearchPath;

      private readonly int _hashCode;

      public SimpleLoadContextKey(AssemblyLoadInfo info)
        : this(info.SimpleName, info.BaseDirectory, info.RelativeSearchPath)
      {
      }

      public SimpleLoadContextKey(string simpleName, string appBasePath, string appRelativeSearchPath)
      {
        _name = simpleName;

        _appBasePath           = (appBasePath ?? AppDomain.CurrentDomain.BaseDirectory ?? string.Empty);
        _appRelativeSearchPath = (appRelativeSearchPath ?? AppDomain.CurrentDomain.RelativeSearchPath ?? string.Empty);

        _hashCode = _name.GetHashCode();

        if (_appBasePath != null)
        {
          _hashCode ^= _appBasePath.GetHashCode();
        }

        if (_appRelativeSearchPath != null)
        {
          _hashCode ^= _appRelativeSearchPath.GetHashCode();
        }
      }

      public string Name
      {
        get { return _name; }
      }

      public string BasePath
      {
        get { return _appBasePath; }
      }

      public string RelativeSearchPath
      {
        get { return _appRelativeSearchPath; }
      }

      public bool Equals(ICacheKey other)
      {
        bool result = false;

        if (other is SimpleLoadContextKey)
        {
          SimpleLoadContextKey key = (SimpleLoadContextKey)other;

          result = ((_name == key._name) && 
                    (_appBasePath == key._appBasePath) && 
                    (_appRelativeSearchPath == key._appRelativeSearchPath));
        }

        return result;
      }

      public override bool Equals(object obj)
      {
        return (obj is ICacheKey) ? this.Equals((ICacheKey)obj) : false;
      }

      public override int GetHashCode()
      {
        return _hashCode;
      }

      public static bool operator ==(SimpleLoadContextKey a, SimpleLoadContextKey b)
      {
        return a.Equals(b);
      }

      public static bool operator !=(SimpleLoadContextKey a, SimpleLoadContextKey b)
      {
        return !(a == b);
      }

      public override string ToString()
      {
        return string.Format("[{0}]: {1}", this.GetType().Name, this.Name);
      }
    }

    private sealed class LoadFromContextKey : ICacheKey
    {
      private readonly string _location;

      public LoadFromContextKey(AssemblyLoadFromInfo info)
        : this(info.Location)
      {
      }

      public LoadFromContextKey(string location)
      {
        // Normalising to an absolute path makes lib\..\A.dll and A.dll give the same key from the
        // same current directory. The comparison below is still case-sensitive.
        _location = Path.GetFullPath(location);
      }

      public string Name
      {
        get { return _location; }
      }

      public bool Equals(ICacheKey other)
      {
        bool result = false;

        if (other is LoadFromContextKey)
        {
          LoadFromContextKey key = (LoadFromContextKey)other;
          result = (_location == key._location);
        }

        return result;
      }

      public override bool Equals(object obj)
      {
        return (obj is ICacheKey) ? this.Equals((ICacheKey)obj) : false;
      }

      public override int GetHashCode()
      {
        return _location.GetHashCode();
      }

      public static bool operator ==(LoadFromContextKey a, LoadFromContextKey b)
      {
        return a.Equals(b);
      }

      public static bool operator !=(LoadFromContextKey a, LoadFromContextKey b)
      {
        return !(a == b);
      }

      public override string ToString()
      {
        return string.Format("[{0}]: {1}", this.GetType().Name, this.Name);
      }
    }
  }
}
