using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;

namespace Tekla.Technology.Scripting
{
  /// <summary>
  /// Provides functionality to resolve assembly names/filenames with
  /// and without paths to file locations.
  /// </summary>
  internal sealed class AssemblyResolver
  {
    private static readonly Regex AssemblyNameRegex = new Regex(@"^\S+?(?:,\s*\S+\s*=\s*\S+)*$", RegexOptions.Compiled);
    private static readonly Regex FileNameRegex = new Regex(@"^.*\.(?:dll|exe)$", RegexOptions.Compiled | RegexOptions.IgnoreCase);

    private string _appBasePath;
    private string _appRelativeSearchPath;

    #region Constructors

    public AssemblyResolver(string appBasePath, string appRelativeSearchPath)
    {
      _appBasePath = (appBasePath ?? AppDomain.CurrentDomain.BaseDirectory);
      _appRelativeSearchPath = (appRelativeSearchPath ?? AppDomain.CurrentDomain.RelativeSearchPath);
    }

    #endregion

    #region Properties

    /// <summary>
    /// Gets or sets the base path.
    /// </summary>
    public string BasePath
    {
      get { return _appBasePath; }
      set { _appBasePath = value; }
    }

    /// <summary>
    /// Gets or sets the relative search path.
    /// </summary>
    public string RelativeSearchPath
    {
      get { return _appRelativeSearchPath; }
      set { _appRelativeSearchPath = value; }
    }

    #endregion

    /// <summary>
    /// Resolves the assembly or filename to a file location.
    /// </summary>
    /// <param name="fileOrAssemblyName">
    /// A string that represents either an assembly name or a filename.
    /// </param>
    /// <returns>A string location that represents the absolute path of the assembly.</returns>
    public string ResolveLocation(string fileOrAssemblyName)
    {
      string location = null;

      // The file-name test runs first, so "Foo.dll" is treated as a file even though it would also
      // match the assembly-name pattern.
      if (FileNameRegex.IsMatch(fileOrAssemblyName))
      {
        location = ResolveFileNameLocation(fileOrAssemblyName);
      }
      else if (AssemblyNameRegex.IsMatch(fileOrAssemblyName))
      {
        location = ResolveAssemblyNameLocation(fileOrAssemblyName);
      }
      else
      {
        // Only strings matching neither pattern land here, for example an empty string or one with
        // a comma but no "key=value" pair.
        throw new ArgumentException("Parameter is neither filename nor assembly name.", "fileOrAssemblyName");
      }

      // ResolveAssemblyNameLocation can return null, and this turns that into an ArgumentException
      // so callers always get a path or an exception.
      if (location == null)
      {
        throw new ArgumentException("Cannot resolve assembly location.", "fileOrAssemblyName");
      }

      return location;
    }

    /// <summary>
    /// Resolves the filename to a file location.
    /// </summary>
    /// <param name="fileName">A filename.</param>
    /// <returns>A string location that represents the absolute path of the assembly.</returns>
    public string ResolveFileNameLocation(string fileName)
    {
      AssemblyCache.AssemblyInfo assemblyInfo = null;

      // Environment variables are expanded before GetFullPath, so "%WINDIR%\x.dll" and the same
      // expanded path share one cache key.
      fileName = Environment.ExpandEnvironmentVariables(fileName);
      string key = Path.GetFullPath(fileName);

      if (!AssemblyCache.TryGetAssemblyLoadFromInfo(key, out assemblyInfo))
      {
        // The assembly is loaded in a separate domain, so probing does not leave it loaded in the
        // caller's domain; the using block unloads that domain afterwards.
        using (Invoker invoker = Invoker.CreateInvoker(InvokerType.AppDomain, null, _appBasePath, new string[] { _appRelativeSearchPath }))
        {
          string resolverAssemblyLocation = invoker.LoadFrom(typeof(AssemblyResolveHelper).Assembly.Location);
          string resolverHelperTypeName = typeof(AssemblyResolveHelper).FullName;

          object[] arguments = new object[] { key };

          try
          {
            // The helper returns a serializable AssemblyInfo, so only the data crosses back, not
            // an Assembly object.
            assemblyInfo = invoker.Invoke(resolverAssemblyLocation, resolverHelperTypeName, AssemblyResolveHelper.ResolveFileNameLocationMethod, arguments) as AssemblyCache.AssemblyInfo;
          }
          catch (Exception e)
          {
            try
            {
              // The fallback takes the unexpanded name, because it only applies when that name has
              // no directory part.
              assemblyInfo = ResolveFileNameLocationKludge(fileName);
            }
            catch
            {
              // catch everything
              // exception is unimportant
            }

            if (assemblyInfo == null)
            {
              // The fallback's own failure is ignored; if it found nothing, the inner exception
              // from the remote call is rethrown, or the wrapper itself when there is none.
              throw e.InnerException ?? e; // throw actual exception, but leave original
            }
          }
        }

        // Only successful lookups are cached, so a failed name is probed again on every call.
        if (assemblyInfo != null)
        {
          AssemblyCache.AddAssemblyInfo(assemblyInfo);
        }
      }

      // A cache hit never produces null here, so this only triggers when the remote call returned
      // null without throwing.
      if (assemblyInfo == null)
      {
        throw new FileNotFoundException("Cannot resolve file location.", fileName);
      }

      return assemblyInfo.Location;
    }

