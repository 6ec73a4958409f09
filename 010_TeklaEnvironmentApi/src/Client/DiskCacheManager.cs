using System.IO;
using NuGet.Versioning;
using Tekla.Environment.Api.ContractTypes;


namespace Tekla.Environment.Api.Client;

public class DiskCacheManager : ICacheManager
{
    /// <summary>
    ///  This class is used to manage the cache folder.
    /// </summary>
    private readonly string cacheFolder;

    /// <summary>
    /// The folder is kept as given; no check is made that it exists.
    /// </summary>
    public DiskCacheManager(string cacheFolder)
    {
        this.cacheFolder = cacheFolder;
    }
    /// <summary>
    /// This method is used to get the cache folder.
    /// </summary>
    public string GetCacheFolder()
    {
        return cacheFolder;
    }
    /// <summary>
    ///  This method is used to get the file from the cache folder based on the version.
    /// </summary>
    public string GetFileFromCache(string envId, string version)
    {
        // Compared as NuGet versions, so "1.0" and "1.0.0" match the same cached file.
        var nugetVersion = new NuGetVersion(version.ToString());
        string[] fileNamesFoundInCache = Directory.GetFiles(cacheFolder, envId + ".*.nupkg");
        string foundExactCacheFile = string.Empty;

        foreach (string? file in fileNamesFoundInCache)
        {
            // Cache files are named "<envId>.<version>.nupkg"; removing the id prefix and the
            // extension leaves the version string.
            string cacheFileName = Path.GetFileNameWithoutExtension(file.Replace(envId + ".", ""));
            NuGetVersion nugetVersionFromFileFound = NuGetVersion.Parse(cacheFileName);

            if (nugetVersionFromFileFound == nugetVersion)
            {
                foundExactCacheFile = file;
            }
        }

        // Empty string means no file with that exact version was found.
        return foundExactCacheFile;


      }
    /// <summary>
    /// This method is used to clean files from the cache folder based on the version.
    /// </summary>
    public void CleanFilesFromCache(string envId, string version)
    {
        var nugetVersion = new NuGetVersion(version.ToString());
        string[] fileNamesFoundInCache = Directory.GetFiles(cacheFolder, envId + ".*.nupkg");
        foreach (string? file in fileNamesFoundInCache)
        {
            string cacheFileName = Path.GetFileNameWithoutExtension(file.Replace(envId + ".", ""));
            NuGetVersion nugetVersionFromFileFound = NuGetVersion.Parse(cacheFileName);

            if (nugetVersionFromFileFound < nugetVersion)
            {
                File.Delete(file);
            }
        }


        string[] tplcacheFileNamesFoundInCache = Directory.GetFiles(cacheFolder, envId + ".*.json");
        foreach (string? file in tplcacheFileNamesFoundInCache)
        {
            var trimmedFileName = file.Replace(envId + ".", "").Replace("-tpl-cache", "");
            string cacheFileName = Path.GetFileNameWithoutExtension(trimmedFileName);
            NuGetVersion nugetVersionFromFileFound = NuGetVersion.Parse(cacheFileName);

            if (nugetVersionFromFileFound < nugetVersion)
            {
                File.Delete(file);
            }
        }
      }

    public static string GetFilenameFromEnvIdAndVersion(string envId, string version)
    {
        return envId + "." + version + ".nupkg";
    }
}
