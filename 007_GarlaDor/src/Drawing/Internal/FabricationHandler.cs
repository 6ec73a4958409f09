using System.Runtime.InteropServices;
using GarlaDor.ModelInternal;

namespace GarlaDor.Drawing.Internal
{
    /// <summary>
    /// Runs a fabrication command in the application: the command and its input parameter go in,
    /// the output parameter comes back.
    /// </summary>
    internal static class FabricationHandler
    {
        [DllImport("garlador_application.dll")]
        private static extern int dotExportFabricationHandler(ref dotFabricationHandler_t pHandler);

        /// <summary>Returns the output parameter, or an empty string when the command fails.</summary>
        internal static string DbOperation(dotFabricationCommandEnum_e command, string inputParameter)
        {
            dotFabricationHandler_t handler = new dotFabricationHandler_t
            {
                Command = command,
                InputParameter = inputParameter ?? string.Empty,
                OutputParameter = string.Empty,
            };
            return dotExportFabricationHandler(ref handler) != 0 ? handler.OutputParameter ?? string.Empty : string.Empty;
        }
    }
}
