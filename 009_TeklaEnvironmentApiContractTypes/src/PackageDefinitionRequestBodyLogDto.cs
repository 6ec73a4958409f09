using System;
using System.Runtime.InteropServices;

namespace Tekla.Environment.Api.ContractTypes;

/// <summary>
/// Log copy of the package definition request holding only the IDs, without display name,
/// description, thumbnail or metadata.
/// </summary>
[Serializable]
[ComVisible(true)]
public class PackageDefinitionRequestBodyLogDto
{
    /// <summary>
    /// NOTE: It is also used as artifact identifier. Consider it as unchangeable.
    /// </summary>
    public string Id { get; set; } = string.Empty;

    public string BlobStorageSettingsDefinitionStorageId { get; set; } = string.Empty;

    public string? OrganizationId { get; set; }
}
