using GarlaDor.Internal;
using GarlaDor.GarlaDorInternal.RemotingPrivate;

namespace GarlaDor.GarlaDorInternal;

/// <summary>
/// Results are passed back as plain strings, and the meaning of each depends on the command sent.
/// </summary>
public static class FeatureSupportHandler
{
  /// <summary>
  /// Get the output string from feature support handler module given a command and input string.
  /// </summary>
  public static string DbOperation(dotFeatureSupportCommandEnum_e Command, string InputParameter)
  {
    dotFeatureSupportHandler_t dotFeatureSupportHandler = new()
    {
      Command = Command,
      InputParameter = InputParameter
    };

    // The struct is passed by ref because the handler writes OutputParameter back into it.
    DelegateProxy.Delegate.ExportFeatureSupportHandler(ref dotFeatureSupportHandler);
    return dotFeatureSupportHandler.OutputParameter;
  }
}
