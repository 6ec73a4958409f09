/*
 * Response body for one package version, with its download count, owning definition id, metadata
 * pairs, creation time and creator.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Tekla.Environment.Api.ContractTypes;

[Serializable]
[ComVisible(true)]
public class PackageResponseBody
{
    public int DownloadCount { get; set; }

    public string Version { get; set; } = string.Empty;

    public string PackageDefinitionId { get; set; } = string.Empty;

    /// <summary>
    /// Starts empty, not null.
    /// </summary>
    public List<MetadataPair> Metadata { get; set; } = [];

    public DateTime UtcCreatedAt { get; set; }

    public string? CreatedBy { get; set; }
}
