/*
 * Runs the environment, package, metadata, permission, role and template clients against a server
 * in this process that one ServerFixture shares across the class. Every test uses its own ids, so
 * tests leave the shared server in a state the others do not depend on. Most tests create
 * entities, upload zipped content through fixture.Upload or WaitForJob, then check what each
 * client reads back. A few tests start their own StandInServer to watch connectivity or TCP
 * connection reuse. Error codes are checked through the exception types the client throws.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading;
using System.Threading.Tasks;
using EnvironmentServer;
using Tekla.Environment.Api.Client;
using Tekla.Environment.Api.Client.Helpers;
using Tekla.Environment.Api.ContractTypes;
using Tekla.Environment.Api.ExceptionTypes;
using Xunit;

namespace EnvironmentApi.Tests;

public class EnvironmentClientTests : IClassFixture<ServerFixture>
{
    /// <summary>
    /// The fixture's token, accepted by its server for every call here except where a test passes
    /// another token on purpose.
    /// </summary>
    private const string Token = ServerFixture.Token;
    /// <summary>
    /// One file under tools/, enough content for any upload whose files a test does not inspect.
    /// </summary>
    private static readonly Dictionary<string, string> SmallPackage = new() { ["tools/readme.txt"] = "files" };
    private readonly ServerFixture fixture;
    private readonly EnvironmentClient environments;

    public EnvironmentClientTests(ServerFixture fixture)
    {
        this.fixture = fixture;
        environments = fixture.Environments;
    }

    [Fact]
    public async Task ListsAndGetsEnvironmentsAndTheirVersions()
    {
        // Two uploads under 2023.0 give the environment one supported release with two versions,
        // listed in upload order; GetLastVersionOfEnvironment returns 2023.0.10.
        await environments.CreateEnvAsync(Token, "list-env", "List Environment", "", "", "store", VersionedBlobType.Environment);
        await fixture.Upload("list-env", "2023.0", "2023.0.1", SmallPackage);
        await fixture.Upload("list-env", "2023.0", "2023.0.10", SmallPackage);

        Assert.Contains(environments.GetEnvironments(Token, "2023.0"), e => e.Id == "list-env");
        // An environment is listed only for a release it has versions in, so 1999.0 leaves it out.
        Assert.DoesNotContain(await environments.GetEnvironmentsAsync(Token, "1999.0"), e => e.Id == "list-env");
        Assert.Equal(new List<string> { "2023.0" }, (await environments.GetEnvironmentByIdAsync(Token, "list-env")).SupportedTeklaVersions);
        Assert.Equal(new[] { "2023.0.1", "2023.0.10" }, await environments.GetVersionsOfEnvironment(Token, "list-env", "2023.0"));
        Assert.Equal("2023.0.10", environments.GetLastVersionOfEnvironment(Token, "list-env", "2023.0"));
    }

    [Fact]
    public async Task InstallsAnEnvironmentFromDirectAndRangedDownloads()
    {
        // Common has a blob storage, so it comes through a download URL; the US environment has
        // none and, larger than one range, comes in two ranged requests.
        await environments.CreateEnvAsync(Token, "CommonEnvironment", "Common", "", "", "store", VersionedBlobType.Environment);
        await fixture.Upload("CommonEnvironment", "2024.0", "2024.0.0", new() { ["tools/common.ini"] = "common" });
        await environments.CreateEnvAsync(Token, "us-env", "US Environment", "", "", "", VersionedBlobType.Environment);
        // Besides the listed files, the install is expected to yield a data.bin of exactly
        // 9,100,000 bytes, the size the existing comment says needs two ranged requests.
        await fixture.Upload("us-env", "2024.0", "2024.0.3", new() { ["tools/env_usa.ini"] = "usa", ["tools/role_Steel_Detailer.ini"] = "r", ["build/props.txt"] = "b", ["lib/skip.dll"] = "x" }, 9_100_000);

        // The installer gets bin as binDir and reads bin/Env/packages.config; listing
        // CommonEnvironment 2024.0.0 there is why the common files are installed too.
        string binDir = Directory.CreateDirectory(Path.Combine(fixture.Folder, "bin", "Env")).Parent.FullName;
        File.WriteAllText(Path.Combine(binDir, "Env", "packages.config"), "<packages><package id=\"CommonEnvironment\" version=\"2024.0.0\" /></packages>");
        string envDir = Path.Combine(fixture.Folder, "data", "Environments");
        var env = new TeklaDeployedEnvironment("US Environment", "us-env", "", VersionedBlobType.Environment);
        var log = new Log();

        // On failure the logged messages become the assertion text, which shows where the install
        // stopped.
        Assert.True(await TeklaEnvDeploymentHelper.InstallEnvironmentAsync(env, "2024.0.3", envDir, binDir, log, environments, Token), string.Join("\n", log.Messages));

        // Files from tools/ and build/ land directly in the USA folder, lib/ content is skipped,
        // and role_Steel_Detailer.ini becomes the role "Steel Detailer".
        Assert.Equal(Path.Combine(envDir, "USA", "env_usa.ini"), env.EnvIniFilePath);
        Assert.Equal("Steel Detailer", env.Roles.Single().RoleName);
        Assert.Equal(9_100_000, new FileInfo(Path.Combine(envDir, "USA", "data.bin")).Length);
        Assert.True(File.Exists(Path.Combine(envDir, "USA", "props.txt")));
        Assert.False(File.Exists(Path.Combine(envDir, "USA", "lib", "skip.dll")));
        Assert.Equal("common", File.ReadAllText(Path.Combine(envDir, "common", "common.ini")));
        // version.file records the installed version, and the download is kept in the fixture's
        // cache under id and version.
        Assert.Equal("2024.0.3", File.ReadAllText(Path.Combine(envDir, "USA", "version.file")));
        Assert.NotEmpty(fixture.Cache.GetFileFromCache("us-env", "2024.0.3"));
        Assert.Contains(log.Messages, m => m.Contains("Sync US Environment...  Done"));
    }

    [Fact]
    public async Task CreatesAnEnvironmentAndUploadsALargeZipInParts()
    {
        Assert.True(await environments.CreateEnvAsync(Token, "big-env", "Big Environment", "", "src", "store", VersionedBlobType.Environment));
        // Only the id differs from the previous call, so display names must be unique as well as
        // ids.
        await Assert.ThrowsAsync<EnvironmentAlreadyDefinedException>(() => environments.CreateEnvAsync(Token, "big-env2", "Big Environment", "", "", "", VersionedBlobType.Environment));

        // With no version given, the server numbers the first upload under 2025.0 as 2025.0.0; its
        // 9,500,000 bytes go up in parts.
        var job = await fixture.Upload("big-env", "2025.0", null, SmallPackage, 9_500_000);

        Assert.Equal(UploadJobState.Completed, job.State);
        Assert.Equal(new[] { "2025.0.0" }, await environments.GetVersionsOfEnvironment(Token, "big-env", "2025.0"));
        // The test assembly is not a zip, so the upload job is expected to end Failed instead of
        // adding 2025.0.1.
        var failed = await fixture.WaitForJob(await environments.UploadEnvironmentZipFileAsync(Token, "big-env", typeof(EnvironmentClientTests).Assembly.Location, "2025.0", "2025.0.1"));
        Assert.Equal(UploadJobState.Failed, failed.State);
    }

    [Fact]
    public async Task UploadsAndDownloadsPackagesThroughTheDiskCache()
    {
        var definitions = new PackageDefinitionClient(fixture.Server.BaseUrl);
        var packages = new PackageClient(fixture.Server.BaseUrl, fixture.Cache);
        Assert.True(await definitions.CreateOrUpdatePackageDefinitionAsync(Token, "pkg-a", "Package A", "", "store", null, "org-1", new List<MetadataPair>()));
        string zip = ServerFixture.Zip(Path.Combine(fixture.Folder, "pkg-a.zip"), SmallPackage);

        // Upload is a job; WaitForJob returns its final state, which must be Completed before the
        // download below can find the package.
        var job = await fixture.WaitForJob(await packages.UploadZippedPackagesAsync(Token, "pkg-a", zip, "[]", "1.2.0"));
        string file = await packages.DownloadPackageAsync(Token, "pkg-a", "1.2.0");

        Assert.Equal(UploadJobState.Completed, job.State);
        Assert.StartsWith(fixture.Server.BaseUrl + "blobs/", await packages.GetPackageDownloadUrlAsync(Token, "pkg-a", "1.2.0"));
        Assert.StartsWith(fixture.Server.BaseUrl + "blobs/", await packages.GetUploadUrlAsync(Token, "pkg-a", "1.3.0", new List<MetadataPair>(), "key"));
        // Downloads go to the cache folder as id.version.nupkg, byte for byte the uploaded zip,
        // and a second download of the same version returns the same path.
        Assert.Equal(Path.Combine(fixture.Cache.GetCacheFolder(), "pkg-a.1.2.0.nupkg"), file);
        Assert.Equal(File.ReadAllBytes(zip), File.ReadAllBytes(file));
        Assert.Equal(file, await packages.DownloadPackageAsync(Token, "pkg-a", "1.2.0"));
        // An unknown version gives an empty URL, not an exception.
        Assert.Equal("", await packages.GetPackageDownloadUrlAsync(Token, "pkg-a", "9.9.9"));
    }

    [Fact]
    public async Task CreatesGetsAndSearchesPackageDefinitionsAndMatchesVersions()
    {
        var definitions = new PackageDefinitionClient(fixture.Server.BaseUrl);
        var packages = new PackageClient(fixture.Server.BaseUrl, fixture.Cache);
        await new MetadataDefinitionClient(fixture.Server.BaseUrl).CreateMetadataDefinitionAsync(Token, "kind", "Kind", "", MetadataType.StringType, new[] { "tool", "env" }, false, null);
        var tool = new List<MetadataPair> { new() { MetadataDefinitionId = "kind", Value = "tool" } };
        Assert.True(await definitions.CreateOrUpdatePackageDefinitionAsync(Token, "def-tool", "Tool", "", "store", null, "org-1", tool));
        // The same create again returns false, while the next call, which differs in display name,
        // description and the trailing arguments, succeeds and changes the display name.
        Assert.False(await definitions.CreateOrUpdatePackageDefinitionAsync(Token, "def-tool", "Tool", "", "store", null, "org-1", tool));
        Assert.True(await definitions.CreateOrUpdatePackageDefinitionAsync(Token, "def-tool", "Tool Two", "text", "store", null, "org-1", null, null, true));
        foreach (string version in new[] { "1.0.0", "1.5.0", "2.0.0" })
        {
            string zip = ServerFixture.Zip(Path.Combine(fixture.Folder, "def-tool-" + version + ".zip"), SmallPackage);
            await fixture.WaitForJob(await packages.UploadZippedPackagesAsync(Token, "def-tool", zip, "", version));
        }

        var found = await definitions.GetPackageDefinitionByIdAsync(Token, "def-tool");
        Assert.Equal(("Tool Two", "user-1", 3), (found.DisplayName, found.CreatedBy, found.Packages.Count));
        Assert.Contains(await definitions.GetPackageDefinitionsAsync(Token), d => d.Id == "def-tool");
        // Keyword search ignores case ("DEF-T" finds def-tool), and the metadata filter must match
        // the definition's value: tool finds it, env does not.
        Assert.Single(await definitions.SearchPackageDefinitionAsync(Token, new PackageDefinitionSearchRequest { Keyword = "DEF-T", MetadataList = new() { new() { MetadataDefinitionId = "kind", Value = "tool" } } }));
        Assert.Empty(await definitions.SearchPackageDefinitionAsync(Token, new PackageDefinitionSearchRequest { Keyword = "def-t", MetadataList = new() { new() { MetadataDefinitionId = "kind", Value = "env" } } }));
        // The range includes its lower bound and excludes its upper one: of 1.0.0, 1.5.0 and 2.0.0
        // it keeps 1.0.0 and 1.5.0, so the last matching version is 1.5.0.
        Assert.Equal(new List<string> { "1.0.0", "1.5.0" }, await definitions.GetVersionsAsync(Token, "def-tool", "[1.0.0,2.0.0)"));
        Assert.Equal("1.5.0", await definitions.GetLastVersionAsync(Token, "def-tool", "[1.0.0,2.0.0)"));
        // Unlike an unknown environment, which throws InvalidApiUrlException, an unknown
        // definition comes back as null.
        Assert.Null(await definitions.GetPackageDefinitionByIdAsync(Token, "no-such-definition"));
    }

    [Fact]
    public async Task KeepsMetadataAndMetadataDefinitions()
    {
        var metadataDefinitions = new MetadataDefinitionClient(fixture.Server.BaseUrl);
        var metadata = new MetadataClient(fixture.Server.BaseUrl);
        var definitions = new PackageDefinitionClient(fixture.Server.BaseUrl);
        Assert.True(await metadataDefinitions.CreateMetadataDefinitionAsync(Token, "region", "Region", "", MetadataType.StringType, new[] { "north" }, false, null));
        Assert.True(await metadataDefinitions.UpdateMetadataDefinitionAsync(Token, "region", "Region", "", MetadataType.StringType, new[] { "north", "south" }, false, null));
        Assert.True(await metadataDefinitions.CreateMetadataDefinitionAsync(Token, "shape", "Shape", "", MetadataType.ObjectType, new string[0], true, "region"));
        await definitions.CreateOrUpdatePackageDefinitionAsync(Token, "meta-pkg", "Meta", "", "store", null, "org-1", null);

        Assert.True(await metadata.AddMetadataToPackageDefinitionAsync(Token, "north", "region", "meta-pkg"));
        Assert.True(await metadata.AddMetadataToPackageDefinitionAsync(Token, "south", "region", "meta-pkg"));
        // Values are checked against the definition: west is not among the allowed values, and an
        // object-typed definition needs valid JSON.
        Assert.False(await metadata.AddMetadataToPackageDefinitionAsync(Token, "west", "region", "meta-pkg"));
        Assert.False(await metadata.AddMetadataToPackageDefinitionAsync(Token, "not json", "shape", "meta-pkg"));
        Assert.True(await metadata.AddMetadataToPackageDefinitionAsync(Token, "{\"a\":1}", "shape", "meta-pkg"));
        // Version 9.0.0 was never uploaded, so metadata cannot be attached to that package.
        Assert.False(await metadata.AddMetadataToPackageAsync(Token, "north", "region", "meta-pkg", "9.0.0"));

        var pairs = (await definitions.GetPackageDefinitionByIdAsync(Token, "meta-pkg")).Metadata;
        // North is gone: adding south for the same definition replaced it, leaving one value per
        // definition.
        Assert.Equal(new[] { "south", "{\"a\":1}" }, pairs.Select(p => p.Value));
        Assert.Contains(await metadataDefinitions.GetAllMetadataDefinitionsAsync(Token), d => d.Id == "region" && d.AllowedValues.Count == 2);
        Assert.True(await metadata.DeleteMetadataAsync(Token, 2));
        // Deleting the same metadata id or definition a second time returns false instead of
        // throwing.
        Assert.False(await metadata.DeleteMetadataAsync(Token, 2));
        Assert.True(await metadataDefinitions.DeleteMetadataDefinitionAsync(Token, "shape"));
        Assert.False(await metadataDefinitions.DeleteMetadataDefinitionAsync(Token, "shape"));
    }

    [Fact]
    public async Task AssignsListsAndDeletesPermissions()
    {
        var permissions = new PermissionClient(fixture.Server.BaseUrl);
        await new PackageDefinitionClient(fixture.Server.BaseUrl).CreateOrUpdatePackageDefinitionAsync(Token, "perm-pkg", "Perm", "", "store", null, "org-1", null);

        Assert.True(await permissions.AssignPermissionPackageDefinitionAsync(Token, "perm-pkg", "user-2", "org-1", null, PermissionLevel.Use, "[1.0,2.0)"));
        // A permission names a user with an organisation or a group; the group entry is listed
        // after the user entry in assignment order.
        Assert.True(await permissions.AssignPermissionPackageDefinitionAsync(Token, "perm-pkg", null, null, "group-1", PermissionLevel.None, null));
        var listed = await permissions.GetPermissionPackageDefinitionAsync(Token, "perm-pkg");

        Assert.Equal(new[] { "user-2", "group-1" }, listed.Select(p => p.EntityId));
        // The level comes back as a JSON string, not as the PermissionLevel value that was sent.
        Assert.Equal("{\"Use\":\"Available\"}", listed[0].PermissionLevel);
        Assert.True(await permissions.DeletePermissionPackageDefinitionAsync(Token, "perm-pkg", "user-2", null, null, null));
        Assert.Equal("group-1", (await permissions.GetPermissionPackageDefinitionAsync(Token, "perm-pkg")).Single().EntityId);
        // Unlike metadata deletes, deleting a permission that no longer exists throws
        // InvalidApiUrlException.
        await Assert.ThrowsAsync<InvalidApiUrlException>(() => permissions.DeletePermissionPackageDefinitionAsync(Token, "perm-pkg", "user-2", null, null, null));
    }

    [Fact]
    public async Task ManagesRolesWithAGeneratedApiToken()
    {
        string apiToken = await new AuthClient(fixture.Server.BaseUrl).GenerateApiTokenAsync(Token, "org-7");
        var roles = new RoleClient(fixture.Server.BaseUrl);

        // The generated token is for org-7 and starts as an ordinary user there; assigning Admin
        // to user-1 in org-7 raises the role this token reports.
        Assert.Equal(UserRole.User, await environments.GetRole(apiToken));
        Assert.True(await roles.AssignRoleAsync(apiToken, "user-1", "org-7", "Admin"));
        Assert.True(await roles.AssignRoleAsync(apiToken, "user-3", "org-7", "Reader"));
        Assert.Equal(UserRole.Admin, await environments.GetRole(apiToken));
        Assert.Contains(await roles.GetCurrentUserRoles(apiToken), r => r.OrganizationId == "org-7" && r.Role == "Admin");
        Assert.True(await roles.UpdateRoleAsync(apiToken, "user-3", "org-7", "Uploader"));
        Assert.Equal(new[] { "Admin", "Uploader" }, (await roles.GetAllRolesInOrganization(apiToken, "org-7")).Select(r => r.Role));
        Assert.True(await roles.UnassignRoleAsync(apiToken, "user-3", "org-7"));
        // A second unassign, and an update of a user with no role, both return false.
        Assert.False(await roles.UnassignRoleAsync(apiToken, "user-3", "org-7"));
        Assert.False(await roles.UpdateRoleAsync(apiToken, "user-3", "org-7", "Reader"));
    }

    [Fact]
    public async Task ListsAndDownloadsTemplates()
    {
        var templates = new TemplateClient(fixture.Server.BaseUrl, fixture.Cache);
        await environments.CreateEnvAsync(Token, "tpl-env", "Template Environment", "", "", "store", VersionedBlobType.Environment);
        await fixture.Upload("tpl-env", "2022.0", "2022.0.0", SmallPackage);
        // tpl-1 is created with the Template blob type, so template listings include it and
        // environment listings leave it out.
        await environments.CreateEnvAsync(Token, "tpl-1", "Blank Template", "", "", "", VersionedBlobType.Template);
        await fixture.Upload("tpl-1", "2022.0", "2022.0.4", SmallPackage);

        var listed = await templates.GetTemplatesAsync(Token, "2022.0");
        Assert.Equal("Blank Template", listed.Single().Name);
        Assert.Contains(await templates.GetTemplatesAsync(Token), t => t.Id == "tpl-1");
        Assert.DoesNotContain(await environments.GetEnvironmentsAsync(Token), e => e.Id == "tpl-1");
        Assert.Equal("2022.0.4", await templates.GetLastVersionOfTemplateAsync(Token, "tpl-1", "2022.0"));
        // The template's supported environment is tpl-env, the only other entity with versions
        // under 2022.0 here.
        Assert.Equal(new[] { "tpl-env" }, await templates.GetSupportedEnvironments(Token, "tpl-1"));
        Assert.Equal(Path.Combine(fixture.Cache.GetCacheFolder(), "tpl-1.2022.0.4.nupkg"), await templates.DownloadTemplateAsync(Token, "2022.0.4", listed[0]));
        // Version 2022.0.5 was never uploaded, so the download throws DownloadFailedException.
        await Assert.ThrowsAsync<DownloadFailedException>(() => templates.DownloadTemplateAsync(Token, "2022.0.5", listed[0]));
    }

    [Fact]
    public void MonitorsWhetherTheServiceIsOnline()
    {
        // The server is built but not started, so the service must first see the address as
        // offline.
        var server = new StandInServer(ServerFixture.FreePort(), Path.Combine(fixture.Folder, "monitored"));
        var changes = new List<bool>();
        // Not disposed: under Mono 6.8, leaving NetworkChange.NetworkAvailabilityChanged (as Dispose
        // does) can close a descriptor that a later socket or file has taken.
        var service = new ConnectivityService(server.BaseUrl, 100, 2000);
        // The handler runs on another thread than the assertions, so the list is locked on both
        // sides.
        service.ConnectivityChanged += (_, e) => { lock (changes) changes.Add(e.IsOnline); };
        Thread.Sleep(300);
        Assert.False(service.IsOnline);

        server.Start();
        Assert.True(SpinWait.SpinUntil(() => service.IsOnline, 10000));
        server.Stop();
        Assert.True(SpinWait.SpinUntil(() => !service.IsOnline, 10000));
        lock (changes)
        {
            // Exactly two changes are expected: the offline state seen at the start raises no
            // event.
            Assert.Equal(new[] { true, false }, changes);
        }
    }

    [Fact]
    public async Task RepeatedRequestsShareOneConnection()
    {
        // A separate server on its own port, so the connection count below includes only this
        // client's requests.
        var server = ServerFixture.Start(Path.Combine(fixture.Folder, "connections"));
        server.AddToken(Token, "user-1", "org-1", DateTime.UtcNow.AddHours(1));
        var client = new EnvironmentClient(server.BaseUrl, fixture.Cache);
        for (int i = 0; i < 10; i++)
        {
            await client.GetEnvironmentsAsync(Token);
            client.GetEnvironments(Token, "2023.0");
        }

        int port = new Uri(server.BaseUrl).Port;
        // Twenty requests, asynchronous and blocking alike, must leave at most one established
        // connection to the server's port, so the client reuses its connection.
        int open = IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpConnections().Count(c => c.RemoteEndPoint.Port == port && c.State == TcpState.Established);
        server.Stop();
        Assert.InRange(open, 0, 1);
    }

    [Fact]
    public async Task MapsErrorResponsesToExceptions()
    {
        // The server's answers are mapped by cause: expired token, unknown token, unknown id, and
        // missing token as a bad request whose message ends with the server's text.
        await Assert.ThrowsAsync<TokenExpiredException>(() => environments.GetEnvironmentsAsync("expired-token"));
        await Assert.ThrowsAsync<TokenInvalidException>(() => environments.GetEnvironmentsAsync("made-up-token"));
        await Assert.ThrowsAsync<InvalidApiUrlException>(() => environments.GetEnvironmentByIdAsync(Token, "no-such-env"));
        var other = await Assert.ThrowsAsync<BadRequestException>(() => environments.GetEnvironmentsAsync(""));
        Assert.EndsWith("=> No token", other.Message);
    }

    /// <summary>
    /// Gathers the installer's messages; the lock keeps concurrent SendMessage calls from
    /// corrupting the list.
    /// </summary>
    private class Log : ILogger
    {
        public List<string> Messages { get; } = new();

        public void SendMessage(string level, string message)
        {
            lock (Messages)
            {
                Messages.Add(message);
            }
        }
    }
}
