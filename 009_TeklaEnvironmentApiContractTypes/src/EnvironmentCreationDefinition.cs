using System;
using System.Runtime.InteropServices;

namespace Tekla.Environment.Api.ContractTypes;

/// <summary>
/// Request body that creates an environment or a template.
/// </summary>
[Serializable]
[ComVisible(true)]
public class EnvironmentCreationDefinition
{
    public string Id { get; set; } = string.Empty;

    public string Name { get; set; } = string.Empty;

    public string? Description { get; set; }

    public string? SourceStorageId { get; set; }

    public string? BlobStorageId { get; set; }

    public VersionedBlobType Type { get; set; }
}
