/*
 * Holds a package id and version string, both fixed at construction.
 */
namespace Tekla.Environment.Api.Client;

public class LocalPackage
{
    public LocalPackage(string id, string version)
    {
        Id = id;
        Version = version;
    }

    public string Id { get; }

    public string Version { get; }
}
