namespace GarlaDor.DrawingInternal
{
    /// <summary>
    /// Writes the event handler's diagnostics to the debug output.
    /// </summary>
    internal static class DebugWriter
    {
        internal static void WriteLine(string message)
        {
            System.Diagnostics.Debug.WriteLine(message);
        }
    }
}
