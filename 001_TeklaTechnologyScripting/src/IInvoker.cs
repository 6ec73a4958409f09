/*
 * Contract for running code apart from the caller, in another domain or a sandbox process. Callers
 * add references or load an assembly, then create instances, call methods or members by name, or
 * query type and method names. Members are reached either by assembly and type name or through a
 * target object. The interface extends IDisposable.
 */
namespace Tekla.Technology.Scripting
{
    using System;
    using System.Reflection;

    /// <summary>
    /// Loads assemblies and invokes their members inside a domain or a sandbox process.
    /// </summary>
    public interface IInvoker : IDisposable
    {
        string AppDomainFriendlyName { get; }

        bool SearchNonPublic { get; set; }

        void AddAssemblyReferences(params AssemblyReferenceInfo[] references);

        string Load(string assemblyName);

        string LoadFrom(string assemblyFileName);

        object CreateInstance(string assemblyName, string typeName, object[] parameters);

        /// <summary>
        /// Paired with FreePermanentInstance, which takes back an instance made here.
        /// </summary>
        object CreatePermanentInstance(string assemblyName, string typeName, object[] parameters);

        void FreePermanentInstance(object instance);

        object Invoke(string assemblyName, string typeName, string methodName, object[] parameters);

        object Invoke(object target, string methodName, object[] parameters);

        /// <summary>
        /// invokeFlags are the reflection BindingFlags that choose the kind of access, such as a
        /// method call or a property get.
        /// </summary>
        object InvokeMember(string assemblyName, string typeName, string memberName, BindingFlags invokeFlags, object[] parameters);

        object InvokeMember(object target, string memberName, BindingFlags invokeFlags, object[] parameters);

        string[] GetTypeNames(string assemblyName);

        string[] GetMethodNames(string assemblyName, string typeName);

        string GetAssemblyLocation(string assemblyName);

        void RegisterActivatedClientType(string assemblyName, string typeName, string url);

        bool IsSubclass(string assemblyName, string typeName, string parentAssemblyName, string parentTypeName);

        /// <summary>
        /// Register and Unregister take objects derived from MarshalByRefObject.
        /// </summary>
        bool Register(MarshalByRefObject o);

        void Unregister(MarshalByRefObject o);
    }
}
