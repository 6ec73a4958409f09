/*
 * Holds an optional list of metadata pairs, null unless set.
 */
using System;
using System.Collections.Generic;

namespace Tekla.Environment.Api.ContractTypes;

public class UploadPackageDefinition
{
    public List<MetadataPair>? Metadata { get; set; }
}
