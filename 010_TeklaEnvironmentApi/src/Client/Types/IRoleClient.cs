using Tekla.Environment.Api.ContractTypes;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace Tekla.Environment.Api.Client.Types
{
    /// <summary>
    /// Contract for managing user roles inside organizations.
    /// </summary>
    public interface IRoleClient
    {
        /// <summary>
        /// Assign role to a group in an organization
        /// </summary>
        /// <param name="brimetoAccessToken"></param>
        /// <param name="userId"></param>
        /// <param name="organizationId"></param>
        /// <param name="role">One of <see cref="OrganizationRole"/></param>
        /// <returns></returns>
        Task<bool> AssignRoleAsync(string brimetoAccessToken, string userId, string organizationId, string role);

        /// <summary>
        /// Get all roles for the current user
        /// </summary>
        /// <param name="brimetoAccessToken"></param>
        /// <returns></returns>
        Task<List<RoleApiData>> GetCurrentUserRoles(string brimetoAccessToken);

        /// <summary>
        /// Get all roles for the current organization
        /// </summary>
        /// <param name="brimetoAccessToken"></param>
        /// <param name="organizationId"></param>
        /// <returns></returns>
        Task<List<OrganizationRoleApiData>> GetAllRolesInOrganization(string brimetoAccessToken, string organizationId);

        /// <summary>
        /// Patch request for updating a role
        /// </summary>
        /// <param name="brimetoAccessToken"></param>
        /// <param name="userId"></param>
        /// <param name="organizationId"></param>
        /// <param name="role">One of <see cref="OrganizationRole"/></param>
        /// <returns></returns>
        Task<bool> UpdateRoleAsync(string brimetoAccessToken, string userId, string organizationId, string role);

        /// <summary>
        /// Unassign role for user; This would remove the current role from the given user
        /// </summary>
        /// <param name="brimetoAccessToken"></param>
        /// <param name="userId"></param>
        /// <param name="organizationId"></param>
        /// <returns></returns>
        Task<bool> UnassignRoleAsync(string brimetoAccessToken, string userId, string organizationId);
    }
}
