using System.Threading.Tasks;

namespace Tekla.Environment.Api.Client.Types
{
    /// <summary>
    /// Contract for attaching metadata values to package definitions and packages, and deleting
    /// them.
    /// </summary>
    public interface IMetadataClient
    {
        /// <summary>
        /// Add metadata to package definition
        /// </summary>
        /// <param name="brimetoAccessToken"></param>
        /// <param name="value"></param>
        /// <param name="metadataDefinitionId">The metadata can be entered freetext (any value) or restricted (from a list of valid values)</param>
        /// <param name="packageDefinitionId"></param>
        /// <returns></returns>
        Task<bool> AddMetadataToPackageDefinitionAsync(string brimetoAccessToken, string value, string metadataDefinitionId,
            string packageDefinitionId);

        /// <summary>
        /// Add metadata to package
        /// </summary>
        /// <param name="brimetoAccessToken">Access token</param>
        /// <param name="value">Value provided by user or from restricted values</param>
        /// <param name="metadataDefinitionId"></param>
        /// <param name="packageDefinitionId"></param>
        /// <param name="packageVersion">If null, uploads to latest</param>
        /// <returns></returns>
        Task<bool> AddMetadataToPackageAsync(string brimetoAccessToken, string value, string metadataDefinitionId,
            string packageDefinitionId, string packageVersion);

        /// <summary>
        /// Delete given metadata
        /// </summary>
        /// <param name="brimetoAccessToken"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        Task<bool> DeleteMetadataAsync(string brimetoAccessToken, long id);
    }
}
