using System;
using System.Threading.Tasks;
using GarlaDor.Internal;
using GarlaDor.GarlaDorInternal.RemotingPrivate;

namespace GarlaDor.GarlaDorInternal;

public static class Operation
{
  /// <summary>
  /// The sharing location of attribute file.
  /// </summary>
  public enum SharingAttributeFileLocationType
  {
    /// <summary>
    /// Attribute file from any location accessible via the User Attributes paths.
    /// </summary>
    ANY,

    /// <summary>
    /// Attribute file specifically stored in the model folder.
    /// </summary>
    MODEL_FOLDER,
  }

  /// <summary>
  /// Get if the user can be authenticated to Trimble Connect.
  /// </summary>
  public static Task<AtcUser?> GetAtcUserAsync(bool askLogin)
  {
    // Outside the application process, or when the instance is only a proxy, the request is
    // forwarded over remoting.
    if (!RemotingProxyHelper.IsTsProcess() || GarlaDorApplicationProxy.Instance is not GarlaDorApplication)
    {
      return AsyncCallCompletion<AtcUser?>.FromProxy(askLogin, GarlaDorApplicationProxy.Instance.BeginAtcUserAsync);
    }
    // In-process, a registered callback does the work; otherwise the task completes at once with
    // null, meaning no user.
    if (GarlaDorApplication.AuthenticationAsyncCallback != null)
    {
      return GarlaDorApplication.AuthenticationAsyncCallback(askLogin);
    }

    TaskCompletionSource<AtcUser?> tcs = new();
    tcs.SetResult(default);
    return tcs.Task;
  }

  /// <summary>
  /// Gets the session log file path.
  /// </summary>
  public static string dotExportGetSessionLogFile()
  {
    // Empty strings are set so the struct is fully initialized before the native call fills
    // FilePath.
    dotGetAttributeFile_t file_path = new()
    {
      FileName = string.Empty,
      LocationType = SharingAttributeFileLocationType.ANY,
      FilePath = string.Empty,
    };
    if (DelegateProxy.Delegate.ExportGetSessionLogFile(ref file_path))
    {
      return file_path.FilePath;
    }

    return null;
  }

  /// <summary>
  /// Gets the sharing attribute file path.
  /// </summary>
  public static string dotExportGetAttributeFile(string filename, SharingAttributeFileLocationType locationType)
  {
    // Names of 256 characters or more are refused before the native call, so null is returned for
    // them as well as for a missing name or a failed lookup.
    if (filename == null || filename.Length >= 256)
    {
      return null;
    }

    dotGetAttributeFile_t file_path = new()
    {
      FileName = filename,
      LocationType = locationType,
      FilePath = string.Empty,
    };
    if (DelegateProxy.Delegate.ExportGetAttributeFile(ref file_path))
    {
      return file_path.FilePath;
    }

    return null;
  }
}
