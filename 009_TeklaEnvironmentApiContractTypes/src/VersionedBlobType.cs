using System.Runtime.InteropServices;
using System.Text.Json.Serialization;

namespace Tekla.Environment.Api.ContractTypes;

/// <summary>
/// Kind of a versioned blob: an environment or a template.
/// </summary>
[JsonConverter(typeof(JsonStringEnumConverter))]
[ComVisible(true)]
public enum VersionedBlobType
{
    Environment,
    Template,
}
