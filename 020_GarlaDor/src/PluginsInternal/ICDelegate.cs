/*
 * Declares the calls a plugin makes for its base directory, name, id, attributes, connection code,
 * inputs and results; every member returns an int, and most pass a struct by ref so the callee can
 * read or fill it. The interface carries a remoting attribute naming a marshaler type.
 */
namespace GarlaDor.PluginsInternal
{
    using GarlaDor.Internal;

    // Provides Service for Accessing and setting Plugin Input
    [Brimeto.Remoting.RemotingServiceAttribute(typeof(ICDelegateMarshaler))]
    public interface ICDelegate
    {
        int ExportGetPluginBaseDirectory(ref dotPluginBaseDirectory_t pPluginBaseDirectory);
        int ExportGetPluginName(ref dotPluginName_t pPluginName);

        /// <summary>
        /// PluginBase.Identifier calls this on first access only, wraps the returned int in an
        /// Identifier and caches it on the plugin instance.
        /// </summary>
        int ExportGetPluginId();

        int ExportSetPluginResult(int Result);
        int ExportExecutePluginResult(int ExecuteResult);
        int ExportGetConnectionCode(ref dotConnectionCode_t ConnectionCode);
        int ExportSetConnectionCode(ref dotConnectionCode_t ConnectionCode);
        int ExportGetPluginIntAttributes(ref dotPluginAttributesInt_t pInput);
        int ExportGetPluginDoubleAttributes(ref dotPluginAttributesDouble_t pInput);
        int ExportGetPluginStringAttributes(ref dotPluginAttributesString_t pInput);
        int DrawingExportAddPlugin(ref dotPluginDefinition_t pPluginDefinition);
        int DrawingExportGetPluginInput(ref dotPluginInput_t pInput);
        int DrawingExportSetPluginInput(ref dotPluginInput_t pInput);
        int DrawingExportCurrentDefineInputClientId(ref dotPluginClient_t pInput);
        int DrawingExportDefineInputCompleted(ref dotPluginClient_t pInput);
        int DrawingExportPluginRunCompleted(ref dotPluginClient_t pInput);
        /// <summary>
        /// Unlike DrawingExportAddPlugin, this takes a dotConnectionType_t alongside the plugin
        /// definition.
        /// </summary>
        int ExportAddPlugin(ref dotPluginDefinition_t pPluginDefinition, ref dotConnectionType_t pConnectionType);
        int ExportGetInput(ref dotPluginInput_t pInput);
        int ExportSetInput(ref dotPluginInput_t pInput);
        int ExportSignalInputEnded();
    }
}
