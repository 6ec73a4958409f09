/*
 * Sets up a shared test environment. The constructor makes a unique temp folder and starts a
 * StandInServer with its data there, on a loopback port chosen by FreePort. It registers one valid
 * and one expired token, then builds an EnvironmentClient with a disk cache in the same folder.
 * Upload writes a zip with Zip, sends it with Token and polls through WaitForJob until the job
 * leaves Queued or Processing. Dispose stops the server before deleting the folder, which holds
 * the server data, cache and zips.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using EnvironmentServer;
using Tekla.Environment.Api.Client;
using Tekla.Environment.Api.ContractTypes;

namespace EnvironmentApi.Tests;

/// <summary>
/// Runs the stand-in server in-process on a free loopback port, with a working folder.
/// </summary>
public sealed class ServerFixture : IDisposable
{
    public const string Token = "access-token";

    public ServerFixture()
    {
        Folder = Path.Combine(Path.GetTempPath(), "EnvironmentApiTests-" + Guid.NewGuid().ToString("N"));
        Server = Start(Path.Combine(Folder, "server"));
        // Token stays valid for an hour from setup; expired-token is already an hour past expiry,
        // for tests of rejected credentials.
        Server.AddToken(Token, "user-1", "org-1", DateTime.UtcNow.AddHours(1));
        Server.AddToken("expired-token", "user-1", "org-1", DateTime.UtcNow.AddHours(-1));
        Cache = new DiskCacheManager(Directory.CreateDirectory(Path.Combine(Folder, "cache")).FullName);
        Environments = new EnvironmentClient(Server.BaseUrl, Cache);
    }

    public string Folder { get; }

    public StandInServer Server { get; }

    public DiskCacheManager Cache { get; }

    public EnvironmentClient Environments { get; }

    public static StandInServer Start(string dataDir)
    {
        var server = new StandInServer(FreePort(), dataDir);
        server.Start();
        return server;
    }

    public static int FreePort()
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        // Binding to port 0 makes the system pick an unused port, which is read back from
        // LocalEndpoint; stopping the probe frees it for the server.
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        return port;
    }

    /// <summary>
    /// A package zip holding the given entries; padding adds an incompressible entry of that many bytes.
    /// </summary>
    public static string Zip(string path, Dictionary<string, string> entries, int padding = 0)
    {
        using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create))
        {
            foreach (var entry in entries)
            {
                using var writer = new StreamWriter(zip.CreateEntry(entry.Key).Open());
                writer.Write(entry.Value);
            }

            if (padding > 0)
            {
                var bytes = new byte[padding];
                // The fixed seed gives the same bytes every run, and with NoCompression the
                // entry's stored size stays equal to padding.
                new Random(1).NextBytes(bytes);
                using Stream stream = zip.CreateEntry("tools/data.bin", CompressionLevel.NoCompression).Open();
                stream.Write(bytes, 0, bytes.Length);
            }
        }

        return path;
    }

    public async Task<BackgroundJobStatus> WaitForJob(BackgroundJobStatus job)
    {
        // Polls at most 200 times, 50 ms apart (about 10 s). It returns whatever the last status
        // was, so a caller must still check State.
        for (int i = 0; i < 200 && job.State is UploadJobState.Queued or UploadJobState.Processing; i++)
        {
            Thread.Sleep(50);
            job = await Environments.GetUploadJobStatus(Token, job.Id);
        }

        return job;
    }

    /// <summary>
    /// Uploads one version of an environment or template through the client and waits for its job.
    /// </summary>
    public async Task<BackgroundJobStatus> Upload(string id, string mainVersion, string version, Dictionary<string, string> entries, int padding = 0)
    {
        // Naming the zip by id and version keeps uploads of different versions from overwriting
        // one another's file.
        string zip = Zip(Path.Combine(Folder, id + "-" + version + ".zip"), entries, padding);
        return await WaitForJob(await Environments.UploadEnvironmentZipFileAsync(Token, id, zip, mainVersion, version));
    }

    public void Dispose()
    {
        Server.Stop();
        Directory.Delete(Folder, true);
    }
}
