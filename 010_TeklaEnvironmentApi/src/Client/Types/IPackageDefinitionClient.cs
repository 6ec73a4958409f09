using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Tekla.Environment.Api.ContractTypes;

namespace Tekla.Environment.Api.Client.Types
{
    /// <summary>
    /// Contract for package definitions, the containers that hold shared package information
    /// independent of any release.
    /// </summary>
    public interface IPackageDefinitionClient
    {
        /// <summary>
        /// This is only a container for packages so it holds info about the package and not related to any release of the package
        /// </summary>
        /// <param name="id"></param>
        /// <param name="displayName"></param>
        /// <param name="description"></param>
        /// <param name="blobStorageSettingsDefinitionStorageId"></param>
        /// <param name="thumbnail"></param>
        /// <returns></returns>
        Task<bool> CreateOrUpdatePackageDefinitionAsync(string brimetoAccessToken, string id, string displayName, string description, string blobStorageSettingsDefinitionStorageId, byte[] thumbnail, string organizationId, List<MetadataPair> metadata, Microsoft.Extensions.Logging.ILogger logger = null, bool updateInsteadOfCreate = false);

        /// <summary>
        /// Return  a list of package definitions with keys that begin with query
        /// </summary>
        /// <param name="query">Query to search package definitions' keys with</param>
        /// <returns></returns>
        Task<List<PackageDefinitionResponseBody>> SearchPackageDefinitionAsync(string brimetoAccessToken, PackageDefinitionSearchRequest searchRequestBody);

        /// <summary>
        /// Return all package definitions, can be very slow
        /// </summary>
        /// <returns></returns>
        Task<List<PackageDefinitionResponseBody>> GetPackageDefinitionsAsync(string brimetoAccessToken);



        /// <summary>
        /// Looks up a single definition by its id.
        /// </summary>
        Task<PackageDefinitionResponseBody> GetPackageDefinitionByIdAsync(string brimetoAccessToken, string id);

        /// <summary>
        /// Return list for versions for package definition
        /// </summary>
        /// <param name="packageDefinitionID">Package definition id</param>
        /// <param name="versionConstraint">Optional, one of the <see cref="VersionConstraint"/>  </param>
        /// <returns></returns>
        Task<List<string>> GetVersionsAsync(string brimetoAccessToken, string id, string versionConstraint);

        /// <summary>
        /// Gets the last version for package definition
        /// </summary>
        /// <param name="packageDefinitionID">Package definition id</param>
        /// <param name="versionConstraint">Optional, one of the <see cref="VersionConstraint"/>  </param>
        /// <returns></returns>
        Task<string> GetLastVersionAsync(string brimetoAccessToken, string id, string versionConstraint);

        /// <summary>
        /// Takes a full request body, unlike the create-or-update call with its separate fields.
        /// </summary>
        Task<bool> UpdatePackageDefinitionAsync(string brimetoAccessToken, string id, PackageDefinitionRequestBody body);
    }
}
