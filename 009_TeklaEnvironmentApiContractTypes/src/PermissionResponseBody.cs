using System;
using System.Runtime.InteropServices;

namespace Tekla.Environment.Api.ContractTypes;

[Serializable]
[ComVisible(true)]
public class PermissionResponseBody
{
    /// <summary>
    /// Here the level is a JSON string, not the PermissionLevel enum used in requests.
    /// </summary>
    public string ResourceId { get; set; } = string.Empty;

    /// <summary>
    /// Maybe using the ID of an user or a group is preferred.
    /// </summary>
    public string EntityId { get; set; } = string.Empty;

    /// <summary>
    /// JSON formatted string. e.g. { "Download": "NotAvailable", "Use": "Available" }
    /// </summary>
    public string PermissionLevel { get; set; } = string.Empty;

    /// <summary>
    /// JSON formatted string.
    /// </summary>
    public string Details { get; set; } = string.Empty;
}
