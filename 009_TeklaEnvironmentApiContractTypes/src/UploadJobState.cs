using System.Runtime.InteropServices;
using System.Text.Json.Serialization;

namespace Tekla.Environment.Api.ContractTypes;

/// <summary>
/// State of a background upload job; Failed and Error both end the job without a new version.
/// </summary>
[JsonConverter(typeof(JsonStringEnumConverter))]
[ComVisible(true)]
public enum UploadJobState
{
    Queued,
    Processing,
    Completed,
    Failed,
    Error,
}
