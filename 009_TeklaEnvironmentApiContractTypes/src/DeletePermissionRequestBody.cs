/*
 * Request body that names a resource and, through nullable ids, the user, organization, group or
 * manual entity whose permission is deleted.
 */
using System;
using System.Runtime.InteropServices;

namespace Tekla.Environment.Api.ContractTypes;

[Serializable]
[ComVisible(true)]
public class DeletePermissionRequestBody
{
    public string ResourceId { get; set; } = string.Empty;

    public string? UserId { get; set; }

    public string? OrganizationId { get; set; }

    public string? GroupId { get; set; }

    public string? ManualEntityId { get; set; }
}
