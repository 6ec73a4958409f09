using Tekla.Environment.Api.ContractTypes;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace Tekla.Environment.Api.Client.Types
{
    /// <summary>
    /// Contract for locating, downloading and uploading package versions.
    /// </summary>
    public interface IPackageClient
    {

        /// <param name="brimetoAccessToken"></param>
        /// <param name="packageDefinitionId"></param>
        /// <param name="packageVersion">Optional, if not given fetch the latest version</param>
        /// <returns></returns>
        Task<string> GetPackageDownloadUrlAsync(string brimetoAccessToken, string packageDefinitionId, string packageVersion);

        /// <summary>
        /// Downloads package to default path "{applicationLocalFolder}/{packageDefinitionId}/{version (or latest)}_Data/Package"
        /// </summary>
        /// <param name="brimetoAccessToken"></param>
        /// <param name="packageDefinitionId"></param>
        /// <param name="packageVersion">Optional, if not given fetch the latest version</param>
        /// <returns></returns>
        Task<string> DownloadPackageAsync(string brimetoAccessToken, string packageDefinitionId, string packageVersion);

        /// <summary>
        /// Get upload url
        /// </summary>
        /// <param name="brimetoAccessToken"></param>
        /// <param name="packageDefinitionId"></param>
        /// <param name="packageVersion">Package version. If null, is auto generated</param>
        /// <param name="metadata">List of metadata to add to the package</param>
        /// <returns></returns>
        Task<string> GetUploadUrlAsync(string brimetoAccessToken, string packageDefinitionId, string packageVersion, List<MetadataPair> metadata, string apiKey);

        /// <summary>
        /// Upload a zipped file created by PowerplayZipper
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        Task<BackgroundJobStatus> UploadZippedPackagesAsync(string brimetoAccessToken, string packageDefinitionId, string filePath, string metadataJson, string packageVersion);
    }
}
