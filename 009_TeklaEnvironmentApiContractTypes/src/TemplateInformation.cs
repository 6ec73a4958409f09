using System;
using System.Runtime.InteropServices;

namespace Tekla.Environment.Api.ContractTypes;

/// <summary>
/// A template known to the service; its Id names its packages in the cache.
/// </summary>
[Serializable]
[ComVisible(true)]
public class TemplateInformation
{
    public string Id { get; set; } = string.Empty;

    public string Name { get; set; } = string.Empty;
}
