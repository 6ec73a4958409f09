using System;

namespace Tekla.Environment.Api.ExceptionTypes;

/// <summary>
/// Neither the download URL nor the ranged download through the service gave the package.
/// </summary>
public class DownloadFailedException : Exception
{
    public DownloadFailedException(string message) : base(message)
    {
    }
}