    /// <summary>
    /// Resolves the assembly name to a file location.
    /// </summary>
    /// <param name="assemblyName">An assembly name.</param>
    /// <returns>A string location that represents the absolute path of the assembly.</returns>
    public string ResolveAssemblyNameLocation(string assemblyName)
    {
      AssemblyCache.AssemblyInfo assemblyInfo = null;

      if (!AssemblyCache.TryGetAssemblyLoadInfo(assemblyName, _appBasePath, _appRelativeSearchPath, out assemblyInfo))
      {
        using (Invoker invoker = Invoker.CreateInvoker(InvokerType.AppDomain, null, _appBasePath, new string[] { _appRelativeSearchPath }))
        {
          string resolverAssemblyLocation = invoker.LoadFrom(typeof(AssemblyResolveHelper).Assembly.Location);
          string resolverHelperTypeName = typeof(AssemblyResolveHelper).FullName;

          object[] arguments = new object[] { assemblyName };

          try
          {
            assemblyInfo = invoker.Invoke(resolverAssemblyLocation, resolverHelperTypeName, AssemblyResolveHelper.ResolveAssemblyNameLocationMethod, arguments) as AssemblyCache.AssemblyInfo;
          }
          catch (Exception e)
          {
            throw e.InnerException ?? e; // throw actual exception, but leave original
          }
        }

        if (assemblyInfo != null)
        {
          AssemblyCache.AddAssemblyInfo(assemblyInfo);
        }
      }

      // Unlike the file-name path, a null result is returned rather than thrown, and
      // ResolveLocation converts it.
      return (assemblyInfo != null) ? assemblyInfo.Location : null;
    }

    #region Non-public methods

    /// <summary>
    /// Workaround for the issue in Windows 7 "Configure Programs" - AppLocker In KB2535482 
    /// (http://support.microsoft.com/kb/2535482).
    /// 
    /// In Windows 7 the MsPdb80.dll path returned to UpdateResource is invalid if 
    /// Configure Programs/AppLocker is on. Because of this compilation fails on 2.2 code 
    /// because the PE stuff doesn't work. And auto use of system-wide *.dll (we changed that) 
    /// doesn't work either because of the AppLocker.
    /// </summary>
    private AssemblyCache.AssemblyInfo ResolveFileNameLocationKludge(string fileName)
    {
      AssemblyCache.AssemblyInfo assemblyInfo = null;

      // Only bare names such as "System.Xml.dll" qualify; a name with any directory part gets no
      // fallback.
      if (string.IsNullOrEmpty(Path.GetDirectoryName(fileName)))
      {
        string baseName = Path.GetFileNameWithoutExtension(fileName);

        AssemblyCache.AssemblyInfo target = null;
        if (!AssemblyCache.TryGetGacAssemblyInfo(baseName, out target))
        {
          target = AssemblyCache.Find(delegate(AssemblyCache.AssemblyInfo info)
                                      {
                                        return (info.GlobalAssemblyCache && (baseName.Equals(info.SimpleName, StringComparison.OrdinalIgnoreCase)));
                                      });
        }

        // A cache match is accepted only if it is a GAC assembly whose file name matches the
        // requested one, ignoring case, so a different file with the same simple name is not
        // substituted.
        if ((target != null) && target.GlobalAssemblyCache)
        {
          if (string.Equals(Path.GetFileName(fileName), Path.GetFileName(target.Location), StringComparison.OrdinalIgnoreCase))
          {
            Trace.TraceWarning("{0}: Resolving assembly reference \"{1}\" to \"{2}\" because LoadFrom resolve failed.", typeof(AssemblyResolver).FullName, fileName, target.Location);
            assemblyInfo = target;
          }
        }
      }

      return assemblyInfo;
    }

    #endregion

    /// <summary>
    /// This class will be instantiated in the appdomain loading an assembly, and contains static 
    /// methods for loading an assembly into the current appdomain and returning the assembly  
    /// information to the calling appdomain.
    /// </summary>
    private sealed class AssemblyResolveHelper
    {
      internal const string ResolveFileNameLocationMethod   = "ResolveFileNameLocation";
      internal const string ResolveAssemblyNameLocationMethod = "ResolveAssemblyNameLocation";

      /// <summary>
      /// Runs inside the isolated domain; the method name is passed to Invoke as a string, so
      /// renaming it means changing the matching constant.
      /// </summary>
      public static AssemblyCache.AssemblyInfo ResolveFileNameLocation(string fileName)
      {
        AssemblyCache.AssemblyInfo assemblyInfo = null;

        try
        {
          Assembly assembly = Assembly.LoadFrom(fileName);
          if (assembly != null)
          {
            // The file name passed in is recorded alongside the loaded location, so a redirected
            // load still caches under its own entry.
            assemblyInfo = new AssemblyCache.AssemblyLoadFromInfo(assembly, fileName);
          }
        }
        catch
        {
          throw; // the caller of Invoke
        }

        return assemblyInfo;
      }

      public static AssemblyCache.AssemblyInfo ResolveAssemblyNameLocation(string assemblyName)
      {
        AssemblyCache.AssemblyInfo assemblyInfo = null;

        try
        {
          Assembly assembly = Assembly.Load(assemblyName);
          if (assembly != null)
          {
            AppDomain appDomain = AppDomain.CurrentDomain;
            // The probing domain's base and search paths are stored, so the entry matches the
            // paths the caller used to create that domain.
            assemblyInfo = new AssemblyCache.AssemblyLoadInfo(assembly, appDomain.BaseDirectory, appDomain.RelativeSearchPath);
          }
        }
        catch
        {
          throw; // the caller of Invoke
        }

        return assemblyInfo;
      }
    }
  }
}
