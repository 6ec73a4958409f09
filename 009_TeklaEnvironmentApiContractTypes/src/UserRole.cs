using System.Runtime.InteropServices;
using System.Text.Json.Serialization;

namespace Tekla.Environment.Api.ContractTypes;

/// <summary>
/// The caller's role towards the environment service.
/// </summary>
[JsonConverter(typeof(JsonStringEnumConverter))]
[ComVisible(true)]
public enum UserRole
{
    User,
    Admin,
}
