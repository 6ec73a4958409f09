/*
 * Binds ICDelegate to exported functions of the application library. Each interface method is a
 * one-line forward to a P/Invoke declaration with the same parameters, so the int result and every
 * ref struct pass straight through unchanged. The class itself does no thread switching and no
 * error checking. CDelegate pairs one instance of this class with a SynchronizeInvokeFunctionality
 * built from that same instance, and that pairing is what puts a call onto the host thread before
 * it reaches these forwards.
 */
using System.Runtime.InteropServices;
using GarlaDor.Internal;

namespace GarlaDor.PluginsInternal
{
    /// <summary>
    /// The host side of ICDelegate: each call goes to the application's native entry point of the
    /// same name with a "dot" prefix. Calls must run on the host's synchronization thread; as
    /// ISynchronizeInvoke this queues them there.
    /// </summary>
    internal sealed class CDelegateSynchronized : DotNetKit.SynchronizeInvoke, ICDelegate
    {
        /// <summary>
        /// The runtime looks this library up by name on the first call of any import below, not
        /// when the class is constructed; if it can't be loaded, that first call throws
        /// DllNotFoundException.
        /// </summary>
        private const string Application = "garlador_application.dll";

        /// <summary>
        /// Each export is bound lazily on its own first call, so a name the loaded library lacks
        /// throws EntryPointNotFoundException only from that one method, and the others keep
        /// working.
        /// </summary>
        [DllImport(Application, EntryPoint = "dotExportGetPluginBaseDirectory")]
        private static extern int dotExportGetPluginBaseDirectory(ref dotPluginBaseDirectory_t pPluginBaseDirectory);

        [DllImport(Application, EntryPoint = "dotExportGetPluginName")]
        private static extern int dotExportGetPluginName(ref dotPluginName_t pPluginName);

        [DllImport(Application, EntryPoint = "dotExportGetPluginId")]
        private static extern int dotExportGetPluginId();

        [DllImport(Application, EntryPoint = "dotExportSetPluginResult")]
        private static extern int dotExportSetPluginResult(int Result);

        [DllImport(Application, EntryPoint = "dotExportExecutePluginResult")]
        private static extern int dotExportExecutePluginResult(int ExecuteResult);

        [DllImport(Application, EntryPoint = "dotExportGetConnectionCode")]
        private static extern int dotExportGetConnectionCode(ref dotConnectionCode_t ConnectionCode);

        [DllImport(Application, EntryPoint = "dotExportSetConnectionCode")]
        private static extern int dotExportSetConnectionCode(ref dotConnectionCode_t ConnectionCode);

        /// <summary>
        /// With ref, the struct is marshalled to native memory and copied back after the call, so
        /// values the export fills in reach the caller's variable.
        /// </summary>
        [DllImport(Application, EntryPoint = "dotExportGetPluginIntAttributes")]
        private static extern int dotExportGetPluginIntAttributes(ref dotPluginAttributesInt_t pInput);

        [DllImport(Application, EntryPoint = "dotExportGetPluginDoubleAttributes")]
        private static extern int dotExportGetPluginDoubleAttributes(ref dotPluginAttributesDouble_t pInput);

        [DllImport(Application, EntryPoint = "dotExportGetPluginStringAttributes")]
        private static extern int dotExportGetPluginStringAttributes(ref dotPluginAttributesString_t pInput);

        /// <summary>
        /// The Drawing-prefixed exports form a separate group from the Export-prefixed ones below,
        /// although both groups use the same definition, input and client structs.
        /// </summary>
        [DllImport(Application, EntryPoint = "dotDrawingExportAddPlugin")]
        private static extern int dotDrawingExportAddPlugin(ref dotPluginDefinition_t pPluginDefinition);

        [DllImport(Application, EntryPoint = "dotDrawingExportGetPluginInput")]
        private static extern int dotDrawingExportGetPluginInput(ref dotPluginInput_t pInput);

        [DllImport(Application, EntryPoint = "dotDrawingExportSetPluginInput")]
        private static extern int dotDrawingExportSetPluginInput(ref dotPluginInput_t pInput);

        [DllImport(Application, EntryPoint = "dotDrawingExportCurrentDefineInputClientId")]
        private static extern int dotDrawingExportCurrentDefineInputClientId(ref dotPluginClient_t pInput);

