/*
 * Calls the permissions endpoint of a web API to grant, revoke and read access to package
 * definitions. The constructor fixes the base URL once. Each method builds a request body or path
 * from that base, sends it through HttpHelpers with the caller's access token, and turns the reply
 * into a bool or a list. No method catches exceptions, so HTTP or JSON failures reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Threading.Tasks;
using Tekla.Environment.Api.Client.Types;
using Tekla.Environment.Api.Client.Helpers;
using Tekla.Environment.Api.ContractTypes;

namespace Tekla.Environment.Api.Client
{
    public class PermissionClient : IPermissionClient
    {
        private readonly string apiUrl;
        private readonly string apiBase = "/permissions/";

        public PermissionClient(string apiUrl)
        {
            if (string.IsNullOrWhiteSpace(apiUrl))
            {
                throw new ArgumentException("API URL cannot be null or empty", nameof(apiUrl));
            }
            // TrimEnd drops every trailing slash before the base is added, so both "api" and
            // "api//" become "api/permissions/", and the ids below append straight after it.
            this.apiUrl = apiUrl.TrimEnd('/') + apiBase;
        }

        public async Task<bool> AssignPermissionPackageDefinitionAsync(
            string brimetoAccessToken, string packageDefinitionId, string userId, string organizationId, string groupId, PermissionLevel permissionLevel, string versionConstraints)
        {
            var url = apiUrl;
            var permissionRequest = new PermissionRequestBody()
            {
                ResourceId = packageDefinitionId,
                UserId = userId,
                GroupId = groupId,
                OrganizationId = organizationId,
                PermissionLevel = permissionLevel,
                Constraints = versionConstraints
            };
            var json = JsonSerializer.Serialize(permissionRequest);
            var responseString = await HttpHelpers.PostAsync(url, brimetoAccessToken, json);
            // Default options make property matching case-sensitive, unlike the read method below;
            // a body of JSON null yields false.
            var responseBody = JsonSerializer.Deserialize<PermissionResponseBody>(responseString);
            return responseBody != null;
        }

        public async Task<bool> DeletePermissionPackageDefinitionAsync(string brimetoAccessToken, string packageDefinitionId, string userId, string organizationId, string groupId, string manualEntityId)
        {
            // The id is appended without encoding, so the path is the permissions base followed by
            // the raw id.
            var url = apiUrl + packageDefinitionId;

            var permissionRequest = new DeletePermissionRequestBody()
            {
                ResourceId = packageDefinitionId,
                UserId = userId,
                GroupId = groupId,
                OrganizationId = organizationId,
                ManualEntityId = manualEntityId
            };
            var deleteBodyJson = JsonSerializer.Serialize(permissionRequest);

            // The token comes last here, while PostAsync and GetAsync take it second.
            var responseString = await HttpHelpers.DeleteAsync(url, deleteBodyJson, brimetoAccessToken);
            // Success means an empty or null reply; any returned text counts as failure.
            return responseString == null || responseString == "";
        }

        public async Task<List<PermissionResponseBody>> GetPermissionPackageDefinitionAsync(string brimetoAccessToken, string packageDefinitionId)
        {
            var url = apiUrl + packageDefinitionId;
            var responseString = await HttpHelpers.GetAsync(url, brimetoAccessToken);

            var options = new JsonSerializerOptions
            {
                PropertyNameCaseInsensitive = true
            };
            return JsonSerializer.Deserialize<List<PermissionResponseBody>>(responseString, options);
        }

    }
}
