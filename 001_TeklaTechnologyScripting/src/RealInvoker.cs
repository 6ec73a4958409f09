/*
 * Performs the actual reflection work of an invoker inside whichever AppDomain it lives in.
 * Deriving from MarshalByRefObject lets callers in another domain or process reach it through a
 * remoting proxy. Types are resolved by asking AppDomainAssemblyCache for the assembly and then
 * calling GetType with throwOnError set, so an unknown type raises TypeLoadException instead of
 * returning null. The SearchNonPublic switch feeds VisibilityBindingFlags, which widens instance
 * creation, invocation and method listing; the same switch controls the filter in GetTypeNames.
 * The lifetime hooks (permanent instances, Register and Unregister) do nothing here, while
 * InvokerProxy sponsors the leases on the caller side.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting;

namespace Tekla.Technology.Scripting
{
    internal sealed class RealInvoker : MarshalByRefObject, IInvoker
    {
        /// <summary>
        /// False by default, so only public members and types are considered until a caller sets
        /// SearchNonPublic.
        /// </summary>
        private bool _searchNonPublic;

        internal RealInvoker()
        {
            // To improve assembly location finding maintain reference to this assembly.
            AppDomainAssemblyCache.AddAssembly(typeof(RealInvoker).Assembly);
        }

        public string AppDomainFriendlyName
        {
            get { return AppDomain.CurrentDomain.FriendlyName; }
        }

        public bool SearchNonPublic
        {
            get { return _searchNonPublic; }
            set { _searchNonPublic = value; }
        }

        /// <summary>
        /// Example: with SearchNonPublic true, Invoke(target, ...) binds with Public | NonPublic |
        /// Instance | InvokeMethod. With it false, NonPublic is dropped, and a private method then
        /// fails to bind with MissingMethodException.
        /// </summary>
        private BindingFlags VisibilityBindingFlags
        {
            get
            {
                return this._searchNonPublic
                    ? BindingFlags.Public | BindingFlags.NonPublic
                    : BindingFlags.Public;
            }
        }

        public void Dispose()
        {
        }

        public void AddAssemblyReferences(params AssemblyReferenceInfo[] references)
        {
            if (references != null)
            {
                // A null array is ignored; each element is handed to AppDomainAssemblyCache one at
                // a time.
                Array.ForEach(references, AppDomainAssemblyCache.AddAssemblyReference);
            }
        }

        public string Load(string assemblyName)
        {
            if (assemblyName == null)
                throw new ArgumentNullException("assemblyName");

            return Assembly.Load(assemblyName).FullName;
        }

        public string LoadFrom(string assemblyFileName)
        {
            if (assemblyFileName == null)
                throw new ArgumentNullException("assemblyFileName");

            return Assembly.LoadFrom(assemblyFileName).FullName;
        }

        public object CreateInstance(string assemblyName, string typeName, object[] parameters)
        {
            if (assemblyName == null)
                throw new ArgumentNullException("assemblyName");

            if (typeName == null)
                throw new ArgumentNullException("typeName");

            // A type name that the resolved assembly does not contain throws here rather than
            // reaching Activator with a null type.
            Type type = AppDomainAssemblyCache.GetAssembly(assemblyName, true).GetType(typeName, true);

            BindingFlags bindAttr = VisibilityBindingFlags | BindingFlags.Instance;

            // Instance must be included because constructors are instance members. With a null
            // binder and culture, the default binder picks the constructor whose parameters match
            // the argument array, and a null array selects the parameterless one.
            return Activator.CreateInstance(type, bindAttr, null, parameters, null);
        }

        /// <summary>
        /// Returns the same plain instance as CreateInstance; keeping it alive across a remoting
        /// boundary is left to the caller's lease sponsor.
        /// </summary>
        public object CreatePermanentInstance(string assemblyName, string typeName, object[] parameters)
        {
            // We are not using ClientActivated type so object lifetime is
            // not automatically managed on this side.
            return CreateInstance(assemblyName, typeName, parameters);
        }

        public void FreePermanentInstance(object instance)
        {
        }

        public object Invoke(string assemblyName, string typeName, string methodName, object[] parameters)
        {
            BindingFlags invokeFlags = VisibilityBindingFlags | BindingFlags.Static | BindingFlags.InvokeMethod;

            return InvokeMember(assemblyName, typeName, methodName, invokeFlags, parameters);
        }

        public object Invoke(object target, string methodName, object[] parameters)
        {
            BindingFlags invokeFlags = VisibilityBindingFlags | BindingFlags.Instance | BindingFlags.InvokeMethod;

            return InvokeMember(target, methodName, invokeFlags, parameters);
        }

        public object InvokeMember(string assemblyName, string typeName, string memberName, BindingFlags invokeFlags, object[] parameters)
        {
            if (assemblyName == null)
                throw new ArgumentNullException("assemblyName");

            if (typeName == null)
                throw new ArgumentNullException("typeName");

            if (memberName == null)
                throw new ArgumentNullException("memberName");

            // Passing null as the target makes Type.InvokeMember call a static member, so
            // invokeFlags must include Static for a method to be found.
            return AppDomainAssemblyCache.GetAssembly(assemblyName, true).GetType(typeName, true).InvokeMember(memberName, invokeFlags, null, null, parameters);
        }

        public object InvokeMember(object target, string memberName, BindingFlags invokeFlags, object[] parameters)
        {
            if (target == null)
                throw new ArgumentNullException("target");

            if (memberName == null)
                throw new ArgumentNullException("memberName");

            // Binding uses the runtime type of target, so members declared only on a derived type
            // are reachable even when the caller holds a base-typed reference.
            return target.GetType().InvokeMember(memberName, invokeFlags, null, target, parameters);
        }

        public string[] GetTypeNames(string assemblyName)
        {
            if (assemblyName == null)
                throw new ArgumentNullException("assemblyName");

            IEnumerable<Type> types = AppDomainAssemblyCache.GetAssembly(assemblyName, true).GetTypes();

            // Type.IsPublic is true only for top-level public types, so nested types, even public
            // ones, are left out unless SearchNonPublic is set.
            if (!_searchNonPublic)
                types = types.Where(type => type.IsPublic);

            return types
                .Select(type => type.FullName)
                .ToArray();
        }

        public string[] GetMethodNames(string assemblyName, string typeName)
        {
            if (assemblyName == null)
                throw new ArgumentNullException("assemblyName");

            if (typeName == null)
                throw new ArgumentNullException("typeName");

            Type type = AppDomainAssemblyCache.GetAssembly(assemblyName, true).GetType(typeName, true);

            BindingFlags searchFlags = VisibilityBindingFlags | BindingFlags.Static | BindingFlags.Instance;

            // Without DeclaredOnly, inherited methods such as ToString are included, and overloads
            // produce repeated names, so the result is not a unique list.
            MethodInfo[] methods = type.GetMethods(searchFlags);

            return Array.ConvertAll(methods, method => method.Name);
        }

        public string GetAssemblyLocation(string assemblyName)
        {
            if (assemblyName == null)
                throw new ArgumentNullException("assemblyName");

            return AppDomainAssemblyCache.GetAssembly(assemblyName, true).Location;
        }

        public void RegisterActivatedClientType(string assemblyName, string typeName, string url)
        {
            if (assemblyName == null)
                throw new ArgumentNullException("assemblyName");

            if (typeName == null)
                throw new ArgumentNullException("typeName");

            RemotingConfiguration.RegisterActivatedClientType(
                    AppDomainAssemblyCache.GetAssembly(assemblyName, true).GetType(typeName, true), url);
        }

        public bool IsSubclass(
            string assemblyName, string typeName, string parentAssemblyName, string parentTypeName)
        {
            if (assemblyName == null)
                throw new ArgumentNullException("assemblyName");

            if (typeName == null)
                throw new ArgumentNullException("typeName");

            if (parentAssemblyName == null)
                throw new ArgumentNullException("parentAssemblyName");

            if (parentTypeName == null)
                throw new ArgumentNullException("parentTypeName");

            Type type =
                    AppDomainAssemblyCache.GetAssembly(assemblyName, true).GetType(
                    typeName, true);

            Type parentType =
                    AppDomainAssemblyCache.GetAssembly(parentAssemblyName, true).GetType(
                    parentTypeName, true);

            // IsSubclassOf is false when both names resolve to the same type and ignores
            // implemented interfaces, so it answers only for strict base-class inheritance.
            return type.IsSubclassOf(parentType);
        }

        /// <summary>
        /// A caller holding this object directly always gets false; InvokerProxy instead routes
        /// Register to its own sponsor.
        /// </summary>
        public bool Register(MarshalByRefObject o)
        {
            // We are not using MarshalByRefObjects that outlives AppDomain.
            return false;
        }

        public void Unregister(MarshalByRefObject o)
        {
            // Ignore this calls
        }
    }
}
