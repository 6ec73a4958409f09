/*
 * Search criterion made of a metadata definition id and a value; both start as empty strings.
 */
using System;
using System.Runtime.InteropServices;

namespace Tekla.Environment.Api.ContractTypes;

[Serializable]
[ComVisible(true)]
public class MetadataSearchRequest
{
    public string MetadataDefinitionId { get; set; } = string.Empty;

    public string Value { get; set; } = string.Empty;
}
