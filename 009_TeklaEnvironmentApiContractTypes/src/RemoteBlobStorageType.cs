using System.Runtime.InteropServices;
using System.Text.Json.Serialization;

namespace Tekla.Environment.Api.ContractTypes;

/// <summary>
/// Kind of remote storage that holds package blobs.
/// </summary>
[JsonConverter(typeof(JsonStringEnumConverter))]
[ComVisible(true)]
public enum RemoteBlobStorageType
{
    AzureBlob,
    AmazonS3,
}
