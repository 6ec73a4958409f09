// Stand-in for the environment web service: environments and templates, their versions, uploads and downloads.
using System;
using System.Collections.Generic;
using System.Linq;
using NuGet.Versioning;
using Tekla.Environment.Api.ContractTypes;

namespace EnvironmentServer;

public partial class StandInServer
{
    private readonly Dictionary<string, VersionedBlob> blobs = new();

    /// <summary>
    /// Routes under / (environments) and /template/ (templates); both are versioned blobs, told
    /// apart by their type.
    /// </summary>
    private Reply VersionedBlobs(Request request, string[] s, VersionedBlobType type)
    {
        Reply partial = PartialUpload(request, s, file => StartBlobUpload(request, s[1], file));
        if (partial != null)
        {
            return partial;
        }

        string mainVersion = request.Query["mainTsVersion"];
        if (s.Length == 0)
        {
            request.Expect("GET", true);
            var listed = blobs.Values.Where(b => b.Type == type && (string.IsNullOrEmpty(mainVersion) || b.Versions.ContainsKey(mainVersion)));
            return type == VersionedBlobType.Template
                ? Reply.Json(listed.Select(b => new TemplateInformation { Id = b.Id, Name = b.Name }).ToArray())
                : Reply.Json(listed.Select(b => b.Definition()).ToArray());
        }

        if (s.Length == 1 && request.Method == "POST")
        {
            return CreateBlob(request.Body<EnvironmentCreationDefinition>(), s[0]);
        }

        if (s.Length == 1 && request.Method == "PUT")
        {
            return StartBlobUpload(request, s[0], SaveUpload(request));
        }

        VersionedBlob blob = blobs.TryGetValue(s[0], out var found) && found.Type == type ? found : throw new HttpError(404, "No " + type + " " + s[0]);
        switch (s.Length > 1 ? s[1] : "")
        {
            case "":
                request.Expect("GET", true);
                return Reply.Json(blob.Definition());
            case "version":
                request.Expect("GET", s.Length == 3 || (s.Length == 4 && s[3] == "latest"));
                var versions = blob.Versions.TryGetValue(s[2], out var list) ? list.Keys.OrderBy(NuGetVersion.Parse).ToArray() : new string[0];
                if (s.Length == 3)
                {
                    return Reply.Json(versions);
                }

                return versions.Length == 0 ? throw new HttpError(404, "No version for " + s[2]) : Reply.Text(versions.Last());
            case "downloadUrl":
                request.Expect("GET", s.Length == 3);
                return DownloadLink(blob.BlobStorageId, blob.File(s[2]));
            case "download":
                request.Expect("GET", s.Length == 3);
                return RangedFile(request, blob.File(s[2]), blob.Id, s[2]);
            case "environments":
                request.Expect("GET", s.Length == 2 && type == VersionedBlobType.Template);
                return Reply.Json(blobs.Values
                    .Where(b => b.Type == VersionedBlobType.Environment && b.Versions.Keys.Intersect(blob.Versions.Keys).Any())
                    .Select(b => b.Id).ToArray());
            case "replaceblobstorage":
                request.Expect("PUT", s.Length == 4);
                blob.BlobStorageId = s[2];
                blob.AdditionalBlobStorageIds = s[3];
                return Reply.Json(true);
            default:
                throw new HttpError(404, "No route for /" + string.Join("/", s));
        }
    }

    private Reply CreateBlob(EnvironmentCreationDefinition definition, string id)
    {
        if (blobs.ContainsKey(id) || blobs.Values.Any(b => b.Name == definition.Name))
        {
            throw new HttpError(400, "Env " + definition.Name + " already exists");
        }

        blobs[id] = new VersionedBlob
        {
            Id = id,
            Name = definition.Name,
            Description = definition.Description,
            Type = definition.Type,
            BlobStorageId = definition.BlobStorageId,
            SourceStorageId = definition.SourceStorageId,
        };
        return Reply.Text("Environment Initialized");
    }

    /// <summary>
    /// Queues the upload of one version for a main version; without packageVersion the next patch
    /// version is taken.
    /// </summary>
    private Reply StartBlobUpload(Request request, string id, string uploadedFile)
    {
        VersionedBlob blob = Find(blobs, id, "Environment");
        string mainVersion = request.Query["mainTsVersion"];
        if (string.IsNullOrEmpty(mainVersion))
        {
            throw new HttpError(400, "mainTsVersion is required");
        }

        return StartUploadJob(uploadedFile, file =>
        {
            if (!blob.Versions.TryGetValue(mainVersion, out var versions))
            {
                blob.Versions[mainVersion] = versions = new Dictionary<string, string>();
            }

            string version = request.Query["packageVersion"];
            version = string.IsNullOrEmpty(version) ? NextVersion(versions.Keys, mainVersion + ".0") : NuGetVersion.Parse(version).OriginalVersion;
            if (versions.ContainsKey(version))
            {
                throw new InvalidOperationException("Version " + version + " of " + id + " already exists");
            }

            versions[version] = StoreFile(file, "blobs", id, version);
        });
    }

    private class VersionedBlob
    {
        public string Id;
        public string Name;
        public string Description;
        public VersionedBlobType Type;
        public string BlobStorageId;
        public string AdditionalBlobStorageIds;
        public string SourceStorageId;

        /// <summary>
        /// Main version, then version, to the stored file.
        /// </summary>
        public Dictionary<string, Dictionary<string, string>> Versions = new();

        public string File(string version) =>
            Versions.Values.Select(v => v.TryGetValue(version, out string file) ? file : null).FirstOrDefault(f => f != null)
            ?? throw new HttpError(404, "No version " + version + " of " + Id);

        public object Definition() => new { Name, Type, Id, SupportedTeklaVersions = Versions.Keys.ToList() };
    }
}
