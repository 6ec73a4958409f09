/*
 * Holds the two ids of PackageDefinitionMetadataRequestBody without its Value; both start as empty
 * strings.
 */
using System;
using System.Runtime.InteropServices;

namespace Tekla.Environment.Api.ContractTypes;

[Serializable]
[ComVisible(true)]
public class PackageDefinitionMetadataRequestBodyLogDto
{
    public string MetadataDefinitionId { get; set; } = string.Empty;

    public string PackageDefinitionId { get; set; } = string.Empty;
}
