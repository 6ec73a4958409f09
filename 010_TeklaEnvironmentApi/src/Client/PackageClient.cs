/*
 * Fetches package files into a local cache and uploads packages, talking to the "/packages/" route
 * of a base URL fixed at construction. An ICacheManager supplies the cache folder and file
 * lookups. Downloads check the cache first; on a miss they ask the service for a direct download
 * URL and save the file under a name built from the definition id and version. If that step fails
 * in any way, they fall back to a chunked download through the service itself. After either
 * download succeeds, the cache is cleaned for that package and the cached path is looked up again
 * and returned. The upload helpers either request an upload URL or send a zipped file with
 * metadata in the query string and report a background job status.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Text.Json;
using System.Diagnostics;
using Tekla.Environment.Api.ContractTypes;
using Tekla.Environment.Api.Client.Types;
using Tekla.Environment.Api.Client.Helpers;
using Tekla.Environment.Api.ExceptionTypes;

namespace Tekla.Environment.Api.Client
{
    public class PackageClient : IPackageClient
    {
        private readonly string apiUrl;
        private readonly string apiBase = $"/packages/";
        /// <summary>
        /// Supplied by the caller and used for every cache lookup, download location and cleanup;
        /// the constructor does not check it for null.
        /// </summary>
        private readonly ICacheManager cacheManager;

        /// <summary>
        /// Constructs an instance of the PackageClient
        /// </summary>
        /// <param name="apiUrl">Api Base Url</param>
        /// <exception cref="ArgumentException">apiUrl == null or empty</exception>
        public PackageClient(string apiUrl, ICacheManager cacheManager)
        {
            if (string.IsNullOrWhiteSpace(apiUrl))
            {
                throw new ArgumentException("API URL cannot be null or empty", nameof(apiUrl));
            }
            this.apiUrl = apiUrl.TrimEnd('/') + apiBase;
            this.cacheManager = cacheManager;
        }

        public async Task<string> GetPackageDownloadUrlAsync(string brimetoAccessToken, string packageDefinitionId, string packageVersion)
        {
            try
            {
                // Builds "x/packages/{id}/{version}/downloadUrl". Any exception returns an empty
                // string, so callers must treat "" as having no URL.
                string url = apiUrl + packageDefinitionId + "/" + packageVersion + "/downloadUrl";

                return await HttpHelpers.GetAsync(url, brimetoAccessToken);
            }
            catch (Exception)
            {
                return $"";
            }
        }

        public async Task<string> DownloadPackageAsync(string brimetoAccessToken, string packageDefinitionId, string packageVersion)
        {
            // A non-empty path from the cache skips all network work; null or empty counts as a
            // miss.
            string isFileFoundInCache = cacheManager.GetFileFromCache(packageDefinitionId, packageVersion);

            if (!string.IsNullOrEmpty(isFileFoundInCache))
            {
                // If we have found the file in the cache, return the filepath
                return isFileFoundInCache;
            }

            try
            {
                string endPointUrlToGetStorage = apiUrl + packageDefinitionId + "/" + packageVersion + "/downloadUrl";
                Trace.WriteLine(TraceMsgFormatter.FormatTraceMessage($"[TeklaEnvApiClient]: {packageDefinitionId} => Api Endpoint : {endPointUrlToGetStorage}"));

                // The environment is not in the cache, download it and return the filepath
                string downloadUrl = await HttpHelpers.GetAsync(endPointUrlToGetStorage, brimetoAccessToken);
                // Only the part before the first '?' is traced, keeping the query string out of
                // the log, while the full downloadUrl is still used for the download. A null
                // downloadUrl stays null here.
                string downloadUrlWithoutQuery = downloadUrl?.Split('?')[0];
                Trace.WriteLine(TraceMsgFormatter.FormatTraceMessage($"[TeklaEnvApiClient]: {packageDefinitionId} => Download Using Download Url : {downloadUrlWithoutQuery}"));

                // If DownloadFileAsync returns false without throwing, an exception is raised so
                // the chunked fallback below is still attempted.
                if (await HttpHelpers.DownloadFileAsync(downloadUrl, cacheManager.GetCacheFolder(), DiskCacheManager.GetFilenameFromEnvIdAndVersion(packageDefinitionId, packageVersion)))
                {
                    Trace.WriteLine(TraceMsgFormatter.FormatTraceMessage($"[TeklaEnvApiClient]: {packageDefinitionId} => Download Completed to: {cacheManager.GetFileFromCache(packageDefinitionId, packageVersion)}"));

                    // Remove unnecessary environments from the cache
                    cacheManager.CleanFilesFromCache(packageDefinitionId, packageVersion);

                    // The path is read back from the cache manager rather than built locally, so
                    // the returned value is whatever GetFileFromCache resolves after cleanup.
                    return cacheManager.GetFileFromCache(packageDefinitionId, packageVersion);
                }

                throw new DownloadFailedException($"Direct download did not complete: {packageDefinitionId} => {packageVersion}");
            }
            catch (Exception ex)
            {
                // The fallback uses the "/download" route rather than "/downloadUrl". Any
                // exception in the try block leads here, including a failed URL request or the
                // DownloadFailedException thrown above.
                string endPointUrlToGetStorage = apiUrl + packageDefinitionId + "/" + packageVersion + "/download";
                Trace.WriteLine(TraceMsgFormatter.FormatTraceMessage($"[TeklaEnvApiClient]: Download Using Chunk Based Via Service - Download Url Not available : {ex.Message} => {endPointUrlToGetStorage}"));

                // ChunkDownloadFileAsync receives only the cache folder, not a file name, and the
                // returned path still comes from GetFileFromCache. An exception thrown by this
                // call is not caught and leaves the method.
                if (await HttpHelpers.ChunkDownloadFileAsync(endPointUrlToGetStorage, brimetoAccessToken, cacheManager.GetCacheFolder()))
                {
                    Trace.WriteLine(TraceMsgFormatter.FormatTraceMessage($"[TeklaEnvApiClient]: {packageDefinitionId} => Download Completed to: {cacheManager.GetFileFromCache(packageDefinitionId, packageVersion)}"));

                    // Remove unnecessary environments from the cache
                    cacheManager.CleanFilesFromCache(packageDefinitionId, packageVersion);

                    return cacheManager.GetFileFromCache(packageDefinitionId, packageVersion);
                }
            }

            // Reached only when the chunked fallback returns false; a cache hit or either
            // successful download has already returned.
            Trace.WriteLine(TraceMsgFormatter.FormatTraceMessage($"[TeklaEnvApiClient]: Failed to download: {packageDefinitionId} => {packageVersion}"));
            throw new DownloadFailedException($"Failed to download: {packageDefinitionId} => {packageVersion}");
        }

        public async Task<string> GetUploadUrlAsync(string brimetoAccessToken, string packageDefinitionId, string packageVersion, List<MetadataPair> metadata, string apiKey)
        {
            UploadPackageDefinition uploadBody = new UploadPackageDefinition
            {
                Metadata = metadata
            };

            // A version, when given, is added as a query parameter; a null or empty version sends
            // no packageVersion at all. There is no try/catch, so failures from PostAsync
            // propagate, and apiKey is passed to it as an extra argument.
            string url = apiUrl + packageDefinitionId + $"/uploadUrl";

            if (!string.IsNullOrEmpty(packageVersion))
            {
                url = url + $"?&packageVersion={packageVersion}";
            }

            return await HttpHelpers.PostAsync(url, brimetoAccessToken, JsonSerializer.Serialize(uploadBody), apiKey);
        }

        public async Task<BackgroundJobStatus> UploadZippedPackagesAsync(string brimetoAccessToken, string packageDefinitionId, string filePath, string metadataJson, string packageVersion)
        {
            // These checks run in order and all happen before any network call; an existing path
            // is required, otherwise FileNotFoundException is thrown.
            if (string.IsNullOrEmpty(packageDefinitionId))
                throw new ArgumentNullException("Package definition id cant be null or empty");

            if (string.IsNullOrEmpty(filePath))
                throw new ArgumentNullException("File path cant be null or empty");

            if (!File.Exists(filePath))
                throw new FileNotFoundException($"{filePath} doesnt exist");

            // The query is kept separate from apiUrl and handed to UploadFileAsync together with
            // "file" as the form field name. metadataJson and packageVersion are inserted
            // verbatim.
            string apiQuery = packageDefinitionId + $"/?&metadataJson={metadataJson}&packageVersion={packageVersion}";
            string data = await HttpHelpers.UploadFileAsync(apiUrl, apiQuery, brimetoAccessToken, filePath, "file");

            // An empty or null reply becomes an Error status instead of an exception, so callers
            // can inspect State in every case.
            if (string.IsNullOrEmpty(data))
            {
                return new BackgroundJobStatus
                {
                    ErrorMessage = "Failed to create upload Job",
                    State = UploadJobState.Error
                };
            }

            // Otherwise the reply is parsed as a job status with case-insensitive names; a JSON
            // null reply yields null.
            return JsonSerializer.Deserialize<BackgroundJobStatus>(data, new JsonSerializerOptions { PropertyNameCaseInsensitive = true });
        }
    }
}
