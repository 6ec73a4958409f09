using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Tekla.Environment.Api.ContractTypes;

[Serializable]
[ComVisible(true)]
public class PackageDefinitionRequestBody
{
    /// <summary>
    /// NOTE: It is also used as artifact identifier. Consider it as unchangeable.
    /// </summary>
    public string Id { get; set; } = string.Empty;

    /// <summary>
    /// Can be changed if user wishes.
    /// </summary>
    public string DisplayName { get; set; } = string.Empty;

    public string? Description { get; set; }

    /// <summary>
    /// As a byte array, System.Text.Json writes this as a Base64 string.
    /// </summary>
    public byte[]? Thumbnail { get; set; }

    /// <summary>
    /// May be null when no metadata is sent.
    /// </summary>
    public List<MetadataPair>? Metadata { get; set; }

    /// <summary>
    /// Names the storage location the package is kept in.
    /// </summary>
    public string BlobStorageSettingsDefinitionStorageId { get; set; } = string.Empty;

    public string? OrganizationId { get; set; }
}
