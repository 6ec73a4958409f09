namespace Tekla.Environment.Api.ContractTypes;

/// <summary>
/// Local store of downloaded packages, found by id and version.
/// </summary>
public interface ICacheManager
{
    string GetCacheFolder();

    /// <summary>
    /// Returns the cached file of exactly that version, or an empty string.
    /// </summary>
    string GetFileFromCache(string envId, string version);

    /// <summary>
    /// Removes cached files of versions older than the given one.
    /// </summary>
    void CleanFilesFromCache(string envId, string version);
}
