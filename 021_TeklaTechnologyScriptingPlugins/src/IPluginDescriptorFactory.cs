/*
 * Defines how a plugin descriptor is built from a type name, its base type, its owning assembly
 * and its attributes.
 */
using System;
using System.Collections.Generic;

namespace Tekla.Technology.Scripting.Plugins
{
    public interface IPluginDescriptorFactory
    {
        PluginDescriptor CreatePluginDescriptor(string typeName, Type baseType, PluginAssemblyDescriptor assembly, IDictionary<Type, Attribute[]> customAttributes);
    }
}
