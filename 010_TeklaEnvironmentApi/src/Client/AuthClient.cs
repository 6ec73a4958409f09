/*
 * Builds the auth endpoint URL once from a base URL, then posts an organization id, wrapped in a
 * GenerateApiTokenRequestBody and serialized as JSON, to the apiToken/generate route with the
 * caller's access token, and returns the response text unchanged.
 */
using System;
using System.Threading.Tasks;
using System.Text.Json;
using Tekla.Environment.Api.ContractTypes;
using Tekla.Environment.Api.Client.Helpers;

namespace Tekla.Environment.Api.Client
{
    public class AuthClient : IAuthClient
    {
        private readonly string apiUrl;
        private readonly string apiBase = $"/auth/";

        /// <summary>
        /// Constructs an instance of the AuthClient
        /// </summary>
        /// <param name="apiUrl">Api Base Url</param>
        /// <exception cref="ArgumentException">apiUrl == null or empty</exception>
        public AuthClient(string apiUrl)
        {
            if (string.IsNullOrWhiteSpace(apiUrl))
            {
                throw new ArgumentException("API URL cannot be null or empty", nameof(apiUrl));
            }
            // Trailing slashes are trimmed before "/auth/" is added, so a base of "x" or "x/" both
            // give "x/auth/" and later routes join without a double slash.
            this.apiUrl = apiUrl.TrimEnd('/') + apiBase;
        }

        public async Task<string> GenerateApiTokenAsync(string brimetoAccessToken, string organizationId)
        {
            string url = apiUrl + $"apiToken/generate";

            // Manually create the request body
            GenerateApiTokenRequestBody generateApiTokenRequest = new GenerateApiTokenRequestBody
            {
                OrganizationId = organizationId
            };

            // There is no try/catch here, so any exception from HttpHelpers.PostAsync reaches the
            // caller.
            return await HttpHelpers.PostAsync(url, brimetoAccessToken, JsonSerializer.Serialize(generateApiTokenRequest));
        }

    }
}
