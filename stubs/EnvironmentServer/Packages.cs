// Stand-in for the environment web service: package definitions, their package versions, and metadata.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using NuGet.Versioning;
using Tekla.Environment.Api.ContractTypes;

namespace EnvironmentServer;

public partial class StandInServer
{
    private readonly Dictionary<string, PackageDefinition> packageDefinitions = new();
    private readonly Dictionary<string, Action<byte[]>> uploadLinks = new();
    private readonly Dictionary<string, MetadataDefinitionResponseBody> metadataDefinitions = new();
    private readonly Dictionary<long, (List<MetadataPair> Owner, MetadataPair Pair)> metadata = new();
    private long lastMetadataId;

    private Reply Packages(Request request, string[] s)
    {
        Reply partial = PartialUpload(request, s, file => StartPackageUpload(request, s[1], file));
        if (partial != null)
        {
            return partial;
        }

        PackageDefinition definition = Find(packageDefinitions, s.FirstOrDefault(), "Package definition");
        if (s.Length == 1)
        {
            request.Expect("PUT", true);
            return StartPackageUpload(request, s[0], SaveUpload(request));
        }

        if (s.Length == 2)
        {
            request.Expect("POST", s[1] == "uploadUrl");
            string version = NewPackageVersion(definition, request.Query["packageVersion"]);
            List<MetadataPair> pairs = CheckPairs(request.Body<UploadPackageDefinition>().Metadata);
            string key = Guid.NewGuid().ToString("N");
            string userId = current.UserId;
            uploadLinks[key] = bytes =>
            {
                string file = System.IO.Path.Combine(dataDir, "upload-" + key);
                System.IO.File.WriteAllBytes(file, bytes);
                AddPackage(definition, version, pairs, file, userId);
            };
            return Reply.Text(BaseUrl + "blobs/" + key);
        }

        request.Expect("GET", s.Length == 3 && (s[2] == "downloadUrl" || s[2] == "download"));
        string packageFile = definition.Files.TryGetValue(s[1], out string found) ? found : throw new HttpError(404, "No version " + s[1] + " of " + s[0]);
        string range = request.Headers["Range"];
        if (s[2] == "downloadUrl" || range == null || range.StartsWith("bytes=0-"))
        {
            definition.Body.Packages.First(p => p.Version == s[1]).DownloadCount++;
        }

        return s[2] == "downloadUrl"
            ? DownloadLink(definition.BlobStorageId, packageFile)
            : RangedFile(request, packageFile, s[0], s[1]);
    }

    private Reply StartPackageUpload(Request request, string id, string uploadedFile)
    {
        PackageDefinition definition = Find(packageDefinitions, id, "Package definition");
        string metadataJson = request.Query["metadataJson"];
        List<MetadataPair> pairs = CheckPairs(string.IsNullOrEmpty(metadataJson) ? null : JsonSerializer.Deserialize<List<MetadataPair>>(metadataJson, ReadOptions));
        string version = NewPackageVersion(definition, request.Query["packageVersion"]);
        string userId = current.UserId;
        return StartUploadJob(uploadedFile, file => AddPackage(definition, version, pairs, file, userId));
    }

    private string NewPackageVersion(PackageDefinition definition, string version)
    {
        if (string.IsNullOrEmpty(version))
        {
            return NextVersion(definition.Files.Keys, "1.0.0");
        }

        if (definition.Files.ContainsKey(NuGetVersion.Parse(version).OriginalVersion))
        {
            throw new HttpError(400, "Version " + version + " of " + definition.Body.Id + " already exists");
        }

        return version;
    }

    private void AddPackage(PackageDefinition definition, string version, List<MetadataPair> pairs, string file, string userId)
    {
        if (definition.Files.ContainsKey(version))
        {
            throw new InvalidOperationException("Version " + version + " of " + definition.Body.Id + " already exists");
        }

        definition.Files[version] = StoreFile(file, "packages", definition.Body.Id, version);
        definition.Body.Packages.Add(new PackageResponseBody
        {
            Version = version,
            PackageDefinitionId = definition.Body.Id,
            Metadata = pairs,
            UtcCreatedAt = DateTime.UtcNow,
            CreatedBy = userId,
        });
    }

