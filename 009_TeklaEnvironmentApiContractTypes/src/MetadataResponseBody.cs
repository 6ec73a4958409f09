using System;
using System.Runtime.InteropServices;

namespace Tekla.Environment.Api.ContractTypes;

/// <summary>
/// Unlike MetadataPair, this embeds the whole definition and a numeric database ID.
/// </summary>
[Serializable]
[ComVisible(true)]
public class MetadataResponseBody
{
    /// <summary>
    /// The ID of this metadata in database.
    /// </summary>
    public long Id { get; set; }

    /// <summary>
    /// The corresponding metadata definition to link this metadata to.
    /// </summary>
    public MetadataDefinitionResponseBody MetadataDefinition { get; set; } = null!;

    /// <summary>
    /// This is the string form of a certain type of values.
    /// </summary>
    public string Value { get; set; } = string.Empty;
}
