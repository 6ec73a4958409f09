/*
 * Attaches metadata values to package definitions or to specific package versions, and deletes
 * metadata entries, through JSON calls under the "/metadata/" route of a base URL fixed at
 * construction. Each public method catches every exception and reports it as false, so callers see
 * only success or failure. The add methods serialize a request body with default System.Text.Json
 * options and post it with the caller's access token. They then read the reply case-insensitively
 * and count the call as successful only when the server echoes back the same value.
 */
using System;
using System.Threading.Tasks;
using System.Text.Json;

using Tekla.Environment.Api.ContractTypes;
using Tekla.Environment.Api.Client.Types;
using Tekla.Environment.Api.Client.Helpers;

namespace Tekla.Environment.Api.Client
{
    public class MetadataClient : IMetadataClient
    {
        private readonly string apiUrl;
        private readonly string apiBase = $"/metadata/";

        /// <summary>
        /// Constructs an instance of the MetadataClient
        /// </summary>
        /// <param name="apiUrl">Api Base Url</param>
        /// <exception cref="ArgumentException">apiUrl == null or empty</exception>
        public MetadataClient(string apiUrl)
        {
            if (string.IsNullOrWhiteSpace(apiUrl))
            {
                throw new ArgumentException("API URL cannot be null or empty", nameof(apiUrl));
            }
            // Trimming before appending means "x" and "x/" both become "x/metadata/", and the
            // route suffixes below attach directly.
            this.apiUrl = apiUrl.TrimEnd('/') + apiBase;
        }

        public async Task<bool> AddMetadataToPackageDefinitionAsync(string brimetoAccessToken, string value, string metadataDefinitionId, string packageDefinitionId)
        {
            try
            {
                string url = apiUrl + $"packageDefinition";

                PackageDefinitionMetadataRequestBody metadataRequestBody = new PackageDefinitionMetadataRequestBody
                {
                    Value = value,
                    MetadataDefinitionId = metadataDefinitionId,
                    PackageDefinitionId = packageDefinitionId
                };

                string responseString = await HttpHelpers.PostAsync(url, brimetoAccessToken, JsonSerializer.Serialize(metadataRequestBody));
                MetadataResponseBody metadataResponseBody = GetMetadataResponseBodyFromJson(responseString);
                // Success is an ordinal string match of the echoed Value. A JSON null reply leaves
                // metadataResponseBody null, the property access throws, and the catch turns that
                // into false.
                return metadataResponseBody.Value == value;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public async Task<bool> AddMetadataToPackageAsync(string brimetoAccessToken, string value, string metadataDefinitionId, string packageDefinitionId, string packageVersion)
        {
            try
            {
                // Same flow as the package-definition variant, but posted to the "package" route
                // and carrying packageVersion so the value is tied to one version.
                string url = apiUrl + $"package";

                PackageMetadataRequestBody metadataRequestBody = new PackageMetadataRequestBody
                {
                    Value = value,
                    MetadataDefinitionId = metadataDefinitionId,
                    PackageDefinitionId = packageDefinitionId,
                    PackageVersion = packageVersion
                };

                string responseString = await HttpHelpers.PostAsync(url, brimetoAccessToken, JsonSerializer.Serialize(metadataRequestBody));
                MetadataResponseBody metadataResponseBody = GetMetadataResponseBodyFromJson(responseString);
                return metadataResponseBody.Value == value;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public async Task<bool> DeleteMetadataAsync(string brimetoAccessToken, long id)
        {
            try
            {
                string url = apiUrl + $"{id}";
                // The response body is ignored, and true means only that DeleteAsync returned
                // without throwing. The id becomes the whole path segment, e.g. 42 targets
                // "x/metadata/42".
                await HttpHelpers.DeleteAsync(url, brimetoAccessToken);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #region Private methods

        private static MetadataResponseBody[] GetMetadataResponseBodyArrayFromJson(string responseString)
        {
            // A JSON literal null deserializes to null and is mapped to an empty array, so this
            // helper never hands null back.
            var responseBody = JsonSerializer.Deserialize<MetadataResponseBody[]>(responseString, new JsonSerializerOptions { PropertyNameCaseInsensitive = true });

            if (responseBody is null)
            {
                return Array.Empty<MetadataResponseBody>();
            }
            return responseBody;
        }

        private static MetadataResponseBody GetMetadataResponseBodyFromJson(string responseString)
        {
            // Unlike the array helper, this returns null for a JSON null reply; the calling
            // methods rely on their catch blocks for that case.
            return JsonSerializer.Deserialize<MetadataResponseBody>(responseString, new JsonSerializerOptions { PropertyNameCaseInsensitive = true });
        }

        #endregion
    }
}
