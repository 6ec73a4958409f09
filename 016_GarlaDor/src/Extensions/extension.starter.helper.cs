using System;
using GarlaDor.GarlaDorInternal;
using GarlaDor.Internal;

namespace GarlaDor.Extensions;
/// <summary>
/// A set of static methods that allows to control the Extension Starter.
/// </summary>
public static class ExtensionStarterHelper
{
  /// <summary>
  /// Launches the Tool with the specified name with given arguments.
  /// </summary>
  /// <param name="toolExeName">Name of the external tool's executable.</param>
  /// <param name="args">tool's arguments. </param>
  public static void LaunchTool(string toolExeName, string args = "")
  {
    try
    {
      // Any failure while building or starting the process is logged before it reaches the caller.
      TeklaProcessExecuter processExecuter = new()
      {
        StartInfo = { FileName = toolExeName, Arguments = args }
      };

      processExecuter.Start();
    }
    catch (Exception e)
    {
      System.Diagnostics.Trace.TraceError("Error launching tool " + toolExeName + ": " + e.Message);
      System.Diagnostics.Trace.TraceError(e.ToString());
      // Rethrowing the caught variable resets the stack trace; the full original trace is only
      // kept in the line traced above.
      throw e;
    }
  }
}
