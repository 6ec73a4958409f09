// Stand-in for the environment web service: the listener, the bearer-token check, the routing and the upload jobs.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using NuGet.Versioning;
using Tekla.Environment.Api.ContractTypes;

namespace EnvironmentServer;

/// <summary>
/// Answers the routes the environment client calls, on http://127.0.0.1:PORT/, keeping its records
/// in memory and the package files under the data folder.
/// </summary>
public partial class StandInServer
{
    private static readonly JsonSerializerOptions ReadOptions = new() { PropertyNameCaseInsensitive = true };

    private readonly HttpListener listener = new();
    private readonly string dataDir;
    private readonly object sync = new();
    private readonly Dictionary<string, Caller> tokens = new();
    private readonly Dictionary<long, BackgroundJobStatus> jobs = new();
    private readonly Dictionary<string, string> partialUploads = new();
    private readonly Dictionary<string, string> downloadLinks = new();
    private long lastJobId;

    /// <summary>
    /// The caller of the request being routed (routing runs under the lock).
    /// </summary>
    private Caller current;

    public StandInServer(int port, string dataDir)
    {
        BaseUrl = "http://127.0.0.1:" + port + "/";
        this.dataDir = dataDir;
        Directory.CreateDirectory(dataDir);
        listener.Prefixes.Add(BaseUrl);
    }

    public string BaseUrl { get; }

    /// <summary>
    /// Accepts a bearer token for a user of an organization until the given time.
    /// </summary>
    public void AddToken(string token, string userId, string organizationId, DateTime expiresUtc)
    {
        lock (sync)
        {
            tokens[token] = new Caller { UserId = userId, OrganizationId = organizationId, ExpiresUtc = expiresUtc };
        }
    }

    public void Start()
    {
        listener.Start();
        new Thread(() =>
        {
            while (listener.IsListening)
            {
                try
                {
                    HttpListenerContext context = listener.GetContext();
                    ThreadPool.QueueUserWorkItem(_ => Handle(context));
                }
                catch (Exception)
                {
                    // The listener was stopped.
                }
            }
        }) { IsBackground = true }.Start();
    }

    public void Stop()
    {
        listener.Stop();
        listener.Close();
    }

    private void Handle(HttpListenerContext context)
    {
        try
        {
            var request = new Request(context.Request);
            Reply reply;
            if (request.Segments.FirstOrDefault() == "blobs")
            {
                // Download and upload links carry their own random key instead of a token.
                reply = Blob(request);
            }
            else
            {
                Caller caller = Authenticate(context.Request.Headers["Authorization"]);
                lock (sync)
                {
                    reply = Route(request, caller);
                }
            }

            reply.Send(context.Response);
        }
        catch (HttpError error)
        {
            var reply = Reply.Text(error.Message, error.Status);
            if (error.Authenticate != null)
            {
                reply.Headers["WWW-Authenticate"] = error.Authenticate;
            }
            reply.Send(context.Response);
        }
        catch (Exception exception)
        {
            Console.Error.WriteLine(exception);
            Reply.Text(exception.Message, 500).Send(context.Response);
        }
    }

    private Caller Authenticate(string authorization)
    {
        if (authorization == null || !authorization.StartsWith("Bearer "))
        {
            throw new HttpError(401, "No token") { Authenticate = "Bearer" };
        }

        lock (sync)
        {
            if (!tokens.TryGetValue(authorization.Substring(7).Trim(), out Caller caller))
            {
                throw new HttpError(401, "Unauthorized") { Authenticate = "Bearer error=\"invalid_token\", error_description=\"Invalid token\"" };
            }

            if (caller.ExpiresUtc < DateTime.UtcNow)
            {
                throw new HttpError(401, "Unauthorized") { Authenticate = "Bearer error=\"invalid_token\", error_description=\"The token expired at '" + caller.ExpiresUtc.ToString("u") + "'\"" };
            }

            return caller;
        }
    }

    private Reply Route(Request request, Caller caller)
    {
        current = caller;
        string[] s = request.Segments;
        string first = s.FirstOrDefault();
        switch (first)
        {
            case "auth":
                return GenerateApiToken(request);
            case "packages":
                return Packages(request, s.Skip(1).ToArray());
            case "packageDefinitions":
                return PackageDefinitions(request, s.Skip(1).ToArray());
            case "metadata":
                return Metadata(request, s.Skip(1).ToArray());
            case "metadataDefinition":
                return MetadataDefinitions(request, s.Skip(1).ToArray());
            case "permissions":
                return Permissions(request, s.Skip(1).ToArray());
            case "roles":
                return Roles(request, s.Skip(1).ToArray());
            case "template":
                return VersionedBlobs(request, s.Skip(1).ToArray(), VersionedBlobType.Template);
            case "jobs" when s.Length == 2:
                return Reply.Json(Find(jobs, long.Parse(s[1]), "Job"));
            default:
                return VersionedBlobs(request, s, VersionedBlobType.Environment);
        }
    }

