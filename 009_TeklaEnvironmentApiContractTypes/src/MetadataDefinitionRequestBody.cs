/*
 * Request body describing a metadata definition: its id, name, optional description, value type,
 * allowed values and optional parent id.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Tekla.Environment.Api.ContractTypes;

[Serializable]
[ComVisible(true)]
public class MetadataDefinitionRequestBody
{
    public string Id { get; set; } = string.Empty;

    public string? Description { get; set; }

    public string Name { get; set; } = string.Empty;

    public MetadataType Type { get; set; }

    /// <summary>
    /// Defaults to true, so leaving it out allows multiple values.
    /// </summary>
    public bool MultipleValuesAllowed { get; set; } = true;

    public List<string>? AllowedValues { get; set; }

    public string? ParentId { get; set; }
}
