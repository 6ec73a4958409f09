/*
 * Creates, updates, lists and deletes metadata definitions through the "/metadataDefinition/"
 * route of a base URL fixed at construction. Create and update build the same request body and
 * differ only in HTTP verb, POST versus PATCH. Both send it to the collection URL, with the id in
 * the body rather than in the path. Every public method swallows all exceptions: boolean methods
 * return false and the listing returns an empty array, so to callers an error and an empty result
 * look alike. Replies are read with case-insensitive property matching.
 */
using System;
using System.Threading.Tasks;
using System.Text.Json;

using Tekla.Environment.Api.ContractTypes;
using Tekla.Environment.Api.Client.Types;
using Tekla.Environment.Api.Client.Helpers;
using System.Linq;

namespace Tekla.Environment.Api.Client
{
    public class MetadataDefinitionClient : IMetadataDefinitionClient
    {
        private readonly string apiUrl;
        private readonly string apiBase = $"/metadataDefinition/";

        /// <summary>
        /// Constructs an instance of the MetadataDefinitionClient
        /// </summary>
        /// <param name="apiUrl">Api Base Url</param>
        /// <exception cref="ArgumentException">apiUrl == null or empty</exception>
        public MetadataDefinitionClient(string apiUrl)
        {
            if (string.IsNullOrWhiteSpace(apiUrl))
            {
                throw new ArgumentException("API URL cannot be null or empty", nameof(apiUrl));
            }
            this.apiUrl = apiUrl.TrimEnd('/') + apiBase;
        }

        public async Task<bool> CreateMetadataDefinitionAsync(string brimetoAccessToken, string id, string name, string description, ContractTypes.MetadataType type, string[] allowedValues, bool multipleValuesAllowed, string parentId)
        {
            try
            {
                string url = apiUrl;

                // allowedValues.ToList() throws ArgumentNullException for a null array. Because
                // that happens inside the try, the method returns false before any request is
                // sent.
                MetadataDefinitionRequestBody metadataDefinitionRequestBody = new MetadataDefinitionRequestBody
                {
                    Id = id,
                    Name = name,
                    Description = description,
                    Type = type,
                    AllowedValues = allowedValues.ToList(),
                    MultipleValuesAllowed = multipleValuesAllowed,
                    ParentId = parentId,
                };

                string responseString = await HttpHelpers.PostAsync(url, brimetoAccessToken, JsonSerializer.Serialize(metadataDefinitionRequestBody));

                MetadataDefinitionResponseBody response = GetMetadataDefinitionResponseBodyFromJson(responseString);
                // Creation counts as successful only if the server returns a definition whose Id
                // equals the requested id exactly. A null reply throws on the Id access and is
                // caught as false.
                return response.Id == id;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public async Task<bool> UpdateMetadataDefinitionAsync(string brimetoAccessToken, string id, string name, string description, ContractTypes.MetadataType type, string[] allowedValues, bool multipleValuesAllowed, string parentId)
        {
            try
            {
                string url = apiUrl;

                MetadataDefinitionRequestBody metadataDefinitionRequestBody = new MetadataDefinitionRequestBody
                {
                    Id = id,
                    Name = name,
                    Description = description,
                    Type = type,
                    AllowedValues = allowedValues.ToList(),
                    MultipleValuesAllowed = multipleValuesAllowed,
                    ParentId = parentId,
                };

                // PATCH targets the collection URL, not a per-id path, so the id travels only
                // inside the serialized body.
                string responseString = await HttpHelpers.PatchAsync(url, brimetoAccessToken, JsonSerializer.Serialize(metadataDefinitionRequestBody));

                MetadataDefinitionResponseBody response = GetMetadataDefinitionResponseBodyFromJson(responseString);
                return response.Id == id;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public async Task<MetadataDefinitionResponseBody[]> GetAllMetadataDefinitionsAsync(string brimetoAccessToken)
        {
            try
            {
                string url = apiUrl;
                // A plain GET on the collection URL with the access token; the reply is parsed as
                // a JSON array.
                string responseString = await HttpHelpers.GetAsync(url, brimetoAccessToken);
                return GetMetadataDefinitionResponseBodyArrayFromJson(responseString);
            }
            catch (Exception)
            {
                // Any failure, whether from the request or from parsing, yields an empty array
                // instead of an exception.
                return Array.Empty<MetadataDefinitionResponseBody>();
            }
        }

        public async Task<bool> DeleteMetadataDefinitionAsync(string brimetoAccessToken, string id)
        {
            try
            {
                // The id is appended as is, so "abc" targets "x/metadataDefinition/abc". True
                // means only that DeleteAsync did not throw.
                string url = apiUrl + $"{id}";
                await HttpHelpers.DeleteAsync(url, brimetoAccessToken);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #region Private methods
        private static MetadataDefinitionResponseBody[] GetMetadataDefinitionResponseBodyArrayFromJson(string responseString)
        {
            // A JSON null reply is mapped to an empty array, so GetAllMetadataDefinitionsAsync
            // never returns null.
            var responseBody = JsonSerializer.Deserialize<MetadataDefinitionResponseBody[]>(responseString, new JsonSerializerOptions { PropertyNameCaseInsensitive = true });

            if (responseBody is null)
            {
                return Array.Empty<MetadataDefinitionResponseBody>();
            }

            return responseBody;
        }

        private static MetadataDefinitionResponseBody GetMetadataDefinitionResponseBodyFromJson(string responseString)
        {
            // May return null for a JSON null reply; the create and update callers then fail on
            // the Id check inside their try and return false.
            return JsonSerializer.Deserialize<MetadataDefinitionResponseBody>(responseString, new JsonSerializerOptions { PropertyNameCaseInsensitive = true });
        }

        #endregion
    }
}
