/*
 * Talks to the environment service's REST API. It builds endpoint URLs under one normalized base,
 * sends them through HttpHelpers with the caller's bearer token, and turns the JSON replies into
 * contract types. Most reads come as a synchronous and an asynchronous pair that share the same
 * URL and parsing. Downloads check the injected ICacheManager before any request and prune it
 * after a successful download. Uploads validate the file before HttpHelpers chooses a single or a
 * batched transfer. Errors from HttpHelpers surface as its typed exceptions unless a method
 * catches them.
 */
using System;
using System.Diagnostics;
using System.Text.Json;
using System.Threading.Tasks;
using Tekla.Environment.Api.Client.Helpers;
using Tekla.Environment.Api.Client.Types;

using Tekla.Environment.Api.ContractTypes;
using Tekla.Environment.Api.ExceptionTypes;

namespace Tekla.Environment.Api.Client;

public class EnvironmentClient : IEnvironmentClient
{
    private readonly string ApiBaseTeklaEnv = "/";
    private readonly string apiUrl;
    private readonly ICacheManager cacheManager;

    public EnvironmentClient(string apiUrl, ICacheManager cacheManager)
    {
        // TrimEnd drops every trailing slash before one is added back, so the base ends with
        // exactly one: "a/b//" becomes "a/b/", and every path below is appended with no separator.
        this.apiUrl = apiUrl.TrimEnd('/') + ApiBaseTeklaEnv;
        this.cacheManager = cacheManager;
    }

    public async Task<BackgroundJobStatus> GetUploadJobStatus(string brimetoAccessToken, long jobId)
    {
        string endPointUrl = apiUrl + $"jobs/{jobId}";
        string envData = await HttpHelpers.GetAsync(endPointUrl, brimetoAccessToken);
        // Property names match case-insensitively, so camelCase JSON fills the PascalCase
        // properties, and a JSON null body yields null.
        return JsonSerializer.Deserialize<BackgroundJobStatus>(envData, new JsonSerializerOptions { PropertyNameCaseInsensitive = true });
    }




    /// <summary>
    /// This method is used to get environment by id
    /// </summary>
    /// <param name="brimetoAccessToken">Token</param>
    /// <param name="envId">Environment Id</param>
    public async Task<TeklaEnvironmentDefinition?> GetEnvironmentByIdAsync(string brimetoAccessToken, string envId)
    {
        // The id is appended as given as the final path segment. An unknown id surfaces as
        // whatever exception CheckErrorResponse picks for the status, for example
        // InvalidApiUrlException on 404.
        string endPointUrl = apiUrl + envId;

        string? envData = await HttpHelpers.GetAsync(endPointUrl, brimetoAccessToken);
        return GetEnvironmentFromJson(envData);
    }
    /// <summary>
    /// This method is used to get environment by id
    /// </summary>
    /// <param name="brimetoAccessToken">Token</param>
    /// <param name="envId">Environment Id</param>
    public TeklaEnvironmentDefinition? GetEnvironmentById(string brimetoAccessToken, string envId)
    {
        string endPointUrl = apiUrl + envId;

        // Blocks until the reply arrives and uses the same URL and parsing as
        // GetEnvironmentByIdAsync.
        string? envData = HttpHelpers.Get(endPointUrl, brimetoAccessToken);
        return GetEnvironmentFromJson(envData);
    }


