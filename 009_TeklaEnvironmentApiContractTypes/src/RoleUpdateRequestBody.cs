/*
 * Request body that carries one optional role name, null by default.
 */
using System;
using System.Runtime.InteropServices;

namespace Tekla.Environment.Api.ContractTypes;

[Serializable]
[ComVisible(true)]
public class RoleUpdateRequestBody
{
    public string? Role { get; set; }
}
