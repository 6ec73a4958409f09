/*
 * Calls the template service over HTTP with an access token passed to HttpHelpers, and turns JSON
 * replies into arrays. It also downloads template packages into the cache folder of the injected
 * cache manager. Every endpoint is built by appending to apiUrl, which the constructor normalises
 * once. Listing calls turn a null reply or a JSON null into an empty array instead of throwing.
 * DownloadTemplateAsync checks the cache first, then tries a direct download from a URL the
 * service provides, and on any exception falls back to a chunked download through the service.
 */
using System;
using System.Threading.Tasks;
using Tekla.Environment.Api.Client.Helpers;
using Tekla.Environment.Api.Client.Types;
using System.Diagnostics;
using System.Net.WebSockets;
using System.Text.Json;
using Tekla.Environment.Api.ContractTypes;
using Tekla.Environment.Api.ExceptionTypes;
using Trace = System.Diagnostics.Trace;

namespace Tekla.Environment.Api.Client
{
    public class TemplateClient : ITemplateClient
    {
        private readonly string apiUrl;
        private readonly ICacheManager cacheManager;
        private readonly string ApiBaseTeklaEnv = "/template/";

        public TemplateClient(string apiUrl, ICacheManager cacheManager)
        {
            // Trailing slashes are trimmed before /template/ is added, so "base/" and "base" both
            // give "base/template/", and paths such as {id}/downloadUrl/{version} can be appended
            // directly.
            this.apiUrl = apiUrl.TrimEnd('/') + ApiBaseTeklaEnv;
            this.cacheManager = cacheManager;
        }

        public async Task<TemplateInformation[]> GetTemplatesAsync(string brimetoAccessToken, string mainTsVersion)
        {
            // mainTsVersion is appended without URL escaping.
            var endPointUrl = this.apiUrl + "?mainTsVersion=" + mainTsVersion;
            var templateData = await HttpHelpers.GetAsync(endPointUrl, brimetoAccessToken);
            if (templateData == null)
            {
                return Array.Empty<TemplateInformation>();
            }

            // Property names match case-insensitively; a body of JSON null deserializes to null
            // and yields an empty array.
            var data = JsonSerializer.Deserialize<TemplateInformation[]>(templateData,
                new JsonSerializerOptions() { PropertyNameCaseInsensitive = true });
            if (data == null)
            {
                return Array.Empty<TemplateInformation>();
            }


            return data;
        }

        public async Task<TemplateInformation[]> GetTemplatesAsync(string brimetoAccessToken)
        {
            var endPointUrl = this.apiUrl;
            var envData = await HttpHelpers.GetAsync(endPointUrl, brimetoAccessToken);
            if (envData == null)
            {
                return Array.Empty<TemplateInformation>();
            }

            var data = System.Text.Json.JsonSerializer.Deserialize<TemplateInformation[]>(envData,
                new JsonSerializerOptions() { PropertyNameCaseInsensitive = true });
            if (data == null)
            {
                return Array.Empty<TemplateInformation>();
            }

            return data;
        }


        #region Download Api

        public async Task<string> GetLastVersionOfTemplateAsync(string brimetoAccessToken, string templateId,
            string mainTsVersion)
        {
            //format: {{baseUrl}}/template/{{templateId}}/version/{{mainTsVersion}}/latest

            var endPointUrlToGetStorage = this.apiUrl + templateId + $"/version/{mainTsVersion}/latest";
            // Returns the raw reply body as the version; the ! only silences the nullable warning,
            // so a null reply is still returned as null.
            return (await HttpHelpers.GetAsync(endPointUrlToGetStorage, brimetoAccessToken))!;
        }
        public async Task<string> DownloadTemplateAsync(string brimetoAccessToken, string version, TemplateInformation template)
        {
            // A non-empty path means this id and version are already cached, and no request is
            // made.
            var isFileFoundInCache = this.cacheManager.GetFileFromCache(template.Id, version);
            if (!string.IsNullOrEmpty(isFileFoundInCache))
            {
                return isFileFoundInCache;
            }
            try
            {
                var endPointUrlToGetStorage = this.apiUrl + template.Id + $"/downloadUrl/{version}";
                Trace.WriteLine(TraceMsgFormatter.FormatTraceMessage($"[TeklaEnvApiClient]: {template.Name} => Api Endpoint : {endPointUrlToGetStorage}"));
                var downloadUrl = await HttpHelpers.GetAsync(endPointUrlToGetStorage, brimetoAccessToken);
                Trace.WriteLine(TraceMsgFormatter.FormatTraceMessage($"[TeklaEnvApiClient]: {template.Name} => Download Using Download Url : {downloadUrl}"));
                // The file is saved under the name from
                // DiskCacheManager.GetFilenameFromEnvIdAndVersion, built from the same id and
                // version that GetFileFromCache is then queried with.
                if (await HttpHelpers.DownloadFileAsync(downloadUrl, this.cacheManager.GetCacheFolder(), DiskCacheManager.GetFilenameFromEnvIdAndVersion(template.Id, version)))
                {
                    Trace.WriteLine(TraceMsgFormatter.FormatTraceMessage($"[TeklaEnvApiClient]: {template.Name} => Download Completed to: {this.cacheManager.GetFileFromCache(template.Id, version)}"));
                    // CleanFilesFromCache is called with this id and version before the path is
                    // looked up again and returned.
                    this.cacheManager.CleanFilesFromCache(template.Id, version);
                    return this.cacheManager.GetFileFromCache(template.Id, version);
                }

                throw new DownloadFailedException($"Direct download did not complete: {template.Id} => {version}");
            }
            catch (Exception ex)
            {
                // Fallback path: it is reached when the direct attempt throws, a direct download
                // that returns false included.
                var endPointUrlToGetStorage = this.apiUrl + template.Id + $"/download/{version}";
                Trace.WriteLine(TraceMsgFormatter.FormatTraceMessage($"[TeklaEnvApiClient]: Download Using Chunk Based Via Service : {ex.Message}"));
                // The chunked download gets only the cache folder, not a file name; on success the
                // method still returns what GetFileFromCache finds for this id and version.
                if (await HttpHelpers.ChunkDownloadFileAsync(endPointUrlToGetStorage, brimetoAccessToken, this.cacheManager.GetCacheFolder()))
                {
                    Trace.WriteLine(TraceMsgFormatter.FormatTraceMessage($"[TeklaEnvApiClient]: {template.Name} => Download Completed to: {this.cacheManager.GetFileFromCache(template.Id, version)}"));
                    this.cacheManager.CleanFilesFromCache(template.Id, version);
                    return this.cacheManager.GetFileFromCache(template.Id, version);
                }
            }

            // Reached only when the chunked download returns false; if it throws, that exception
            // propagates instead.
            Trace.TraceError(TraceMsgFormatter.FormatTraceMessage($"Failed to download: {template.Id} => {version}"));
            throw new DownloadFailedException($"Failed to download: {template.Id} => {version}");
        }



        /// <summary>
        /// Default options are case-sensitive, which does not matter for a plain string array; a
        /// null reply gives an empty array.
        /// </summary>
        public async Task<string[]> GetSupportedEnvironments(string brimetoAccessToken, string templateId)
        {
           
            var endPointUrl = this.apiUrl + templateId + $"/environments/";
            var envData = await HttpHelpers.GetAsync(endPointUrl, brimetoAccessToken);
            if (envData == null)
            {
                return Array.Empty<string>();
            }

            var data = System.Text.Json.JsonSerializer.Deserialize<string[]>(envData);
            if (data == null)
            {
                return Array.Empty<string>();
            }

            return data;
        }
           
        #endregion


    }
}
