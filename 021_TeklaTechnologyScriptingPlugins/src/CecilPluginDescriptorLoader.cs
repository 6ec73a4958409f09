using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration.Assemblies;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;

using Mono.Cecil;
using M = Mono.Cecil;
using AssemblyHashAlgorithm = System.Configuration.Assemblies.AssemblyHashAlgorithm;

namespace Tekla.Technology.Scripting.Plugins
{
    ///-------------------------------------------------------------------
    /// <summary>
    ///     A factory class that returns a new instance of <see cref="CecilPluginDescriptorLoader"/>.
    /// </summary>
    ///-------------------------------------------------------------------
    internal sealed class CecilPluginDescriptorLoaderFactory:IPluginDescriptorLoaderFactory
    {
        ///-------------------------------------------------------------------
        /// <summary>
        ///     Creates an instance of <see cref="CecilPluginDescriptorLoader"/>.
        /// </summary>
        /// <param name="descriptorProvider">
        ///     An object that implements <see cref="IPluginDescriptorLoaderContext"/>
        ///     to provide plugin descriptor support.
        /// </param>
        /// <param name="scanPath"> 
        ///     A directory that should be search when the underlying assembly resolver
        ///     is attempting to resolve an assembly reference. 
        /// </param>
        /// <param name="probePaths">
        ///     Directories that should be search when the underlying 
        ///     assembly resolver is attempting to resolve an assembly reference.
        /// </param>
        ///-------------------------------------------------------------------
        [SecuritySafeCritical]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "This should stay as a method.")]
        public IPluginDescriptorLoader GetPluginDescriptorLoader(IPluginDescriptorLoaderContext descriptorProvider, string scanPath, string[] probePaths)
        {
            // Each call gets its own loader with its own resolver and late-bound cache, so search
            // directories never leak between scans.
            return new CecilPluginDescriptorLoader(descriptorProvider, scanPath, probePaths);
        }
    }

    /// <summary>
    /// Reads add-on files as metadata through Cecil and never loads them into the runtime; types
    /// are matched to registered base types by full name.
    /// </summary>
    [SecurityCritical]
    internal sealed class CecilPluginDescriptorLoader:IPluginDescriptorLoader
    {
        internal CecilPluginDescriptorLoader(IPluginDescriptorLoaderContext loaderContext, string scanPath, string[] probePaths)
        {
            // A null context is refused here; LoadPluginDescriptors later treats a null context as
            // a disposed loader.
            LoaderContext = loaderContext ?? throw new ArgumentNullException("loaderContext");

            // create the assembly resolver
            AssemblyResolver = new DefaultAssemblyResolver();
           
            // add assembly search directories
            if (scanPath != null)
            {
                // Search directories let Resolve follow base classes defined in other files of the
                // scan or probe folders.
                AssemblyResolver.AddSearchDirectory(scanPath);
            }
            
            if (probePaths != null)
            {
                foreach (string probePath in probePaths)
                {
                    AssemblyResolver.AddSearchDirectory(probePath);
                }
            }
        }

        ///-------------------------------------------------------------------
        /// <summary>
        ///     This method loads <see cref="PluginDescriptor"/> from the specified file using
        ///     Cecil's <see cref="AssemblyDefinition"/>.
        /// </summary>
        /// <param name="fileName">
        ///     Name of the file to load descriptor info from.
        /// </param>
        ///-------------------------------------------------------------------
        [SecuritySafeCritical]
        public PluginAssemblyDescriptor LoadPluginDescriptors(string fileName)
        {
            // The context is set once in the constructor and never cleared in this class, so this
            // check only fires if that changes.
            if (LoaderContext == null)
            {
                throw new ObjectDisposedException(typeof(CecilPluginDescriptorLoader).Name);
            }

            var readerParameters =new ReaderParameters
            {
                AssemblyResolver = AssemblyResolver
            };

            // Disposing the definition and the resolver releases the handles of this file and of
            // the files resolved for it; every descriptor is built inside this block and holds
            // copied values, not Cecil objects.
            using (AssemblyResolver)
            using (AssemblyDefinition assemblyDef = AssemblyDefinition.ReadAssembly(fileName, readerParameters))
            {
                ModuleDefinition moduleDef = assemblyDef.MainModule;

                PluginAssemblyDescriptor pluginAssemblyDescriptor = null;

                var pluginDescriptors = new Dictionary<object, PluginDescriptor>();

                // Only top-level types in the main module are visited; nested types are not
                // scanned.
                foreach (TypeDefinition typeDef in moduleDef.Types)
                {
                    // When markers are required, a class needs at least one attribute whose full
                    // type name the context accepts; base types are not resolved for the rest.
                    if (  !typeDef.IsClass  
                        || typeDef.IsAbstract  
                        || typeDef.IsEnum  
                        || typeDef.IsValueType  
                        || LoaderContext.IsPluginAttributeRequired 
                            && !GetCustomAttributeTypeNames(typeDef).Any(LoaderContext.IsRequiredPluginAttribute))
                    {
                        continue;
                    }

                    // The assembly descriptor is still null for the first match; the resolver only
                    // passes it along.
                    Type baseType = ResolveRegisteredBaseType(typeDef, pluginAssemblyDescriptor);
                    if (baseType == null)
                    {
                        continue;
                    }

                    string typeName = typeDef.FullName;
                    string baseTypeName = baseType.FullName;

                    // get the type's custom attributes as <System.Attribute>
                    Dictionary<Type, Attribute[]> customAttributes = GetCustomAttributes(typeDef);

                    // get a plugin descriptor factory
                    IPluginDescriptorFactory descriptorFactory = LoaderContext.GetPluginDescriptorFactory(baseTypeName);
                    // A base type with no registered factory is skipped without creating the
                    // assembly descriptor.
                    if (descriptorFactory == null)
                    {
                        continue;
                    }

                    // create the plugin descriptor

                    // lazily create the plugin assembly descriptor since we're to certian if
                    // the context is interested until we look inside.
                    if (pluginAssemblyDescriptor == null)
                    {
                        // Created only once a type has both a base type and a factory, so a file
                        // with no extensions returns null instead of an empty descriptor.
                        pluginAssemblyDescriptor = CreatePluginAssemblyDescriptor(assemblyDef, fileName);
                    }

                    PluginDescriptor pluginDescriptor = descriptorFactory.CreatePluginDescriptor(
                        typeName, 
                        baseType, 
                        pluginAssemblyDescriptor, 
                        customAttributes);

                    // add the descriptor
                    if (pluginDescriptor != null)
                    {
                        // A repeated key makes the whole file's result empty: every earlier
                        // descriptor is dropped and scanning stops at this type.
                        if (pluginDescriptors.TryGetValue(pluginDescriptor.Key, out PluginDescriptor existingPluginDescriptor))
                        {
                            // emit trace warning
                            Trace.TraceWarning(
                                string.Format(
                                    "PluginManager: Multiple plugins share key \"{0}\" in \"{1}\".", 
                                    pluginDescriptor.Key, 
                                    pluginAssemblyDescriptor.Location));

                            // clear all existing descriptors since the
                            // source is unreliable
                            pluginDescriptors.Clear();

                            break;
                        }

                        pluginDescriptors.Add(pluginDescriptor.Key, pluginDescriptor);
                    }
                }

                // add the plugins to the assembly descriptor
                if (pluginAssemblyDescriptor != null)
                {
                    // Descriptors are attached only now, after the duplicate check, so none is
                    // linked to an assembly that later drops it.
                    pluginAssemblyDescriptor.AddPlugins(pluginDescriptors.Values);
                }

                // Null when no class qualified; an assembly descriptor with no plugins when a key
                // clash cleared the list.
                return pluginAssemblyDescriptor;
            }
        }



        /// <summary>
        /// Native strong-name check, only available on .NET Framework; it is only called when
        /// IsSignatureVerificationSupported is true.
        /// </summary>
        [DllImport("mscoree.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.U1)]
        static extern bool StrongNameSignatureVerificationEx(string wszFilePath,[MarshalAs(UnmanagedType.U1)] bool fForceVerification, [MarshalAs(UnmanagedType.U1)] ref bool pfWasVerified);

        ///-------------------------------------------------------------------
        /// <summary>
        ///     This property holds all of the late bound plugin descriptor base types
        ///     used during <see cref="PluginDescriptor"/> creation.
        /// </summary>
        ///-------------------------------------------------------------------
        Dictionary<string, LateBoundType> LateBoundPluginDescriptorBaseTypes
        {
            get;
        } = new Dictionary<string, LateBoundType>();

        ///-------------------------------------------------------------------
        /// <summary>
        ///     This method adds the specified type as a late bound plugin
        ///     descriptor base type.
        /// </summary>
        /// <param name="baseTypeName">
        ///     The type name in the form of namespace.typename.
        /// </param>
        /// <param name="type">
        ///     The type to add to the late bound plugin descriptor base types.
        /// </param>
        ///-------------------------------------------------------------------
        void AddLateBoundPluginDescriptorBaseType(string baseTypeName, LateBoundType type)
        {
            // Dictionary.Add throws on an existing name; the resolver only adds names that TryGet
            // did not find bound.
            LateBoundPluginDescriptorBaseTypes.Add(baseTypeName, type);
        }

        ///-------------------------------------------------------------------
        /// <summary>
        ///     This method attempts to find the specified type from the late
        ///     bound plugin descriptor base types.
        /// </summary>
        /// <param name="baseTypeName">
        ///     The type name in the form of namespace.typename.
        /// </param>
        /// <param name="type">
        ///     If this method returns True, the tpe found. Otherwise, this
        ///     parameter will be null.
        /// </param>
        /// <returns>
        ///     True if the type was found in the late bound plugin descriptor
        ///     base types; otherwise false.
        /// </returns>
        ///-------------------------------------------------------------------
        bool TryGetLateBoundPluginDescriptorBaseType(string baseTypeName, out Type type)
        {
            type = null;

            // An entry whose walk has not finished is not yet bound and counts as not found, so
            // the caller keeps walking.
            if (LateBoundPluginDescriptorBaseTypes.TryGetValue(baseTypeName, out LateBoundType lateBoundType))
            {
                if (lateBoundType.IsBound)
                {
                    type = lateBoundType.Type;
                    return true;
                }
            }

            return false;
        }

        ///--------------------------------------------------------------------
        /// <summary>
        ///     This class specifies a type that has been late bound at a later time.
        /// </summary>
        ///--------------------------------------------------------------------
        sealed class LateBoundType
        {
            ///-------------------------------------------------------------------
            /// <summary>
            ///     Set the bound type.
            /// </summary>
            ///-------------------------------------------------------------------
            public void SetType(Type type)
            {
                // A type may be bound only once; a second call throws. Binding to null is allowed
                // and records that the chain had no registered base.
                Type = type;
            }

            ///-------------------------------------------------------------------
            /// <summary>
            ///     The bound type.
            ///     
            ///     Exception:
            ///     System.InvalidOperationException
            ///         This property has been set since this is a read-only property.
            /// 
            ///     System.InvalidOperationException
            ///         This property hasn't been bound yet.
            /// </summary>
            ///-------------------------------------------------------------------
            public Type Type
            {
                get
                {
                    if (!IsBound)
                    {
                        throw new InvalidOperationException("Type has not been bound.");
                    }

                    return _type;
                }
                private set
                {
                    // IsBound, not a null _type, marks binding, because null is a valid bound
                    // result.
                    if (IsBound)
                    {
                        throw new InvalidOperationException("Type has already been bound.");
                    }

                    _type   = value;
                    IsBound = true;
                }
            }

            Type _type;

            ///-------------------------------------------------------------------
            /// <summary>
            ///     True if the type has been bound; otherwise false.
            /// </summary>
            ///-------------------------------------------------------------------
            public bool IsBound
            {
                get; private set;
            }
        }

        //--------------------------------------------------------------------
        //                          Properties
        //--------------------------------------------------------------------
        ///-------------------------------------------------------------------
        /// <summary>
        ///     This property holds the external type manager.
        /// </summary>
        ///-------------------------------------------------------------------
        IPluginDescriptorLoaderContext LoaderContext
        {
            get;
        }

        ///-------------------------------------------------------------------
        /// <summary>
        ///     This property holds the assembly resolver used while reading assemblies.
        /// </summary>
        ///-------------------------------------------------------------------
        DefaultAssemblyResolver AssemblyResolver
        {
            get;
        }

        ///-------------------------------------------------------------------
        /// <summary>
        ///     This method attempts to find the entry point to this assembly
        ///     via the base types of the given type definition.
        /// </summary>
        /// <remarks>
        ///     This method only traverses the base type chain looking for
        ///     an entry point. An inner type or attribute is not considered
        ///     a candidate when looking for an entry point.
        /// </remarks>        
        ///-------------------------------------------------------------------
        Type ResolveRegisteredBaseType(TypeDefinition typeDef, PluginAssemblyDescriptor requestingPluginAssembly)
        {
            LateBoundType lateBoundType = null;
            Type type                   = null;

            while (typeDef != null)
            {
                TypeReference baseTypeRef = typeDef.BaseType;

                // Stops at System.Object or a missing base; type stays null, and that null is
                // cached for every name seen.
                if (baseTypeRef == null || baseTypeRef.FullName == typeof(object).FullName)
                {
                    break;
                }

                string baseTypeName = baseTypeRef.FullName;

                // Attempt to resolve the base type by asking the external type
                // manager if it knows about this type.
                type = LoaderContext.GetPluginDescriptorBaseType(baseTypeName);
                // A cached null counts as found, so a base already known to lead nowhere ends the
                // walk with null.
                if (type != null || TryGetLateBoundPluginDescriptorBaseType(baseTypeName, out type))
                {
                    break;
                }

                // Lazily create LateBoundType
                if (lateBoundType == null)
                {
                    lateBoundType = new LateBoundType();
                }

                // add late bound type
                AddLateBoundPluginDescriptorBaseType(baseTypeName, lateBoundType);

                // get the base type
                try
                {
                    // An unresolvable base, such as a reference outside the search directories,
                    // ends the walk with null instead of failing the file.
                    typeDef = baseTypeRef.Resolve();
                }
                catch
                {
                    typeDef = null;
                }
            }

            if (lateBoundType != null)
            {
                // Every name added during this walk gets the same result, whether a type or null.
                lateBoundType.SetType(type);
            }

            return type;
        }

        ///--------------------------------------------------------------------
        /// <summary>
        ///     This method returns the type names of the custom attributes defined
        ///     on the specified type definition.
        /// </summary>
        ///--------------------------------------------------------------------
        IEnumerable<string> GetCustomAttributeTypeNames(TypeDefinition typeDef)
        {
            // Lazy sequence; Any in the filter stops at the first accepted name.
            return typeDef.CustomAttributes.Select(item => item.AttributeType.FullName);
        }

        ///--------------------------------------------------------------------
        /// <summary>
        ///     This method returns the custom attributes defined
        ///     on the specified type definition.
        /// </summary>
        ///--------------------------------------------------------------------
        Dictionary<Type, Attribute[]> GetCustomAttributes(TypeDefinition typeDef)
        {
            // Rebuilds real attribute objects from metadata. Only types the context maps are
            // built; others are silently left out.
            var attributes = new Dictionary<Type, ArrayList>();
            
            // get all of the attributes declared for this type
            foreach (M.CustomAttribute ca in typeDef.CustomAttributes)
            {
                // get type information for this attribute
                Type type = LoaderContext.GetCustomAttributeType(ca.Constructor.DeclaringType.FullName);
                if (type == null)
                {
                    continue;
                }

                // get ctr arguments
                object[] ctrArgs = Array.ConvertAll(ca.ConstructorArguments.ToArray(), arg => arg.Value);

                // create instance of this attribute
                object attr = Activator.CreateInstance(type, ctrArgs);
                if (attr == null)
                {
                    throw new NullReferenceException(string.Format("Cannot create instance of type {0}.", type.FullName));
                }

                // process custom attribute properties
                foreach (M.CustomAttributeNamedArgument ca_prop in ca.Properties)
                {
                    // A named property the live type lacks fails the whole file rather than
                    // building a partial attribute.
                    PropertyInfo prop = type.GetProperty(ca_prop.Name);
                    if (prop == null)
                    {
                        throw new NullReferenceException(string.Format("Cannot find property {0} in type {1}.", ca_prop.Name, type.FullName));
                    }

                    prop.SetValue(attr, ca_prop.Argument.Value, null);
                }

                // process custom attribute fields
                foreach (M.CustomAttributeNamedArgument ca_field in ca.Fields)
                {
                    FieldInfo field = type.GetField(ca_field.Name);
                    if (field == null)
                    {
                        throw new NullReferenceException(string.Format("Cannot find field {0} in type {1}.", ca_field.Name, type.FullName));
                    }

                    field.SetValue(attr, ca_field.Argument.Value);
                }

                // add the attribute to the list
                ArrayList attributeList = null;
                
                if (!attributes.TryGetValue(type, out attributeList))
                {
                    attributeList = new ArrayList();
                    attributes.Add(type, attributeList);
                }

                attributeList.Add(attr);
            }

            var result = new Dictionary<Type, Attribute[]>(attributes.Count);

            foreach (KeyValuePair<Type, ArrayList> kvp in attributes)
            {
                // ToArray(type) gives an array of the attribute's own type, which casts to
                // Attribute[] by array covariance.
                result[kvp.Key] = (Attribute[])kvp.Value.ToArray(kvp.Key);
            }

            return result;
        }

        ///--------------------------------------------------------------------
        /// <summary>
        ///     Created a plugin assembly descriptor.
        /// </summary>
        ///--------------------------------------------------------------------
        PluginAssemblyDescriptor CreatePluginAssemblyDescriptor(AssemblyDefinition assembly, string fileName)
        {
            AssemblyNameDefinition nameDef = assembly.Name;

            PluginAssemblyInfo info = default(PluginAssemblyInfo);

            info.Location    = fileName;
            info.Name        = nameDef.Name;
            info.Version     = nameDef.Version;
            // A null culture becomes the invariant culture, which the descriptor needs to be
            // non-null.
            info.CultureInfo = CultureInfo.GetCultureInfo(nameDef.Culture ?? String.Empty);
            info.PublicKey   = GetPublicKey(nameDef, fileName);
            info.HashAlgorithm = GetHashAlgorithm(nameDef);

            IList<AssemblyNameReference> assemblyReferences = assembly.MainModule.AssemblyReferences;

            info.AssemblyReferences = new AssemblyReference[assemblyReferences.Count];
            for (int i = 0; i < assemblyReferences.Count; i++)
            {
                // Each reference keeps only name, version, culture and token; the token is kept as
                // stored in metadata.
                info.AssemblyReferences[i] = new AssemblyReference(assemblyReferences[i].Name, assemblyReferences[i].Version, CultureInfo.GetCultureInfo(assemblyReferences[i].Culture ?? String.Empty), assemblyReferences[i].PublicKeyToken);
            }

            return new PluginAssemblyDescriptor(info);
        }

        byte[] GetPublicKey(AssemblyNameDefinition assemblyNameDef, string fileName)
        {
            if(!assemblyNameDef.HasPublicKey)
            {
                return null;
            }

            bool signatureWasNotVerified = false;

            // Off .NET Framework the key is kept without checking the signature; there, a failed
            // check drops the key and so the token.
            bool isAssemblySignatureValid = !IsSignatureVerificationSupported || StrongNameSignatureVerificationEx(fileName, true, ref signatureWasNotVerified);
            if (!isAssemblySignatureValid)
            {
                return null;
            }

            return assemblyNameDef.PublicKey;
        }

        AssemblyHashAlgorithm GetHashAlgorithm(AssemblyNameDefinition assemblyNameDef)
        {
            AssemblyHashAlgorithm result;

            // Only MD5 and SHA1 map; any other value becomes None, and a signed assembly then
            // throws when its token is computed.
            switch(assemblyNameDef.HashAlgorithm)
            {
                case M.AssemblyHashAlgorithm.MD5:
                    result = AssemblyHashAlgorithm.MD5;
                    break;
                   
                case M.AssemblyHashAlgorithm.SHA1:
                    result = AssemblyHashAlgorithm.SHA1;
                    break;

                default:
                    result = AssemblyHashAlgorithm.None;
                    break;
            }

            return result;
        }

        static bool IsSignatureVerificationSupported
        {
            get;
        } = RuntimeInformation.FrameworkDescription.StartsWith(".NET Framework");
    }
}
