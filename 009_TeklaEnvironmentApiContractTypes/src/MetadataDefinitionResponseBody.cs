/*
 * Response body for a metadata definition, holding the request fields except the parent id, plus
 * creator, updater and UTC creation and update times.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Tekla.Environment.Api.ContractTypes;

[Serializable]
[ComVisible(true)]
public class MetadataDefinitionResponseBody
{
    /// <summary>
    /// Starts empty, not null.
    /// </summary>
    public string Id { get; set; } = string.Empty;

    public string Name { get; set; } = string.Empty;

    public string? Description { get; set; }

    public string? CreatedBy { get; set; }

    public string? UpdatedBy { get; set; }

    /// <summary>
    /// Both UTC timestamps hold DateTime.MinValue until they are assigned.
    /// </summary>
    public DateTime UtcCreatedAt { get; set; }

    public DateTime UtcUpdatedAt { get; set; }

    public MetadataType Type { get; set; }

    /// <summary>
    /// Used for querying
    /// </summary>
    public bool MultipleValuesAllowed { get; set; } = true;

    public List<string>? AllowedValues { get; set; }
}
