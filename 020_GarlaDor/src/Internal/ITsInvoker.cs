using System;
using System.Reflection;

namespace GarlaDor.Internal
{
    public interface ITsInvoker : IDisposable
    {
        string AppDomainFriendlyName { get; }
        /// <summary>
        /// Load takes an assembly name, while LoadFrom takes a file path.
        /// </summary>
        string Load(string assemblyName);
        string LoadFrom(string assemblyFileName);
        /// <summary>
        /// Unlike CreatePermanentInstance, this does not add a share reference, so the result is
        /// not passed to FreePermanentInstance.
        /// </summary>
        object CreateInstance(string assemblyName, string typeName, object[] parameters);
        
        // Pointer & share reference number incremented by one
        object CreatePermanentInstance(string assemblyName, string typeName, object[] parameters);
        
        // Pointer & share reference number decremented by one
        void FreePermanentInstance(object instance);
        
        /// <summary>
        /// This overload names the target by assembly and type, while the overload below takes an
        /// object returned by CreatePermanentInstance.
        /// </summary>
        object Invoke(string assemblyName, string typeName, string methodName, object[] parameters);
        
        // Invoke(object target, ...) uses the pointer returned by CreatePermanentInstance(...) method
        object Invoke(object target, string methodName, object[] parameters);
        
        object InvokeMember(string assemblyName, string typeName, string memberName, BindingFlags invokeFlags, object[] parameters);
        
        // InvokeMember(object target, ...) uses the pointer returned by CreatePermanentInstance(...) method
        object InvokeMember(object target, string memberName, BindingFlags invokeFlags, object[] parameters);
        
        string[] GetTypeNames(string assemblyName);
        string[] GetMethodNames(string assemblyName, string typeName);
        string GetAssemblyLocation(string assemblyName);
        /// <summary>
        /// The parent type is named by its own assembly, so it can be checked against a base type
        /// from another assembly.
        /// </summary>
        bool IsSubclass(string assemblyName, string typeName, string parentAssemblyName, string parentTypeName);
    }
}
