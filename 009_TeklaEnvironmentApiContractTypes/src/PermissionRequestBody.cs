using System;
using System.Runtime.InteropServices;

namespace Tekla.Environment.Api.ContractTypes;

[Serializable]
[ComVisible(true)]
public class PermissionRequestBody
{
    public string ResourceId { get; set; } = string.Empty;

    /// <summary>
    /// We can configure permission for a user
    /// </summary>
    public string? UserId { get; set; }

    /// <summary>
    /// We can configure permission for an organization (maybe not every user in that organization).
    /// </summary>
    public string? OrganizationId { get; set; }

    /// <summary>
    /// We can configure permission for a group.
    /// </summary>
    public string? GroupId { get; set; }

    /// <summary>
    /// Defaults to None, so a request that omits the level grants nothing.
    /// </summary>
    public PermissionLevel PermissionLevel { get; set; } = PermissionLevel.None;

    /// <summary>
    /// A json format string
    /// </summary>
    public string? Constraints { get; set; }
}
