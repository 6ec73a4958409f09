/*
 * Request body whose only field is an optional organization id.
 */
using System;
using System.Runtime.InteropServices;

namespace Tekla.Environment.Api.ContractTypes;

[Serializable]
[ComVisible(true)]
public class GenerateApiTokenRequestBody
{
    public string? OrganizationId { get; set; }
}