    /// <summary>
    /// This method is used to get environments by version
    /// </summary>
    public TeklaEnvironmentDefinition[] GetEnvironments(string brimetoAccessToken, string mainTsVersion)
    {
        // mainTsVersion goes into the query string without any encoding.
        string endPointUrl = apiUrl + "?mainTsVersion=" + mainTsVersion;
        string? envData = HttpHelpers.Get(endPointUrl, brimetoAccessToken);
        return GetEnvironmentsFromJson(envData);
    }
    /// <summary>
    /// This method is used to get environments by version async
    /// </summary>
    public async Task<TeklaEnvironmentDefinition[]> GetEnvironmentsAsync(string brimetoAccessToken, string mainTsVersion)
    {

        string endPointUrl = apiUrl + "?mainTsVersion=" + mainTsVersion;
        string? envData = await HttpHelpers.GetAsync(endPointUrl, brimetoAccessToken);
        return GetEnvironmentsFromJson(envData);
    }
    /// <summary>
    /// This method is used to get environments
    /// </summary>
    public async Task<TeklaEnvironmentDefinition[]> GetEnvironmentsAsync(string brimetoAccessToken)
    {

        // The bare base URL lists environments without a version filter.
        string endPointUrl = apiUrl;
        string? envData = await HttpHelpers.GetAsync(endPointUrl, brimetoAccessToken);
        return GetEnvironmentsFromJson(envData);
    }
    /// <summary>
    /// This method is used to get environments
    /// </summary>
    public TeklaEnvironmentDefinition[] GetEnvironments(string brimetoAccessToken)
    {
        string endPointUrl = apiUrl;
        string? envData = HttpHelpers.Get(endPointUrl, brimetoAccessToken);
        return GetEnvironmentsFromJson(envData);
    }


    /// <summary>
    ///  This  method is used to download environment async
    /// </summary>
    /// <exception cref="DownloadFailedException"></exception>
    public async Task<string> DownloadEnvironmentAsync(string brimetoAccessToken, string version, TeklaEnvironmentDefinition teklaEnv)
    {
        // With DiskCacheManager this returns the path of the cached envId.*.nupkg file whose
        // parsed version equals version, or an empty string. A hit therefore returns with no
        // network call.
        string isFileFoundInCache = cacheManager.GetFileFromCache(teklaEnv.Id, version);
        if (!string.IsNullOrEmpty(isFileFoundInCache))
        {
            return isFileFoundInCache;
        }

        // First tries a direct download URL from the service; any exception here, including a
        // failed request for that URL or a direct download that does not complete, falls back to
        // a ranged download through the service.
        try
        {

            // The service answers this endpoint with a plain URL, which is then fetched without
            // the bearer token.
            string endPointUrlToGetStorage = apiUrl + teklaEnv.Id + "/downloadUrl/" + version;
            Trace.WriteLine(TraceMsgFormatter.FormatTraceMessage("[TeklaEnvApiClient]: " + teklaEnv.Name + " => Api Endpoint : " + endPointUrlToGetStorage));

            string downloadUrl = await HttpHelpers.GetAsync(endPointUrlToGetStorage, brimetoAccessToken);
            // Only the part before '?' is traced, so any query string in the download URL stays
            // out of the log.
            Trace.WriteLine(TraceMsgFormatter.FormatTraceMessage("[TeklaEnvApiClient]: " + teklaEnv.Name + " => Download Using Download Url : " + downloadUrl.Split('?')[0]));
            // The file is saved under the envId.version.nupkg name that GetFileFromCache parses
            // back, so the lookup after the download finds it.
            if (await HttpHelpers.DownloadFileAsync(downloadUrl, cacheManager.GetCacheFolder(), DiskCacheManager.GetFilenameFromEnvIdAndVersion(teklaEnv.Id, version)))
            {
                Trace.WriteLine(TraceMsgFormatter.FormatTraceMessage("[TeklaEnvApiClient]: " + teklaEnv.Name + " => Download Completed to: " + cacheManager.GetFileFromCache(teklaEnv.Id, version)));
                // Deletes this environment's cached packages and tpl-cache JSON files whose
                // version is lower than the one just fetched. Equal and newer versions stay.
                cacheManager.CleanFilesFromCache(teklaEnv.Id, version);
                return cacheManager.GetFileFromCache(teklaEnv.Id, version);
            }

            // Throwing here sends a false result from the direct download into the catch block,
            // and from there to the ranged download.
            throw new DownloadFailedException("Direct download did not complete: " + teklaEnv.Id + " => " + version);
        }
        catch (Exception ex)
        {

            string endPointUrlToGetStorage = apiUrl + teklaEnv.Id + "/download/" + version;
            Trace.WriteLine(TraceMsgFormatter.FormatTraceMessage("[TeklaEnvApiClient]: " + "Download Using Chunk Based Via Service - Download Url Not available : " + ex.Message + " => " + endPointUrlToGetStorage));
            // This path names the file from the Content-Disposition header, not from envId and
            // version. The lookup below finds it only if that name follows the envId.version.nupkg
            // pattern, and otherwise returns an empty string.
            if (await HttpHelpers.ChunkDownloadFileAsync(endPointUrlToGetStorage, brimetoAccessToken, cacheManager.GetCacheFolder()))
            {
                Trace.WriteLine(TraceMsgFormatter.FormatTraceMessage("[TeklaEnvApiClient]: " + teklaEnv.Name + " => Download Completed to: " + cacheManager.GetFileFromCache(teklaEnv.Id, version)));
                cacheManager.CleanFilesFromCache(teklaEnv.Id, version);
                return cacheManager.GetFileFromCache(teklaEnv.Id, version);
            }
        }
        // Also reached when the ranged download returns false without throwing.
        Trace.WriteLine(TraceMsgFormatter.FormatTraceMessage("[TeklaEnvApiClient]: " + "Failed to download: " + teklaEnv.Id + " => " + version));
        throw new DownloadFailedException("Failed to download: " + teklaEnv.Id + " => " + version);
    }

