using System;
using System.Runtime.InteropServices;

namespace Tekla.Environment.Api.ContractTypes;

/// <summary>
/// Status of an upload job; Id is the job id to poll.
/// </summary>
[Serializable]
[ComVisible(true)]
public class BackgroundJobStatus
{
    public long Id { get; set; }

    public UploadJobState State { get; set; }

    public string? ErrorMessage { get; set; }
}
