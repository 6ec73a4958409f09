/*
 * Search request that pairs an optional keyword with an optional list of metadata definition id
 * and value criteria.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Tekla.Environment.Api.ContractTypes;

[Serializable]
[ComVisible(true)]
public class PackageDefinitionSearchRequest
{
    public string? Keyword { get; set; }

    public List<MetadataSearchRequest>? MetadataList { get; set; }
}
