using System;
using GarlaDor.Internal;

namespace GarlaDor.GarlaDorInternal;

/// <summary>
/// The struct which is used to communicate collected values to UI.
/// </summary>
[Serializable]
public struct AtcUser
{
  /// <summary>
  ///  Email address of the user logged in to Trimble Connect.
  /// </summary>
  public string Email { get; set; }

  /// <summary>
  ///  Name of the user logged in to Trimble Connect.
  /// </summary>
  public string DisplayName { get; set; }

  /// <summary>
  ///  The access token which is used to authenticate the user.
  /// </summary>
  public string AccessToken { get; set; }

  /// <summary>
  ///  The ID token which is used to identify the user.
  /// </summary>
  public string IdToken { get; set; }

  /// <summary>
  ///  Id of the user logged in to Trimble Connect.
  /// </summary>
  public string TIDUniqueUserId { get; set; }
}
