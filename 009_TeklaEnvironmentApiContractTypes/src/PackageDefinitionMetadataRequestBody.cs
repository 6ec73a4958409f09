/*
 * Request body that sets one metadata value on a package definition, identified by metadata
 * definition id and package definition id.
 */
using System;
using System.Runtime.InteropServices;

namespace Tekla.Environment.Api.ContractTypes;

[Serializable]
[ComVisible(true)]
public class PackageDefinitionMetadataRequestBody
{
    public string Value { get; set; } = string.Empty;

    public string MetadataDefinitionId { get; set; } = string.Empty;

    public string PackageDefinitionId { get; set; } = string.Empty;
}
