/*
 * Manages package definitions through the "/packageDefinitions/" route of a base URL: create,
 * patch, list, fetch by id, search, and query versions under a version constraint. Ids are
 * URL-encoded with WebUtility before becoming a path segment in the fetch, patch and version
 * methods. Version constraints travel as an encoded query string. Every public method catches all
 * exceptions and turns them into a neutral result (false, null, an empty list or an empty string),
 * so callers cannot tell a failed call from an empty answer. Only
 * CreateOrUpdatePackageDefinitionAsync reports the exception, and only when a logger is passed.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Text.Json;
using System.Web;
using System.Net;
using Microsoft.Extensions.Logging;

using Tekla.Environment.Api.ContractTypes;
using Tekla.Environment.Api.Client.Types;
using Tekla.Environment.Api.Client.Helpers;
using System.Collections.Specialized;
using System.IO.Compression;

namespace Tekla.Environment.Api.Client
{
    public class PackageDefinitionClient : IPackageDefinitionClient
    {
        private readonly string apiUrl;
        private readonly string ApiBaseTeklaEnv = "/packageDefinitions/";

        public PackageDefinitionClient(string apiUrl)
        {
            // No argument check is made here: a null apiUrl throws NullReferenceException from
            // TrimEnd, and an empty one yields just "/packageDefinitions/".
            this.apiUrl = apiUrl.TrimEnd('/') + ApiBaseTeklaEnv;
        }

        public async Task<bool> UpdatePackageDefinitionAsync(string brimetoAccessToken, string id, PackageDefinitionRequestBody body)
        {
            // WebUtility.UrlEncode keeps the id to one path segment, e.g. "a b/c" becomes
            // "a+b%2Fc".
            var packageDefinitionIdUri = WebUtility.UrlEncode(id);
            string url = apiUrl + packageDefinitionIdUri;

            try
            {
                string responseString = await HttpHelpers.PatchAsync(url, brimetoAccessToken, JsonSerializer.Serialize(body));
                var response = JsonSerializer.Deserialize<PackageDefinitionResponseBody>(responseString, new JsonSerializerOptions { PropertyNameCaseInsensitive = true });

                // Success only needs a non-null parsed body; the returned Id is not compared here.
                return response is not null;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// One request body serves both modes. By default it is POSTed to the collection URL; with
        /// updateInsteadOfCreate it is PATCHed to apiUrl followed by id as given. Either way,
        /// success means the reply's Id equals id.
        /// </summary>
        public async Task<bool> CreateOrUpdatePackageDefinitionAsync(string brimetoAccessToken, string id, string displayName, string description, string blobStorageSettingsDefinitionStorageId, byte[] thumbnail, string organizationId, List<MetadataPair> metadata, Microsoft.Extensions.Logging.ILogger? logger = null, bool updateInsteadOfCreate = false)
        {
            try
            {
                string url = apiUrl;

                PackageDefinitionRequestBody packageDefinitionRequestBody = new PackageDefinitionRequestBody
                {
                    Id = id,
                    DisplayName = displayName,
                    Description = description,
                    BlobStorageSettingsDefinitionStorageId = blobStorageSettingsDefinitionStorageId,
                    Thumbnail = thumbnail,
                    OrganizationId = organizationId,
                    Metadata = metadata,
                };

                if (!updateInsteadOfCreate)
                {
                    // Send the POST request to create a new package definition
                    string responseString = await HttpHelpers.PostAsync(url, brimetoAccessToken, JsonSerializer.Serialize(packageDefinitionRequestBody));
                    PackageDefinitionResponseBody packageDefinitionResponseBody = GetPackageDefinitionResponseBodyFromJson(responseString);
                    return packageDefinitionResponseBody.Id == id;
                }

                //send the patch request to update the existing package definition.
                var responseStringUpdate = await HttpHelpers.PatchAsync(url + id, brimetoAccessToken, JsonSerializer.Serialize(packageDefinitionRequestBody));
                PackageDefinitionResponseBody packageDefinitionResponseBody2 = GetPackageDefinitionResponseBodyFromJson(responseStringUpdate);
                return packageDefinitionResponseBody2.Id == id;
            }
            catch (Exception e)
            {
                // Log the exception with full stack trace
                if (updateInsteadOfCreate)
                {
                    // The logger is optional; when it is null, the failure leaves no record and
                    // the caller sees only false.
                    logger?.LogError(e, "Error while updating package definition");
                }
                else
                {
                    logger?.LogError(e, "Error while creating package definition");
                }
                return false;
            }
        }

        /// <summary>
        /// A JSON null reply and any exception both become a new empty list, never null.
        /// </summary>
        public async Task<List<PackageDefinitionResponseBody>> GetPackageDefinitionsAsync(string brimetoAccessToken)
        {
            string url = apiUrl;
            try
            {
                string responseString = await HttpHelpers.GetAsync(url, brimetoAccessToken);
                List<PackageDefinitionResponseBody>? response = JsonSerializer.Deserialize<List<PackageDefinitionResponseBody>>(responseString, new JsonSerializerOptions { PropertyNameCaseInsensitive = true });

                if (response is null)
                {
                    return new List<PackageDefinitionResponseBody>();
                }

                return response;
            }
            catch (Exception)
            {
                return new List<PackageDefinitionResponseBody>();
            }
        }

        public async Task<PackageDefinitionResponseBody?> GetPackageDefinitionByIdAsync(string brimetoAccessToken, string id)
        {
            var packageDefinitionIdUri = WebUtility.UrlEncode(id);
            string url = apiUrl + packageDefinitionIdUri;
            try
            {
                string responseString = await HttpHelpers.GetAsync(url, brimetoAccessToken);
                // Returns null both when the request or parsing throws and when the server replies
                // with JSON null.
                return JsonSerializer.Deserialize<PackageDefinitionResponseBody>(responseString, new JsonSerializerOptions { PropertyNameCaseInsensitive = true });
            }
            catch (Exception)
            {
                return null;
            }
        }

        public async Task<List<string>> GetVersionsAsync(string brimetoAccessToken, string id, string versionConstraint)
        {
            var packageDefinitionIdUri = WebUtility.UrlEncode(id);
            string url = apiUrl + packageDefinitionIdUri + "/versions";

            // Create a NameValueCollection for the query parameters
            NameValueCollection queryParameters = new NameValueCollection
            {
                { "versionConstraint", versionConstraint }
            };

            // Convert the query parameters to a query string
            var queryString = HttpUtility.ParseQueryString(string.Empty);
            // ParseQueryString(string.Empty) returns a collection whose ToString URL-encodes names
            // and values. The constraint is therefore encoded when it is interpolated below into
            // "…/versions?versionConstraint=…".
            queryString.Add(queryParameters);

            // Append the query string to the URL
            url = $"{url}?{queryString}";

            try
            {
                string responseString = await HttpHelpers.GetAsync(url, brimetoAccessToken);
                List<string>? response = JsonSerializer.Deserialize<List<string>>(responseString, new JsonSerializerOptions { PropertyNameCaseInsensitive = true });
                // A JSON null reply falls back to an empty list, as does any exception.
                return response ?? new List<string>();
            }
            catch (Exception)
            {
                return new List<string>();
            }
        }

        public async Task<string> GetLastVersionAsync(string brimetoAccessToken, string id, string versionConstraint)
        {
            var packageDefinitionIdUri = WebUtility.UrlEncode(id);
            // Same URL and query construction as GetVersionsAsync, but on the "/lastversion"
            // route.
            string url = apiUrl + packageDefinitionIdUri + "/lastversion";

            // Create a NameValueCollection for the query parameters
            NameValueCollection queryParameters = new NameValueCollection
            {
                { "versionConstraint", versionConstraint }
            };

            // Convert the query parameters to a query string
            var queryString = HttpUtility.ParseQueryString(string.Empty);
            queryString.Add(queryParameters);

            // Append the query string to the URL
            url = $"{url}?{queryString}";

            try
            {
                string responseString = await HttpHelpers.GetAsync(url, brimetoAccessToken);
                // The raw response text is returned without JSON parsing, so any quoting in the
                // reply stays in the string. A null response or any failure gives an empty string.
                return responseString ?? "";
            }
            catch (Exception)
            {
                return "";
            }
        }

        public async Task<List<PackageDefinitionResponseBody>> SearchPackageDefinitionAsync(string brimetoAccessToken, PackageDefinitionSearchRequest searchRequestBody)
        {
            // Search is a POST to "…/searches" with the criteria serialized as the body rather
            // than placed in the query string.
            string url = apiUrl + "searches";
            try
            {
                string responseString = await HttpHelpers.PostAsync(url, brimetoAccessToken, JsonSerializer.Serialize(searchRequestBody));
                List<PackageDefinitionResponseBody>? response = JsonSerializer.Deserialize<List<PackageDefinitionResponseBody>>(responseString, new JsonSerializerOptions { PropertyNameCaseInsensitive = true });

                if (response is null)
                {
                    return new List<PackageDefinitionResponseBody>();
                }
                return response;
            }
            catch (Exception)
            {
                return new List<PackageDefinitionResponseBody>();
            }
        }

        #region Private methods

        private static PackageDefinitionResponseBody GetPackageDefinitionResponseBodyFromJson(string responseString)
        {
            // Returns null for a JSON null reply; CreateOrUpdatePackageDefinitionAsync then throws
            // on the Id access inside its try and returns false.
            return JsonSerializer.Deserialize<PackageDefinitionResponseBody>(responseString, new JsonSerializerOptions { PropertyNameCaseInsensitive = true });
        }
        #endregion
    }
}
