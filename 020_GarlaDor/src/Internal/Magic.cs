using System;
using System.Collections.Generic;
using System.Reflection;

namespace GarlaDor.Internal
{
    /// <summary>
    /// Magic Class
    ///
    /// This class takes care of creating all the classes inheriting MarshalByRefObject.
    /// </summary>
    internal sealed class Magic : MarshalByRefObject
    {
        List<object> ConstructorParameterInstances { get; set; }
        public Magic()
        {
        }

        /// <summary>
        /// CreateCorrectInstanceFromAssembly
        /// 
        /// This method will instantiate the given type from an already loaded assembly,
        /// using its single public constructor. The constructor parameters must be
        /// classes; they are instantiated and passed to the constructor.
        /// </summary>
        /// <param name="AssemblyName">
        /// Full name of the loaded assembly.
        /// </param>
        /// <param name="TypeName">
        /// Type name. Full namespace with the Type.
        /// </param>
        /// <returns>
        /// Returns the instance of the item successfully created in the AppDomain.
        /// </returns>
        public Object CreateCorrectInstanceFromAssembly(string AssemblyName, string TypeName)
        {
            // A missing assembly gives null here, and the next call then throws when it looks up
            // the type.
            Assembly assembly = FindAssemblyFromLoadedAssemblies(AssemblyName);
            var parameters = GetAllConstructorParametersAndInstantiate(ref assembly, TypeName);
            // The arguments are kept before their values are written in, so later data storage
            // reads and writes act on the same objects the add-in receives.
            ConstructorParameterInstances = parameters;
            WriteParametersToCurrentDataStorageInstance();
            // The lookup ignores case; the arguments are passed in the order of the constructor's
            // parameters.
            return assembly.CreateInstance(TypeName, true, BindingFlags.Default, null, parameters.ToArray(), null, null);
        }


        /// <summary>
        /// Gets constructor from typeinfo and instances types for injecting to constructor
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
        private List<Object> GetAllConstructorParametersAndInstantiate(ref Assembly Assembly, string TypeName)
        {
            var type = FindTypeFromAssembly(Assembly, TypeName);
            var info = FindConstructorFromType(TypeName, type);
            return GetConstructorParametersAndInstantiate(TypeName, info);
        }

        /// <summary>
        /// Gets constructor from typeinfo and instances types for injecting to constructor
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "Assembly is loaded in Plugins.LoadPluginAssembly")]
        internal List<object> GetAllConstructorParameters(string PluginAssemblyLocation, string TypeName)
        {
            // Only finds and creates the constructor arguments; the add-in type itself is not
            // created.
            var assembly = Plugins.LoadPluginAssembly(PluginAssemblyLocation);
            return GetAllConstructorParametersAndInstantiate(ref assembly, TypeName);
        }

        private List<Object> GetConstructorParametersAndInstantiate(string TypeName, ConstructorInfo ConstructorInfo)
        {
            var parameters = new List<Object>();

            // Each parameter type is created through its parameterless constructor, in declaration
            // order, and nothing is written into it here.
            foreach (var item in ConstructorInfo.GetParameters())
            {
                if (!item.ParameterType.IsClass)
                {
                    // if someone has int/double/float/string as constructor parameters, we can't get anything out of them, since they may contain data we need in our plugin, so we'll limit the parameters to be class only && not derive from int/double/float/string
                    throw new Exception(String.Format("{0}: invalid constructor parameter, type {1} must be class (not value type)", TypeName, item.ParameterType));
                }

                //instantiate the constructor parameter based on the type
                parameters.Add(item.ParameterType.Assembly.CreateInstance(item.ParameterType.FullName));


            }
            return parameters;
        }

        /// <summary>
        /// Finds the type from assembly
        /// </summary>
        /// <param name="assembly">Assembly for type search</param>
        /// <param name="TypeName">Type name</param>
        /// <returns>Type</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
        private Type FindTypeFromAssembly(Assembly assembly, string TypeName)
        {
            var type = assembly.GetType(TypeName);
            if(type == null)
            { 
                throw new Exception(String.Format("Loading Plugin {0} failed", TypeName));
            }
            if (!type.IsMarshalByRef)
            {
                throw new Exception(String.Format("{0}: must be inherited from System.MarshalByRefObject", TypeName));
            }

            return type;
        }

        private ConstructorInfo FindConstructorFromType(string TypeName, Type type)
        {
            // GetConstructors without flags returns public instance constructors only, so the
            // IsPublic test always holds and the rule is exactly one constructor.
            var ConstructorInfo = type.GetConstructors();

            // find only public constructors && check that there's only one constructor
            int public_constructors = 0;
            var constructor_index = 0;
            for (int i = 0; i < ConstructorInfo.Length; ++i)
            {
                if (ConstructorInfo[i].IsPublic)
                {
                    constructor_index = i;
                    public_constructors++;
                }
            }

            if (public_constructors != 1)
            {
                throw new Exception(String.Format("{0}: single public constructor required", TypeName));
            }

            return ConstructorInfo[constructor_index];
        }

        /// <summary>
        /// Finds assemblies loaded that currently in AppDomain.
        /// </summary>
        /// <param name="AssemblyName">Full name of the assembly we want to find.</param>
        /// <returns>Assembly, if found; otherwise null.</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
        private Assembly FindAssemblyFromLoadedAssemblies(string AssemblyName)
        {
            var assemblies = AppDomain.CurrentDomain.GetAssemblies();
            Assembly assembly = null;
            foreach (var item in assemblies)
            {
                // Compares the full display name exactly, so the version, culture and key must all
                // match; the first match wins.
                if (item.FullName == AssemblyName)
                {
                    assembly = item;
                    break;
                }
            }

            return assembly;
        }

        /// <summary>
        /// Throws if called before any instance has been created, because the list is still null.
        /// </summary>
        public void WriteParametersToCurrentDataStorageInstance()
        {
            foreach (var item in ConstructorParameterInstances)
            {
                DataStorage.WriteTo(item);
            }
        }

        public void ReadParametersFromCurrentDataStorageInstance()
        {
            foreach (var item in ConstructorParameterInstances)
            {
                DataStorage.ReadFrom(item);
            }
        }
    }
}
