/*
 * Reads one plugin file and returns the descriptor of its assembly.
 */
namespace Tekla.Technology.Scripting.Plugins
{
    interface IPluginDescriptorLoader
    {
        PluginAssemblyDescriptor LoadPluginDescriptors(string fileName);
    }
}