    private Reply PackageDefinitions(Request request, string[] s)
    {
        if (s.Length == 0 && request.Method == "GET")
        {
            return Reply.Json(packageDefinitions.Values.Select(d => d.Body).ToList());
        }

        if (s.Length == 0)
        {
            request.Expect("POST", true);
            var body = request.Body<PackageDefinitionRequestBody>();
            if (string.IsNullOrEmpty(body.Id) || packageDefinitions.ContainsKey(body.Id))
            {
                throw new HttpError(400, "Package definition " + body.Id + " already exists or has no id");
            }

            var definition = new PackageDefinition
            {
                Body = new PackageDefinitionResponseBody { Id = body.Id, CreatedBy = current.UserId, CreatedByOrganization = body.OrganizationId ?? current.OrganizationId, UtcCreatedAt = DateTime.UtcNow },
            };
            Update(definition, body);
            packageDefinitions[body.Id] = definition;
            return Reply.Json(definition.Body);
        }

        if (s.Length == 1 && s[0] == "searches" && request.Method == "POST")
        {
            var search = request.Body<PackageDefinitionSearchRequest>();
            return Reply.Json(packageDefinitions.Values.Select(d => d.Body)
                .Where(d => string.IsNullOrEmpty(search.Keyword)
                    || d.Id.StartsWith(search.Keyword, StringComparison.OrdinalIgnoreCase)
                    || d.DisplayName.IndexOf(search.Keyword, StringComparison.OrdinalIgnoreCase) >= 0)
                .Where(d => (search.MetadataList ?? new List<MetadataSearchRequest>())
                    .All(m => d.Metadata.Any(p => p.MetadataDefinitionId == m.MetadataDefinitionId && p.Value == m.Value)))
                .ToList());
        }

        PackageDefinition found = Find(packageDefinitions, s[0], "Package definition");
        if (s.Length == 1 && request.Method == "PATCH")
        {
            Update(found, request.Body<PackageDefinitionRequestBody>());
            return Reply.Json(found.Body);
        }

        if (s.Length == 1)
        {
            request.Expect("GET", true);
            return Reply.Json(found.Body);
        }

        request.Expect("GET", s.Length == 2 && (s[1] == "versions" || s[1] == "lastversion"));
        string constraint = request.Query["versionConstraint"];
        VersionRange range = string.IsNullOrEmpty(constraint) ? VersionRange.All
            : VersionRange.TryParse(constraint, out VersionRange parsed) ? parsed : throw new HttpError(400, "Invalid version constraint " + constraint);
        List<string> versions = found.Files.Keys.Where(v => range.Satisfies(NuGetVersion.Parse(v))).OrderBy(NuGetVersion.Parse).ToList();
        if (s[1] == "versions")
        {
            return Reply.Json(versions);
        }

        return versions.Count == 0 ? throw new HttpError(404, "No version of " + s[0] + " matches " + constraint) : Reply.Text(versions.Last());
    }

    private void Update(PackageDefinition definition, PackageDefinitionRequestBody body)
    {
        definition.Body.DisplayName = body.DisplayName;
        definition.Body.Description = body.Description;
        definition.Body.Thumbnail = body.Thumbnail;
        definition.Body.Metadata = body.Metadata == null ? definition.Body.Metadata : CheckPairs(body.Metadata);
        definition.Body.UpdatedBy = current.UserId;
        definition.Body.UtcUpdatedAt = DateTime.UtcNow;
        definition.BlobStorageId = body.BlobStorageSettingsDefinitionStorageId;
    }

