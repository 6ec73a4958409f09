using System;
using System.Collections.Generic;
using Tekla.Technology.Scripting.Plugins;
using GarlaDor;
using GarlaDor.Internal;
using GarlaDor.Plugins;
using System.Runtime.InteropServices;
using System.Reflection.Emit;
using System.Security.Permissions;
using System.Runtime.Remoting.Lifetime;

namespace GarlaDor.Internal
{
    /// <summary>
    /// Holds the native strong-name verification entry point from the runtime shim library.
    /// </summary>
    public class StructuresMetadataLoader
    {

        /// <summary>
        /// This metod performs a full .NET CLR signature verification on a strongly named assembly.
        /// </summary>
        /// <param name="wszFilePath">The fully qualified path of the assembly whose strong name signature should be verified. This parameter must not be null.</param>
        /// <param name="fForceVerification">true to force verification even if the assembly has a verification skip entry installed in the registry; otherwise, false.</param>
        /// <param name="pfWasVerified">Set to true if the signature verification succeded; otherwise, false. This parameter must not be null.</param>
        /// <remarks>
        /// This method checks that:
        /// (a) the hash over all bytes in the assembly except the hash and the signature blobs, if any, are correct and have been properly signed with one of the private keys corresponding to the public key contained in the assembly; and
        /// (b) the signature blob was generated over the same public key used to create the assembly.
        /// </remarks>
        [DllImport("mscoree.dll", EntryPoint = "StrongNameSignatureVerificationEx", CharSet = CharSet.Unicode)]
        private static extern bool StrongNameSignatureVerificationEx(
            string wszFilePath,
            bool fForceVerification,
            ref bool pfWasVerified);

    }


    //<summary>
    //Factory for creating StructuresPluginDescriptor objects.
    //</summary>
    internal class StructuresPluginDescriptorFactory : IPluginDescriptorFactory
    {
        /// <summary>
        /// Returns null when the type has no attribute set or no PluginAttribute, so such types get
        /// no descriptor.
        /// </summary>
        public PluginDescriptor CreatePluginDescriptor(
            string typeName,
            Type baseType,
            PluginAssemblyDescriptor assembly,
            IDictionary<Type, Attribute[]> customAttributes)
        {
            if (customAttributes == null)
            {
                return null;
            }

            // TryGetValue leaves the value null when the key is absent, so the null check below
            // covers both an absent key and a stored null value.
            Attribute[] _attributes;
            customAttributes.TryGetValue(typeof(PluginAttribute), out _attributes);
            PluginAttribute[] _pluginAttributes =
                (PluginAttribute[])_attributes;
            if (_pluginAttributes == null)
            {
                return null;
            }

            //Create and return PluginDescriptor
            return new StructuresPluginDescriptor(
                _pluginAttributes[0].Name,
                typeName,
                baseType,
                customAttributes);
        }
    }
}
