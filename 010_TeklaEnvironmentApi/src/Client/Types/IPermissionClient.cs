using Tekla.Environment.Api.ContractTypes;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace Tekla.Environment.Api.Client.Types
{
    /// <summary>
    /// Contract for granting, removing and listing package definition access for users, groups and
    /// organizations.
    /// </summary>
    public interface IPermissionClient
    {
        /// <summary>
        /// Assign permission for package definition
        /// </summary>
        /// <param name="packageDefinitionId">Package definition the permissions affect</param>
        /// <param name="userId">Optional, null if groupId is not null, user id of user, if not known, can be used the people search</param>
        /// <param name="groupId">Optional, null if userId is not null, the group id</param>
        /// <param name="permissionLevel">Access level for of the <see cref="ContractTypes.PermissionLevel"/></param>
        /// <param name="versionConstraints">Optional, can  restrict the access to versions, null for all versions, for format see: https://docs.npmjs.com/about-semantic-versioning#examples. For example <=3.2</param>
        /// <returns></returns>
        Task<bool> AssignPermissionPackageDefinitionAsync(string brimetoAccessToken, string packageDefinitionId,
            string userId, string organizationId, string groupId, PermissionLevel permissionLevel, string versionConstraints);

        /// <summary>
        /// Deletes permission for package definition
        /// </summary>
        /// <param name="packageDefinitionId">Package definition the permissions affect</param>
        /// <param name="userId">Optional, null if groupId is not null, user id of user</param>
        /// <param name="groupId">Optional, null if userId is not null, the group id</param>
        /// <param name="manualEntityId">Optional, id of the manual entity, if not known, can be used the people search</param>
        /// <returns></returns>
        Task<bool> DeletePermissionPackageDefinitionAsync(string brimetoAccessToken, string packageDefinitionId,
            string userId, string organizationId, string groupId, string manualEntityId);

        /// <summary>
        /// Get current permission for package definition
        /// </summary>
        /// <param name="packageDefinitionId"></param>
        /// <returns></returns>
        Task<List<PermissionResponseBody>> GetPermissionPackageDefinitionAsync(string brimetoAccessToken,
            string packageDefinitionId);
    }
}