    private Reply GenerateApiToken(Request request)
    {
        request.Expect("POST", request.Segments.Length == 3 && request.Segments[2] == "generate");
        var body = request.Body<GenerateApiTokenRequestBody>();
        string token = Guid.NewGuid().ToString("N");
        tokens[token] = new Caller { UserId = current.UserId, OrganizationId = body.OrganizationId ?? current.OrganizationId, ExpiresUtc = DateTime.UtcNow.AddDays(30) };
        return Reply.Text(token);
    }

    /// <summary>
    /// The three steps of a partial upload (start, chunk, finish); null when the route is not one.
    /// A finished upload is handed to startJob with its file.
    /// </summary>
    private Reply PartialUpload(Request request, string[] s, Func<string, Reply> startJob)
    {
        if (s.FirstOrDefault() != "partialupload" || s.Length < 2)
        {
            return null;
        }

        if (request.Method == "GET")
        {
            string uploadRef = Guid.NewGuid().ToString("N");
            partialUploads[uploadRef] = Path.Combine(dataDir, "upload-" + uploadRef);
            File.WriteAllBytes(partialUploads[uploadRef], new byte[0]);
            return Reply.Text(uploadRef);
        }

        if (request.Method == "PATCH")
        {
            using var file = new FileStream(Find(partialUploads, s[1], "Upload"), FileMode.Append);
            byte[] chunk = request.FilePart();
            file.Write(chunk, 0, chunk.Length);
            return Reply.Text("");
        }

        request.Expect("POST", true);
        string uploadFile = Find(partialUploads, request.Query["uploadRef"] ?? "", "Upload");
        partialUploads.Remove(request.Query["uploadRef"]);
        return startJob(uploadFile);
    }

    /// <summary>
    /// Queues a job that checks the uploaded file is a zip and then stores it; the job id is
    /// answered at once.
    /// </summary>
    private Reply StartUploadJob(string uploadedFile, Action<string> store)
    {
        var job = new BackgroundJobStatus { Id = ++lastJobId, State = UploadJobState.Queued };
        jobs[job.Id] = job;
        Task.Run(() =>
        {
            lock (sync)
            {
                job.State = UploadJobState.Processing;
            }

            try
            {
                using (ZipArchive zip = ZipFile.OpenRead(uploadedFile))
                {
                    if (zip.Entries.Count == 0)
                    {
                        throw new InvalidDataException("The zip file is empty");
                    }
                }

                lock (sync)
                {
                    store(uploadedFile);
                    job.State = UploadJobState.Completed;
                }
            }
            catch (Exception exception)
            {
                lock (sync)
                {
                    job.ErrorMessage = exception.Message;
                    job.State = UploadJobState.Failed;
                }
            }
        });
        return Reply.Json(job);
    }

    private string SaveUpload(Request request)
    {
        string file = Path.Combine(dataDir, "upload-" + Guid.NewGuid().ToString("N"));
        File.WriteAllBytes(file, request.FilePart());
        return file;
    }

    private string StoreFile(string uploadedFile, string folder, string id, string version)
    {
        string target = Path.Combine(dataDir, folder, id, version + ".nupkg");
        Directory.CreateDirectory(Path.GetDirectoryName(target));
        File.Copy(uploadedFile, target, true);
        File.Delete(uploadedFile);
        return target;
    }

    /// <summary>
    /// A link to the file through /blobs/KEY, standing for a storage URL; available only when the
    /// owner names a blob storage.
    /// </summary>
    private Reply DownloadLink(string blobStorageId, string file)
    {
        if (string.IsNullOrEmpty(blobStorageId))
        {
            throw new HttpError(400, "No download URL: no blob storage is set");
        }

        string key = Guid.NewGuid().ToString("N");
        downloadLinks[key] = file;
        return Reply.Text(BaseUrl + "blobs/" + key + "?sv=" + DateTime.UtcNow.ToString("yyyyMMddHHmmss"));
    }

    private Reply Blob(Request request)
    {
        lock (sync)
        {
            string key = request.Segments.Length == 2 ? request.Segments[1] : "";
            if (request.Method == "PUT")
            {
                Find(uploadLinks, key, "Upload link")(request.RawBody);
                uploadLinks.Remove(key);
                return Reply.Text("");
            }

            return new Reply { Body = File.ReadAllBytes(Find(downloadLinks, key, "Blob")), ContentType = "application/octet-stream" };
        }
    }

    /// <summary>
    /// Serves one byte range of a file, named for the caller's cache as ID.VERSION.nupkg.
    /// </summary>
    private static Reply RangedFile(Request request, string file, string id, string version)
    {
        byte[] all = File.ReadAllBytes(file);
        string range = request.Headers["Range"] ?? "bytes=0-" + (all.Length - 1);
        string[] bounds = range.Substring(range.IndexOf('=') + 1).Split('-');
        long start = long.Parse(bounds[0]);
        long end = Math.Min(bounds[1] == "" ? all.Length - 1 : long.Parse(bounds[1]), all.Length - 1);
        if (start >= all.Length)
        {
            throw new HttpError(416, "Range not satisfiable");
        }

        var reply = new Reply { Status = 206, ContentType = "application/octet-stream", Body = new byte[end - start + 1] };
        Array.Copy(all, start, reply.Body, 0, reply.Body.Length);
        reply.Headers["Content-Range"] = "bytes " + start + "-" + end + "/" + all.Length;
        // Unquoted, as web frameworks write a plain token: the client keeps the value as it is.
        reply.Headers["Content-Disposition"] = "attachment; filename=" + id + "." + version + ".nupkg";
        return reply;
    }

