using System;
using System.Runtime.InteropServices;

namespace Tekla.Environment.Api.ContractTypes;

/// <summary>
/// A role held in one organization.
/// </summary>
[Serializable]
[ComVisible(true)]
public class RoleApiData
{
    public string OrganizationId { get; set; } = string.Empty;

    public string Role { get; set; } = string.Empty;
}
