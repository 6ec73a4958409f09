/*
 * Manages organization roles for users through the roles endpoint of a web API. URLs are built
 * from one base fixed at construction, with user and organization ids URL-encoded into path
 * segments. Every method wraps its work in a catch-all that turns any HTTP, JSON or null failure
 * into false or an empty list. Callers therefore cannot tell an error from a genuine negative or
 * empty result.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text.Json;
using System.Threading.Tasks;
using Tekla.Environment.Api.Client.Types;
using Tekla.Environment.Api.Client.Helpers;
using Tekla.Environment.Api.ContractTypes;
using static System.Net.Mime.MediaTypeNames;

namespace Tekla.Environment.Api.Client
{
    public class RoleClient : IRoleClient
    {
        private readonly string apiUrl;
        private readonly string apiBase = "/roles/";

        public RoleClient(string apiUrl)
        {
            if (string.IsNullOrWhiteSpace(apiUrl))
            {
                throw new ArgumentException("API URL cannot be null or empty", nameof(apiUrl));
            }
            // This follows the same rule as the permission client: trailing slashes are trimmed,
            // then "/roles/" is added, so every path below starts right after a slash.
            this.apiUrl = apiUrl.TrimEnd('/') + apiBase;
        }

        public async Task<bool> AssignRoleAsync(string brimetoAccessToken, string userId, string organizationId, string role)
        {
            try
            {
                var url = apiUrl;

                var roleRequest = new OrganizationRoleApiData()
                {
                    UserId = userId,
                    OrganizationId = organizationId,
                    Role = role
                };
                var json = JsonSerializer.Serialize(roleRequest);
                var responseString = await HttpHelpers.PostAsync(url, brimetoAccessToken, json);
                var options = new JsonSerializerOptions
                {
                    PropertyNameCaseInsensitive = true
                };

                var createRoleResponse = JsonSerializer.Deserialize<OrganizationRoleApiData>(responseString, options);
                // Succeeds only if the echoed role equals the requested one by ordinal,
                // case-sensitive comparison; a null response throws NullReferenceException, which
                // the catch turns into false.
                return createRoleResponse.Role == role;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public async Task<List<RoleApiData>> GetCurrentUserRoles(string brimetoAccessToken)
        {
            try
            {
                // The path carries no id; only the token is sent with the request.
                var url = apiUrl + "user";
                var responseString = await HttpHelpers.GetAsync(url, brimetoAccessToken);
                var options = new JsonSerializerOptions
                {
                    PropertyNameCaseInsensitive = true
                };
                var response = JsonSerializer.Deserialize<List<RoleApiData>>(responseString, options);
                // A JSON null body deserializes to null; replacing it keeps this method from ever
                // returning null, as the catch below also does.
                if (response == null)
                {
                    return new List<RoleApiData>();
                }
                return response;
            }
            catch (Exception e)
            {
                var message = e.Message;
                return new List<RoleApiData>();
            }
        }

        public async Task<List<OrganizationRoleApiData>> GetAllRolesInOrganization(string brimetoAccessToken, string organizationId)
        {
            try
            {
                // Encoding keeps an id that contains reserved characters inside one path segment.
                var organizationIdUrl = WebUtility.UrlEncode(organizationId);

                var url = apiUrl + "organization/" + organizationIdUrl;
                var responseString = await HttpHelpers.GetAsync(url, brimetoAccessToken);
                var options = new JsonSerializerOptions
                {
                    PropertyNameCaseInsensitive = true
                };
                var response = JsonSerializer.Deserialize<List<OrganizationRoleApiData>>(responseString, options);
                if (response == null)
                {
                    return new List<OrganizationRoleApiData>();
                }
                return response;
            }
            catch (Exception)
            {
                return new List<OrganizationRoleApiData>();
            }
        }

        public async Task<bool> UpdateRoleAsync(string brimetoAccessToken, string userId, string organizationId, string role)
        {
            try
            {
                var userIdIdUrl = WebUtility.UrlEncode(userId);
                var organizationIdUrl = WebUtility.UrlEncode(organizationId);

                // For example, userId "a b" and organizationId "x/y" give the roles base plus
                // "user/a+b/organization/x%2Fy", since WebUtility.UrlEncode writes spaces as plus
                // signs.
                var url = apiUrl + "user/" + userIdIdUrl + "/organization/" + organizationIdUrl;
                var patchRequestBody = new RoleUpdateRequestBody()
                {
                    Role = role
                };
                var json = JsonSerializer.Serialize(patchRequestBody);
                // With JSON merge patch, members absent from the body stay unchanged, so only the
                // role is replaced.
                var responseString = await HttpHelpers.PatchAsync(url, brimetoAccessToken, json, "application/merge-patch+json");
                var options = new JsonSerializerOptions
                {
                    PropertyNameCaseInsensitive = true
                };

                // The reply is read as RoleApiData, not the type sent when assigning; any non-null
                // object counts as success, and the role is not compared.
                var createRoleResponse = JsonSerializer.Deserialize<RoleApiData>(responseString, options);
                return createRoleResponse != null;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public async Task<bool> UnassignRoleAsync(string brimetoAccessToken, string userId, string organizationId)
        {
            try
            {
                var userIdIdUrl = WebUtility.UrlEncode(userId);
                var organizationIdUrl = WebUtility.UrlEncode(organizationId);

                var url = apiUrl + "user/" + userIdIdUrl + "/organization/" + organizationIdUrl;
                // Do not need responsebody
                await HttpHelpers.DeleteAsync(url, brimetoAccessToken);
                // True means only that DeleteAsync returned without throwing; the reply is never
                // inspected.
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
