/*
 * Request body that sets a metadata value on one version of a package definition; every field
 * starts as an empty string.
 */
using System;
using System.Runtime.InteropServices;

namespace Tekla.Environment.Api.ContractTypes;

[Serializable]
[ComVisible(true)]
public class PackageMetadataRequestBody
{
    public string Value { get; set; } = string.Empty;

    public string MetadataDefinitionId { get; set; } = string.Empty;

    public string PackageDefinitionId { get; set; } = string.Empty;

    public string PackageVersion { get; set; } = string.Empty;
}
