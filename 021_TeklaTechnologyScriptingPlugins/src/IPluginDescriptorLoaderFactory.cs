/*
 * Builds a loader bound to a loader context, a scan path that may be null, and probe paths.
 */
namespace Tekla.Technology.Scripting.Plugins
{
    interface IPluginDescriptorLoaderFactory
    {
        IPluginDescriptorLoader GetPluginDescriptorLoader(IPluginDescriptorLoaderContext loaderContext, string scanPath, string[] probePaths);
    }
}
