/*
 * Pairs a remote blob storage type with a storage identifier.
 */
using System;
using System.Runtime.InteropServices;

namespace Tekla.Environment.Api.ContractTypes;

[Serializable]
[ComVisible(true)]
public class BlobStorageSettingsDefinitionLogDto
{
    public RemoteBlobStorageType StorageType { get; set; }

    /// <summary>
    /// Empty by default, not null.
    /// </summary>
    public string StorageId { get; set; } = string.Empty;
}
