/*
 * Holds the identifying fields of PackageMetadataRequestBody without its Value; all three start
 * empty.
 */
using System;
using System.Runtime.InteropServices;

namespace Tekla.Environment.Api.ContractTypes;

[Serializable]
[ComVisible(true)]
public class PackageMetadataRequestBodyLogDto
{
    public string MetadataDefinitionId { get; set; } = string.Empty;

    public string PackageDefinitionId { get; set; } = string.Empty;

    public string PackageVersion { get; set; } = string.Empty;
}
