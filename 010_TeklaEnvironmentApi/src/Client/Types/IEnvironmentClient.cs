/*
 * Contract for the environment service: listing and fetching environment definitions, version
 * lookups, creation, blob-storage updates, zip uploads with background job status, the caller's
 * role, and package download. Each call takes an access token first. Several come as sync and
 * async pairs, with and without a mainTsVersion filter.
 */
using System.Threading.Tasks;
using Tekla.Environment.Api.ContractTypes;

namespace Tekla.Environment.Api.Client.Types
{
    public interface IEnvironmentClient
    {
        #region Update BlobStorage

        Task<bool> UpdateEnvironmentBlobStorage(string brimetoAccessToken, string id,string newBlobStorageId, string additionalBlobStorageIds);

        #endregion

        #region Create Env
        Task<string> GetLastVersionOfEnvironmentAsync(string brimetoAccessToken, string envId, string mainTsVersion);

        string GetLastVersionOfEnvironment(string brimetoAccessToken, string envId, string mainTsVersion);


        #endregion

        #region Create Env
        Task<bool> CreateEnvAsync(string brimetoAccessToken, string envId, string envName, string description,
            string sourceStorageId, string blobStorageId, VersionedBlobType environmentType);
        #endregion

        #region Download Api

        /// <summary>
        /// TeklaEnvDeploymentHelper.HandleEnvAsync passes a TeklaDeployedEnvironment here and
        /// treats a null or empty returned path as a failed download; a non-empty path must name an
        /// existing zip, or unzipping throws.
        /// </summary>
        Task<string> DownloadEnvironmentAsync(string brimetoAccessToken, string version, TeklaEnvironmentDefinition TeklaEnv);

        #endregion



        #region GetServiceWare

        Task<TeklaEnvironmentDefinition[]> GetEnvironmentsAsync(string brimetoAccessToken);
        Task<TeklaEnvironmentDefinition[]> GetEnvironmentsAsync(string brimetoAccessToken, string mainTsVersion);

        TeklaEnvironmentDefinition[] GetEnvironments(string brimetoAccessToken);
        TeklaEnvironmentDefinition[] GetEnvironments(string brimetoAccessToken, string mainTsVersion);

        Task<TeklaEnvironmentDefinition> GetEnvironmentByIdAsync(string brimetoAccessToken, string envId);

        TeklaEnvironmentDefinition GetEnvironmentById(string brimetoAccessToken, string envId);


        #endregion

        #region UploadZip

        Task<BackgroundJobStatus?> GetUploadJobStatus(string brimetoAccessToken, long jobId);
        Task<BackgroundJobStatus?> UploadEnvironmentZipFileAsync(string brimetoAccessToken, string envId, string filePath,
            string mainTsVersion, string packageVersion);

        Task<UserRole> GetRole(string brimetoAccessToken);

        Task<string[]> GetVersionsOfEnvironment(string brimetoAccessToken, string envId, string mainTsVersion);
        #endregion

    }
}