    /// <summary>
    ///  This method is used to create an environment
    /// </summary>
    /// <exception cref="EnvironmentAlreadyDefinedException"></exception>

    public async Task<bool> CreateEnvAsync(string brimetoAccessToken, string envId, string envName, string description, string sourceStorageId, string blobStorageId, VersionedBlobType environmentType)
    {
        string url = apiUrl + envId;

        EnvironmentCreationDefinition newEnv = new EnvironmentCreationDefinition
        {
            Id = envId,
            Name = envName,
            SourceStorageId = sourceStorageId,
            BlobStorageId = blobStorageId,
            Description = description,
            Type = environmentType
        };

        try
        {
            string responseString = await HttpHelpers.PostAsync(url, brimetoAccessToken, JsonSerializer.Serialize(newEnv));
            // Only this exact reply text counts as success. Any other successful body returns
            // false.
            return responseString == "Environment Initialized";
        }
        catch (BadRequestException ex)
        {
            // BadRequestException messages end with the response body, so this matches when the
            // service's body ends with that sentence. Other bad requests fall through and return
            // false, and other exception types propagate.
            if (ex.Message.EndsWith("Env " + envName + " already exists"))
            {
                throw new EnvironmentAlreadyDefinedException(envName, ex);
            }
        }
        return false;
    }
    /// <summary>
    ///  This method is used to upload zip file async
    /// </summary>
    /// <exception cref="System.ArgumentNullException"></exception>
    /// <exception cref="System.IO.FileNotFoundException"></exception>
    public async Task<BackgroundJobStatus?> UploadEnvironmentZipFileAsync(string brimetoAccessToken, string envId, string filePath, string mainTsVersion, string packageVersion = null)
    {
        // The checks run in order: empty path, then empty id, then file existence. A missing file
        // is reported only after both strings pass.
        if (string.IsNullOrEmpty(filePath))
        {
            throw new System.ArgumentNullException("File Path Cant Be Null");
        }

        if (string.IsNullOrEmpty(envId))
        {
            throw new System.ArgumentNullException("Env Id Cant Be Null");
        }

        if (!System.IO.File.Exists(filePath))
        {
            throw new System.IO.FileNotFoundException(filePath + " doesnt exist");
        }

        // A null packageVersion leaves that parameter empty, for example
        // "env1?&mainTsVersion=5&packageVersion=".
        string apiQuery = envId + "?&mainTsVersion=" + mainTsVersion + "&packageVersion=" + packageVersion;


        string data = await HttpHelpers.UploadFileAsync(apiUrl, apiQuery, brimetoAccessToken, filePath);

        // HttpHelpers.UploadFileAsync returns an empty string when the single PUT or any batch
        // PATCH gets a non-success status. That becomes a Failed job status instead of an
        // exception.
        if (string.IsNullOrEmpty(data))
        {
            return new BackgroundJobStatus
            {
                ErrorMessage = "Failed to create upload Job",
                State = UploadJobState.Failed,
            };
        }

        return JsonSerializer.Deserialize<BackgroundJobStatus>(data, new JsonSerializerOptions { PropertyNameCaseInsensitive = true });


    }
    /// <summary>
    ///  This method is used to get last version of environment async
    /// </summary>
    public async Task<string?> GetLastVersionOfEnvironmentAsync(string brimetoAccessToken, string envId, string mainTsVersion)
    {
        // Returns the reply body as is, with no JSON parsing.
        string endPointUrlToGetStorage = apiUrl + envId + "/version/" + mainTsVersion + "/latest";

        return await HttpHelpers.GetAsync(endPointUrlToGetStorage, brimetoAccessToken);
    }
    /// <summary>
    ///  This method is used to get last version of environment
    /// </summary>
    public string? GetLastVersionOfEnvironment(string brimetoAccessToken, string envId, string mainTsVersion)
    {
        string endPointUrlToGetStorage = apiUrl + envId + "/version/" + mainTsVersion + "/latest";

        return HttpHelpers.Get(endPointUrlToGetStorage, brimetoAccessToken);
    }
    /// <summary>
    /// This method is used to get versions of environment async
    /// </summary>
    public async Task<string[]> GetVersionsOfEnvironment(string brimetoAccessToken, string envId, string mainTsVersion)
    {
        string endPointUrlToGetStorage = apiUrl + envId + "/version/" + mainTsVersion;

        string data = await HttpHelpers.GetAsync(endPointUrlToGetStorage, brimetoAccessToken);
        var versions = JsonSerializer.Deserialize<string[]>(data, new JsonSerializerOptions { PropertyNameCaseInsensitive = true });
        // A JSON null body yields an empty array instead of null.
        return versions ?? Array.Empty<string>();
    }

