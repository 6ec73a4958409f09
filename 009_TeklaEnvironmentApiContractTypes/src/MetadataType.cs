using System;
using System.Runtime.InteropServices;
using System.Text.Json.Serialization;

namespace Tekla.Environment.Api.ContractTypes;

/// <summary>
/// Serialized by name, so renaming a member changes the JSON contract.
/// </summary>
[JsonConverter(typeof(JsonStringEnumConverter))]
[ComVisible(true)]
public enum MetadataType
{
    /// <summary>
    /// Normal string type.
    /// </summary>
    StringType,

    /// <summary>
    /// The value is a string representation of a JSON object.
    /// </summary>
    ObjectType,
}
