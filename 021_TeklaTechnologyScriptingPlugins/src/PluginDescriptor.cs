using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Tekla.Technology.Scripting.Plugins
{
    ///-------------------------------------------------------------------
    /// <summary>
    ///     Instanecs of this class describe individual plugins 
    ///     within an assembly.
    /// </summary>
    ///-------------------------------------------------------------------
    public class PluginDescriptor
    {
        /// <summary>
        /// Custom attributes may be null; key, type name and base type are required.
        /// </summary>
        public PluginDescriptor(
                    object key, 
                    string typeName, 
                    Type baseType, 
                    IDictionary<Type, Attribute[]> customAttributes)
        {
            if( key==null)
            {
                throw new ArgumentNullException("key");
            }
            if( typeName==null)
            {
                throw new ArgumentNullException("typeName");
            }
            if( baseType==null)
            {
                // The parameter name reported is "baseTypeName", not "baseType".
                throw new ArgumentNullException("baseTypeName");
            }

            _key              = key;
            _typeName         = typeName;
            _baseType         = baseType;
            _customAttributes = customAttributes;
        }

        /// <summary>
        /// Set by AddPlugins when the descriptor joins an assembly; until then PluginAssembly is
        /// null. Later calls overwrite it.
        /// </summary>
        internal void SetPluginAssemblyDescriptor(PluginAssemblyDescriptor pluginAssembly)
        {
            _pluginAssembly=pluginAssembly;
        }

        ///-------------------------------------------------------------------
        /// <summary>
        ///     Gets the <see cref="PluginAssemblyDescriptor"/> to which 
        ///     this plugin belongs.
        /// </summary>
        ///
        /// <value>
        ///     An instance <see cref="PluginAssemblyDescriptor"/> 
        ///     to which this plugin belongs.
        /// </value> 
        ///----------------------------------------------------------------------
        public PluginAssemblyDescriptor PluginAssembly 
        { 
            get { return _pluginAssembly; } 
        }

        ///--------------------------------------------------------------------
        /// <summary>
        ///     Gets the plugin's key.
        /// </summary>
        ///
        /// <remarks>
        ///     The plugin key identifies the plugin and must be unique
        ///     within its plugin assembly.
        /// </remarks>
        ///----------------------------------------------------------------------
        public object Key 
        { 
            // Used as a dictionary key, so its Equals and GetHashCode decide which descriptors
            // clash.
            get { return _key; } 
        }

        ///--------------------------------------------------------------------
        /// <summary>
        ///     Gets the plugin's type name.
        /// </summary>
        ///
        /// <remarks>
        ///     The plugin type name is the fully qualified type name (e.g.,
        ///     namespace1.namespace2.etc.typename) defining the implementation
        ///     of the plugin.
        /// </remarks>
        ///----------------------------------------------------------------------
        public string TypeName 
        { 
            get { return _typeName; } 
        }
        
        ///--------------------------------------------------------------------
        /// <summary>
        ///     Gets the plugin's base type.
        /// </summary>
        ///
        /// <remarks>
        ///     This is the base type of the type defined in the Type property.
        /// </remarks>
        ///----------------------------------------------------------------------
        public Type BaseType 
        { 
            get { return _baseType; }
        }

        ///--------------------------------------------------------------------
        /// <summary>
        ///     Gets the custom attribute objects of the plugin type,
        ///     grouped by attribute type.
        /// </summary>
        ///--------------------------------------------------------------------
        public IDictionary<Type, Attribute[]> CustomAttributes
        {
            get { return _customAttributes; }
        }

        private PluginAssemblyDescriptor _pluginAssembly;
        private readonly object _key;
        private readonly string _typeName;
        private readonly Type _baseType;
        private readonly IDictionary<Type, Attribute[]> _customAttributes;
    }
}
