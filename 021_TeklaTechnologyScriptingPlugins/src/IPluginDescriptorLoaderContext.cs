/*
 * Gives loaders name-based lookups for descriptor factories, base types and attribute types, and
 * says which plugin attributes must be present.
 */
using System;

namespace Tekla.Technology.Scripting.Plugins
{
    internal interface IPluginDescriptorLoaderContext
    {
        bool IsPluginAttributeRequired { get; }

        IPluginDescriptorFactory GetPluginDescriptorFactory(string baseTypeName);

        Type GetPluginDescriptorBaseType(string baseTypeName);

        Type GetCustomAttributeType(string fullName);

        bool IsRequiredPluginAttribute(string typeName);
    }
}