    private Reply Metadata(Request request, string[] s)
    {
        request.Expect(s.Length == 1 && (s[0] == "package" || s[0] == "packageDefinition") ? "POST" : "DELETE", s.Length == 1);
        if (request.Method == "DELETE")
        {
            var (owner, pair) = Find(metadata, long.TryParse(s[0], out long id) ? id : -1, "Metadata");
            owner.Remove(pair);
            metadata.Remove(id);
            return Reply.Text("");
        }

        var body = request.Body<PackageMetadataRequestBody>();
        PackageDefinition definition = Find(packageDefinitions, body.PackageDefinitionId, "Package definition");
        List<MetadataPair> target = s[0] == "packageDefinition"
            ? definition.Body.Metadata
            : (definition.Body.Packages.FirstOrDefault(p => p.Version == body.PackageVersion) ?? throw new HttpError(404, "No version " + body.PackageVersion)).Metadata;

        var newPair = CheckPairs(new List<MetadataPair> { new() { MetadataDefinitionId = body.MetadataDefinitionId, Value = body.Value } })[0];
        MetadataDefinitionResponseBody metadataDefinition = metadataDefinitions[newPair.MetadataDefinitionId];
        if (!metadataDefinition.MultipleValuesAllowed)
        {
            // A single-valued definition keeps only the newest value.
            foreach (var old in metadata.Where(m => m.Value.Owner == target && m.Value.Pair.MetadataDefinitionId == newPair.MetadataDefinitionId).ToList())
            {
                metadata.Remove(old.Key);
            }

            target.RemoveAll(p => p.MetadataDefinitionId == newPair.MetadataDefinitionId);
        }

        target.Add(newPair);
        metadata[++lastMetadataId] = (target, newPair);
        return Reply.Json(new MetadataResponseBody { Id = lastMetadataId, MetadataDefinition = metadataDefinition, Value = newPair.Value });
    }

    /// <summary>
    /// Each pair must name a known definition and hold a value it allows (an object value must be JSON).
    /// </summary>
    private List<MetadataPair> CheckPairs(List<MetadataPair> pairs)
    {
        foreach (MetadataPair pair in pairs ?? new List<MetadataPair>())
        {
            MetadataDefinitionResponseBody definition = Find(metadataDefinitions, pair.MetadataDefinitionId, "Metadata definition");
            if (definition.AllowedValues != null && definition.AllowedValues.Count > 0 && !definition.AllowedValues.Contains(pair.Value))
            {
                throw new HttpError(400, "Value " + pair.Value + " is not allowed for " + definition.Id);
            }

            if (definition.Type == MetadataType.ObjectType)
            {
                try
                {
                    JsonDocument.Parse(pair.Value).Dispose();
                }
                catch (JsonException)
                {
                    throw new HttpError(400, "Value of " + definition.Id + " is not a JSON object");
                }
            }
        }

        return pairs ?? new List<MetadataPair>();
    }

    private Reply MetadataDefinitions(Request request, string[] s)
    {
        if (s.Length == 1)
        {
            request.Expect("DELETE", true);
            Find(metadataDefinitions, s[0], "Metadata definition");
            metadataDefinitions.Remove(s[0]);
            return Reply.Text("");
        }

        if (request.Method == "GET")
        {
            return Reply.Json(metadataDefinitions.Values.ToArray());
        }

        request.Expect(request.Method == "PATCH" ? "PATCH" : "POST", s.Length == 0);
        var body = request.Body<MetadataDefinitionRequestBody>();
        if (request.Method == "POST" && (string.IsNullOrEmpty(body.Id) || metadataDefinitions.ContainsKey(body.Id)))
        {
            throw new HttpError(400, "Metadata definition " + body.Id + " already exists or has no id");
        }

        if (!string.IsNullOrEmpty(body.ParentId) && !metadataDefinitions.ContainsKey(body.ParentId))
        {
            throw new HttpError(400, "No parent metadata definition " + body.ParentId);
        }

        MetadataDefinitionResponseBody definition = request.Method == "POST"
            ? new MetadataDefinitionResponseBody { Id = body.Id, CreatedBy = current.UserId, UtcCreatedAt = DateTime.UtcNow }
            : Find(metadataDefinitions, body.Id, "Metadata definition");
        definition.Name = body.Name;
        definition.Description = body.Description;
        definition.Type = body.Type;
        definition.AllowedValues = body.AllowedValues;
        definition.MultipleValuesAllowed = body.MultipleValuesAllowed;
        definition.UpdatedBy = current.UserId;
        definition.UtcUpdatedAt = DateTime.UtcNow;
        metadataDefinitions[body.Id] = definition;
        return Reply.Json(definition);
    }

    private class PackageDefinition
    {
        public PackageDefinitionResponseBody Body;
        public string BlobStorageId;

        /// <summary>
        /// Version to the stored package file.
        /// </summary>
        public Dictionary<string, string> Files = new();
    }
}