    #region private methods


    public async Task<UserRole> GetRole(string brimetoAccessToken)
    {
        string endPointUrlToGetStorage = apiUrl + "roles";

        string data = await HttpHelpers.GetAsync(endPointUrlToGetStorage, brimetoAccessToken);

        return JsonSerializer.Deserialize<UserRole>(data, new JsonSerializerOptions { PropertyNameCaseInsensitive = true });
    }


    /// <summary>
    /// Both a null input and a JSON null body map to an empty array, so callers can iterate the
    /// result without a null check. Malformed JSON still throws JsonException.
    /// </summary>
    private static TeklaEnvironmentDefinition[] GetEnvironmentsFromJson(string? envData)
    {
        if (envData == null)
        {
            return Array.Empty<TeklaEnvironmentDefinition>();
        }

        TeklaEnvironmentDefinition[]? environments = JsonSerializer.Deserialize<TeklaEnvironmentDefinition[]>(envData, new JsonSerializerOptions { PropertyNameCaseInsensitive = true });

        if (environments == null)
        {
            return Array.Empty<TeklaEnvironmentDefinition>();
        }

        return environments;
    }

    /// <summary>
    /// Unlike the array variant, a null input or a JSON null body gives null.
    /// </summary>
    private static TeklaEnvironmentDefinition? GetEnvironmentFromJson(string? envData)
    {
        if (envData == null)
        {
            return null;
        }

        TeklaEnvironmentDefinition? environment = JsonSerializer.Deserialize<TeklaEnvironmentDefinition>(envData, new JsonSerializerOptions { PropertyNameCaseInsensitive = true });

        if (environment == null)
        {
            return null;
        }

        return environment;
    }


    #endregion

    /// <summary>
    /// apiUrl already ends with "/", so the path here is appended directly.
    /// </summary>
    public async Task<bool> UpdateEnvironmentBlobStorage(string brimetoAccessToken, string id, string newBlobStorageId, string additionalBlobStorageIds)
    {
        // additionalBlobStorageIds is placed as a single path segment exactly as given. The PUT
        // carries an empty JSON body, and the reply is read as a JSON true or false.
        string endPointUrl = apiUrl + id + "/replaceblobstorage/" + newBlobStorageId + "/" + additionalBlobStorageIds;
        var envData = await HttpHelpers.PutAsync(endPointUrl, brimetoAccessToken, "");
        return JsonSerializer.Deserialize<bool>(envData, new JsonSerializerOptions { PropertyNameCaseInsensitive = true });
    }
}