    /// <summary>
    /// The next patch version after the newest, or first when there is none.
    /// </summary>
    private static string NextVersion(IEnumerable<string> versions, string first)
    {
        NuGetVersion last = versions.Select(NuGetVersion.Parse).OrderBy(v => v).LastOrDefault();
        return last == null ? first : new NuGetVersion(last.Major, last.Minor, last.Patch + 1).ToNormalizedString();
    }

    private static TValue Find<TKey, TValue>(Dictionary<TKey, TValue> table, TKey key, string what)
    {
        if (key == null || !table.TryGetValue(key, out TValue value))
        {
            throw new HttpError(404, what + " " + key + " not found");
        }

        return value;
    }

    private class Caller
    {
        public string UserId;
        public string OrganizationId;
        public DateTime ExpiresUtc;
    }

    private class HttpError : Exception
    {
        public HttpError(int status, string message) : base(message)
        {
            Status = status;
        }

        public int Status { get; }

        public string Authenticate { get; set; }
    }

    private class Request
    {
        public Request(HttpListenerRequest request)
        {
            Method = request.HttpMethod;
            Headers = request.Headers;
            ContentType = request.ContentType;
            Segments = request.Url.AbsolutePath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).Select(Uri.UnescapeDataString).ToArray();
            Query = HttpUtility.ParseQueryString(request.Url.Query);
            using var body = new MemoryStream();
            request.InputStream.CopyTo(body);
            RawBody = body.ToArray();
        }

        public string Method { get; }
        public NameValueCollection Headers { get; }
        public string ContentType { get; }
        public string[] Segments { get; }
        public NameValueCollection Query { get; }
        public byte[] RawBody { get; }

        public T Body<T>() => JsonSerializer.Deserialize<T>(RawBody, ReadOptions) ?? throw new HttpError(400, "A body is required");

        public void Expect(string method, bool pathMatches)
        {
            if (!pathMatches || Method != method)
            {
                throw new HttpError(404, "No route for " + Method + " /" + string.Join("/", Segments));
            }
        }

        /// <summary>
        /// The bytes of the file part of a multipart/form-data body.
        /// </summary>
        public byte[] FilePart()
        {
            string boundaryParameter = (ContentType ?? "").Split(';').Select(p => p.Trim()).FirstOrDefault(p => p.StartsWith("boundary="))
                ?? throw new HttpError(400, "A multipart body is required");
            byte[] boundary = Encoding.ASCII.GetBytes("\r\n--" + boundaryParameter.Substring(9).Trim('"'));
            int partStart = IndexOf(RawBody, boundary, 0, 2);
            while (partStart >= 0)
            {
                int headerEnd = IndexOf(RawBody, Encoding.ASCII.GetBytes("\r\n\r\n"), partStart, 0);
                int partEnd = IndexOf(RawBody, boundary, headerEnd, 0);
                if (headerEnd < 0 || partEnd < 0)
                {
                    break;
                }

                if (Encoding.UTF8.GetString(RawBody, partStart, headerEnd - partStart).Contains("filename"))
                {
                    byte[] file = new byte[partEnd - headerEnd - 4];
                    Array.Copy(RawBody, headerEnd + 4, file, 0, file.Length);
                    return file;
                }

                partStart = partEnd + boundary.Length;
            }

            throw new HttpError(400, "No file in the multipart body");
        }

        /// <summary>
        /// Index of the pattern from start, skipping its first skip bytes (the body's first
        /// boundary has no leading line break).
        /// </summary>
        private static int IndexOf(byte[] data, byte[] pattern, int start, int skip)
        {
            for (int i = start; i <= data.Length - pattern.Length + skip; i++)
            {
                int j = skip;
                while (j < pattern.Length && data[i + j - skip] == pattern[j])
                {
                    j++;
                }

                if (j == pattern.Length)
                {
                    return i;
                }
            }

            return -1;
        }
    }

    private class Reply
    {
        public int Status = 200;
        public string ContentType = "text/plain";
        public byte[] Body = new byte[0];
        public Dictionary<string, string> Headers = new();

        public static Reply Text(string text, int status = 200) => new() { Status = status, Body = Encoding.UTF8.GetBytes(text) };

        public static Reply Json(object value) => new() { ContentType = "application/json", Body = JsonSerializer.SerializeToUtf8Bytes(value) };

        public void Send(HttpListenerResponse response)
        {
            response.StatusCode = Status;
            response.ContentType = ContentType;
            foreach (var header in Headers)
            {
                response.AddHeader(header.Key, header.Value);
            }

            response.ContentLength64 = Body.Length;
            response.OutputStream.Write(Body, 0, Body.Length);
            response.Close();
        }
    }
}