        [DllImport(Application, EntryPoint = "dotDrawingExportDefineInputCompleted")]
        private static extern int dotDrawingExportDefineInputCompleted(ref dotPluginClient_t pInput);

        [DllImport(Application, EntryPoint = "dotDrawingExportPluginRunCompleted")]
        private static extern int dotDrawingExportPluginRunCompleted(ref dotPluginClient_t pInput);

        /// <summary>
        /// The only import that takes two structs, and both are copied back after the call.
        /// </summary>
        [DllImport(Application, EntryPoint = "dotExportAddPlugin")]
        private static extern int dotExportAddPlugin(ref dotPluginDefinition_t pPluginDefinition, ref dotConnectionType_t pConnectionType);

        [DllImport(Application, EntryPoint = "dotExportGetInput")]
        private static extern int dotExportGetInput(ref dotPluginInput_t pInput);

        [DllImport(Application, EntryPoint = "dotExportSetInput")]
        private static extern int dotExportSetInput(ref dotPluginInput_t pInput);

        /// <summary>
        /// Takes no arguments, so the caller can only signal; any data must already have gone
        /// through SetInput.
        /// </summary>
        [DllImport(Application, EntryPoint = "dotExportSignalInputEnded")]
        private static extern int dotExportSignalInputEnded();

        /// <summary>
        /// The public members differ from the imports only by dropping the "dot" prefix. Passing
        /// each parameter on as ref keeps the copy-back intact, and no result code is checked or
        /// translated.
        /// </summary>
        public int ExportGetPluginBaseDirectory(ref dotPluginBaseDirectory_t pPluginBaseDirectory) => dotExportGetPluginBaseDirectory(ref pPluginBaseDirectory);
        public int ExportGetPluginName(ref dotPluginName_t pPluginName) => dotExportGetPluginName(ref pPluginName);
        public int ExportGetPluginId() => dotExportGetPluginId();
        public int ExportSetPluginResult(int Result) => dotExportSetPluginResult(Result);
        public int ExportExecutePluginResult(int ExecuteResult) => dotExportExecutePluginResult(ExecuteResult);
        public int ExportGetConnectionCode(ref dotConnectionCode_t ConnectionCode) => dotExportGetConnectionCode(ref ConnectionCode);
        public int ExportSetConnectionCode(ref dotConnectionCode_t ConnectionCode) => dotExportSetConnectionCode(ref ConnectionCode);
        public int ExportGetPluginIntAttributes(ref dotPluginAttributesInt_t pInput) => dotExportGetPluginIntAttributes(ref pInput);
        public int ExportGetPluginDoubleAttributes(ref dotPluginAttributesDouble_t pInput) => dotExportGetPluginDoubleAttributes(ref pInput);
        public int ExportGetPluginStringAttributes(ref dotPluginAttributesString_t pInput) => dotExportGetPluginStringAttributes(ref pInput);
        public int DrawingExportAddPlugin(ref dotPluginDefinition_t pPluginDefinition) => dotDrawingExportAddPlugin(ref pPluginDefinition);
        public int DrawingExportGetPluginInput(ref dotPluginInput_t pInput) => dotDrawingExportGetPluginInput(ref pInput);
        public int DrawingExportSetPluginInput(ref dotPluginInput_t pInput) => dotDrawingExportSetPluginInput(ref pInput);
        public int DrawingExportCurrentDefineInputClientId(ref dotPluginClient_t pInput) => dotDrawingExportCurrentDefineInputClientId(ref pInput);
        public int DrawingExportDefineInputCompleted(ref dotPluginClient_t pInput) => dotDrawingExportDefineInputCompleted(ref pInput);
        public int DrawingExportPluginRunCompleted(ref dotPluginClient_t pInput) => dotDrawingExportPluginRunCompleted(ref pInput);
        public int ExportAddPlugin(ref dotPluginDefinition_t pPluginDefinition, ref dotConnectionType_t pConnectionType) => dotExportAddPlugin(ref pPluginDefinition, ref pConnectionType);
        public int ExportGetInput(ref dotPluginInput_t pInput) => dotExportGetInput(ref pInput);
        public int ExportSetInput(ref dotPluginInput_t pInput) => dotExportSetInput(ref pInput);
        public int ExportSignalInputEnded() => dotExportSignalInputEnded();
    }
}
