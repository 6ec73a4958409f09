using System;
using System.Runtime.InteropServices;

namespace Tekla.Environment.Api.ContractTypes;

/// <summary>
/// A role held by one user in one organization.
/// </summary>
[Serializable]
[ComVisible(true)]
public class OrganizationRoleApiData
{
    public string UserId { get; set; } = string.Empty;

    public string OrganizationId { get; set; } = string.Empty;

    public string Role { get; set; } = string.Empty;
}
