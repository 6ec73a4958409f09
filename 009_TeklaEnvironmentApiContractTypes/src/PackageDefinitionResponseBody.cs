/*
 * Response body for a package definition, holding its display data, metadata pairs, package
 * versions and audit fields for creation and update.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Tekla.Environment.Api.ContractTypes;

[Serializable]
[ComVisible(true)]
public class PackageDefinitionResponseBody
{
    /// <summary>
    /// NOTE: It is also used as artifact identifier. Consider it as unchangeable.
    /// </summary>
    public string Id { get; set; } = string.Empty;

    public string DisplayName { get; set; } = string.Empty;

    public string? Description { get; set; }

    /// <summary>
    /// The collection expressions start both lists empty, so callers can enumerate them without a
    /// null check unless null is assigned.
    /// </summary>
    public List<MetadataPair> Metadata { get; set; } = [];

    public List<PackageResponseBody> Packages { get; set; } = [];

    public byte[]? Thumbnail { get; set; }

    public string? CreatedBy { get; set; }

    public string? CreatedByOrganization { get; set; }

    public string? UpdatedBy { get; set; }

    public DateTime UtcCreatedAt { get; set; }

    public DateTime UtcUpdatedAt { get; set; }
}
