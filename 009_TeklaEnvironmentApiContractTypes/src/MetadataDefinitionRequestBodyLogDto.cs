/*
 * Holds the MetadataDefinitionRequestBody fields except Name and Description, with the same
 * defaults.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Tekla.Environment.Api.ContractTypes;

[Serializable]
[ComVisible(true)]
public class MetadataDefinitionRequestBodyLogDto
{
    public string Id { get; set; } = string.Empty;

    public MetadataType Type { get; set; }

    /// <summary>
    /// True by default, matching the request body.
    /// </summary>
    public bool MultipleValuesAllowed { get; set; } = true;

    public List<string>? AllowedValues { get; set; }

    public string? ParentId { get; set; }
}
