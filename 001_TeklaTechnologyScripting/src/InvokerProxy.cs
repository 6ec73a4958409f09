using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Lifetime;
using System.Security;
using System.Collections.Generic;

namespace Tekla.Technology.Scripting
{
    /// <summary>
    /// Invoker proxy.
    /// </summary>
    /// <remarks>
    /// Invoker proxy manage remote invoker life time so that invoker accessor
    /// can use it without worring about remote object life time management.
    /// </remarks>
    internal class InvokerProxy: IInvoker
    {
        private readonly IInvoker _invoker;
        private readonly InvokerContexts.InvokerContext _context;
        /// <summary>
        /// Each proxy owns one sponsor. It keeps alive every remote object this proxy hands out,
        /// until those objects are freed or the proxy is disposed.
        /// </summary>
        private readonly MySponsor _sponsor = new MySponsor();

        /// <summary>
        /// Intializes a new instance of the <see cref="InvokerProxy"/> class.
        /// </summary>
        /// <param name="invoker">Invoker instance.</param>
        /// <param name="context">Invoker context.</param>
        internal InvokerProxy(IInvoker invoker, InvokerContexts.InvokerContext context)
        {
            if (invoker == null)
                throw new ArgumentNullException("invoker");

            if (context == null)
                throw new ArgumentNullException("context");

            // Only remote references have a lease that can expire. A local invoker needs no
            // sponsorship.
            if (RemotingServices.IsTransparentProxy(invoker))
                _sponsor.Register((MarshalByRefObject)invoker);

            _invoker = invoker;
            _context = context;
        }

        #region IInvoker Members

        /// <summary>
        /// Gets invokers AppDomain name.
        /// </summary>
        public string AppDomainFriendlyName
        {
            get { return _invoker.AppDomainFriendlyName; }
        }

        /// <summary>
        /// Gets or sets whether include non public types and members in searches.
        /// </summary>
        public bool SearchNonPublic
        {
            get { return _invoker.SearchNonPublic; }
            set { _invoker.SearchNonPublic = value; }
        }

        /// <summary>
        /// Clean up the invoker.
        /// </summary>
        [SecuritySafeCritical]
        public void Dispose()
        {
            // The order matters. The invoker is disposed while it is still sponsored and its
            // domain or process still exists. Then the sponsor drops its leases. Then the context,
            // which owns the domain or connection, goes last. Each step swallows its own failure,
            // so an unreachable remote side never stops the later cleanup.
            if (_invoker != null)
            {
                try
                {
                    _invoker.Dispose();
                }
                catch
                {
                    // Ignore.
                }
            }

            if (_sponsor != null)
            {
                try
                {
                    _sponsor.Dispose();
                }
                catch
                {
                    // Ignore.
                }
            }

            if (_context != null)
            {
                try
                {
                    _context.Dispose();
                }
                catch
                {
                    // Ignore.
                }
            }

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Adds additional assembly references that can not be determined from assembly.
        /// </summary>
        /// <param name="references">Additional references to add.</param>
        public void AddAssemblyReferences(params AssemblyReferenceInfo[] references)
        {
            _invoker.AddAssemblyReferences(references);
        }

        /// <summary>
        /// Loads an assembly with a generic name into invoker AppDomain.
        /// </summary>
        /// <param name="assemblyName">Generic assembly name to load.</param>
        /// <returns>Assembly full name.</returns>
        public string Load(string assemblyName)
        {
            return _invoker.Load(assemblyName);
        }

        /// <summary>
        /// Loads an assembly by filename form invoker AppDomain.
        /// </summary>
        /// <param name="assemblyFileName">Name of the file containing assembly.</param>
        /// <returns>
        /// Assembly full name.
        /// </returns>
        public string LoadFrom(string assemblyFileName)
        {
            return _invoker.LoadFrom(assemblyFileName);
        }

        /// <summary>
        /// Creates instance of known assembly and type. Assemblies previously
        /// loaded with Load() and LoadFrom() methods are currently known.
        /// </summary>
        /// <param name="assemblyName">Assembly name.</param>
        /// <param name="typeName">Type name.</param>
        /// <param name="parameters">Parameter list.</param>
        /// <returns>
        /// Created instance.
        /// </returns>
        public object CreateInstance(string assemblyName, string typeName, object[] parameters)
        {
            return _invoker.CreateInstance(assemblyName, typeName, parameters);
        }

        /// <summary>
        /// Create permanent instance of known assembly and type. Assemblies previously
        /// loaded with Load() and LoadFrom() methods are currently known.
        /// </summary>
        /// <param name="assemblyName">Assembly name.</param>
        /// <param name="typeName">Type name.</param>
        /// <param name="parameters">Parameter list.</param>
        /// <returns>
        /// Created instance.
        /// </returns>
        public object CreatePermanentInstance(string assemblyName, string typeName, object[] parameters)
        {
            var instance = _invoker.CreatePermanentInstance(assemblyName, typeName, parameters);

            // instance is MarshalByRefObject

            if (instance != null && RemotingServices.IsTransparentProxy(instance))
                _sponsor.Register((MarshalByRefObject)instance);

            return instance;
        }

        /// <summary>
        /// Free a permanent instance created by CreatePermanentInstance().
        /// </summary>
        /// <param name="instance">Instance to free.</param>
        public void FreePermanentInstance(object instance)
        {
            // The instance is released on the remote side first and only then loses sponsorship.
            // Unregistering an object that was never registered does nothing.
            _invoker.FreePermanentInstance(instance);

            if (RemotingServices.IsTransparentProxy(instance))
                _sponsor.Unregister((MarshalByRefObject)instance);
        }

        /// <summary>
        /// Invokes a static method of given type.
        /// </summary>
        ///
        /// <param name="assemblyName">Type assembly name.</param>
        /// <param name="typeName">Type name.</param>
        /// <param name="methodName">Method name.</param>
        /// <param name="parameters">Parameters of the method.</param>
        /// <returns>Method return value but types that are not remoting stable converted to a string.</returns>
        public object Invoke(string assemblyName, string typeName, string methodName, object[] parameters)
        {
            return _invoker.Invoke(assemblyName, typeName, methodName, parameters);
        }

        /// <summary>
        /// Dynamically invokes a method of a given instance.
        /// </summary>
        ///
        /// <param name="target">Type instance.</param>
        /// <param name="methodName">Method name.</param>
        /// <param name="parameters">Parameters of the method.</param>
        /// <returns>Method return value but types that are not remoting stable converted to a string.</returns>
        public object Invoke(object target, string methodName, object[] parameters)
        {
            return _invoker.Invoke(target, methodName, parameters);
        }

        /// <summary>
        /// Invokes a static member.
        /// </summary>
        /// <param name="assemblyName">Type assembly name.</param>
        /// <param name="typeName">Type name.</param>
        /// <param name="memberName">Member name</param>
        /// <param name="invokeFlags">Invocation flags.</param>
        /// <param name="parameters">Parameters</param>
        /// <returns>Return value but types that are not remoting stable converted to a string.</returns>
        public object InvokeMember(string assemblyName, string typeName, string memberName, BindingFlags invokeFlags, object[] parameters)
        {
            return _invoker.InvokeMember(assemblyName, typeName, memberName, invokeFlags, parameters);
        }

        /// <summary>
        /// Invokes a member of given target.
        /// </summary>
        /// <param name="target">Target</param>
        /// <param name="memberName">Member name</param>
        /// <param name="invokeFlags">Invocation flags.</param>
        /// <param name="parameters">Parameters</param>
        /// <returns>Return value but types that are not remoting stable converted to a string.</returns>
        public object InvokeMember(object target, string memberName, BindingFlags invokeFlags, object[] parameters)
        {
            return _invoker.InvokeMember(target, memberName, invokeFlags, parameters);
        }

        /// <summary>
        /// Gets type names of all types in given assembly.
        /// </summary>
        /// <param name="assemblyName">Assembly name.</param>
        /// <returns>Type names.</returns>
        public string[] GetTypeNames(string assemblyName)
        {
            return _invoker.GetTypeNames(assemblyName);
        }

        /// <summary>
        /// Gets method names of all methods of given type.
        /// </summary>
        /// <param name="assemblyName">Assembly name.</param>
        /// <param name="typeName">Type name.</param>
        /// <returns>Method names.</returns>
        public string[] GetMethodNames(string assemblyName, string typeName)
        {
            return _invoker.GetMethodNames(assemblyName, typeName);
        }

        /// <summary>
        /// Gets an assembly location.
        /// </summary>
        /// <param name="assemblyName">Assmbly name.</param>
        /// <returns>
        /// Assembly location URI.
        /// </returns>
        public string GetAssemblyLocation(string assemblyName)
        {
            return _invoker.GetAssemblyLocation(assemblyName);
        }

        /// <summary>
        /// Registers a type for activated client activated connecting to remote AppDomain.
        /// </summary>
        /// <param name="assemblyName">Assembly name.</param>
        /// <param name="typeName">Type name.</param>
        /// <param name="url">Service URL.</param>
        public void RegisterActivatedClientType(string assemblyName, string typeName, string url)
        {
            _invoker.RegisterActivatedClientType(assemblyName, typeName, url);
        }

        /// <summary>
        /// Does given type inherit from given parent type.
        /// </summary>
        /// <param name="assemblyName">Asssembly name containing type.</param>
        /// <param name="typeName">Type name.</param>
        /// <param name="parentAssemblyName">Parent assembly name.</param>
        /// <param name="parentTypeName">Parent type name.</param>
        /// <returns>True if given type is subtype of given parent type.</returns>
        public bool IsSubclass(
            string assemblyName, string typeName, string parentAssemblyName, string parentTypeName)
        {
            return _invoker.IsSubclass(assemblyName, typeName, parentAssemblyName, parentTypeName);
        }

        /// <summary>
        /// Register stateful object to remote AppDomain. Registered object role
        /// is to handle inter AppDomain events or callbacks.
        /// </summary>
        /// <param name="o">Stateful object</param>
        /// <returns>
        ///   <c>true</c> if object is serializable and registered remote; otherwise.
        /// </returns>
        public bool Register(MarshalByRefObject o)
        {
            // This is handled by the local sponsor and not forwarded to the invoker. It returns
            // false for an object already registered or one without a lease.
            return _sponsor.Register(o);
        }

        /// <summary>
        /// Unregister stateful object from remote AppDomain.
        /// </summary>
        /// <param name="o">Stateful object</param>
        public void Unregister(MarshalByRefObject o)
        {
            _sponsor.Unregister(o);
        }

        #endregion

        /// <summary>
        /// My sponsor.
        /// </summary>
        private sealed class MySponsor : MarshalByRefObject, IDisposable, ISponsor
        {
            /// <summary>
            /// Initial lease time.
            /// </summary>
            private static readonly TimeSpan InitialLeaseTime = new TimeSpan(0, 0, 10);

            /// <summary>
            /// Renew on call time
            /// </summary>
            private static readonly TimeSpan RenewOnCallTime = new TimeSpan(0, 0, 10);

            /// <summary>
            /// Sponsor ship timeout.
            /// </summary>
            private static readonly TimeSpan SponsorShipTimeout = new TimeSpan(0, 0, 10);

            /// <summary>
            /// Sponser lease.
            /// </summary>
            private readonly ILease _sponserLease;

            /// <summary>
            /// Synronization object.
            /// </summary>
            private readonly object _syncRoot = new object();

            /// <summary>
            /// Remote objects to manage.
            /// </summary>
            private readonly Dictionary<MarshalByRefObject, ILease> _leases = new Dictionary<MarshalByRefObject, ILease>();

            /// <summary>
            /// Intializes a new instance of the <see cref="MySponsor"/> class.
            /// </summary>
            [SecuritySafeCritical]
            public MySponsor()
            {
                // Service actiavtion and lease is composite that will
                // probably be M:1 relationship.
                RemotingServices.Marshal(this);
                // The Marshal call above must come first, because a MarshalByRefObject gets its
                // lease only once it is marshaled. That lease is the one built by
                // InitializeLifetimeService below.
                _sponserLease = (ILease)GetLifetimeService();
                // The sponsor sponsors its own lease, so it stays reachable for the remote lease
                // managers that call Renewal on it.
                _sponserLease.Register(this);
            }

            /// <summary>
            /// Obtains a lifetime service object to control the
            ///             lifetime policy for this instance.
            /// </summary>
            /// <returns>
            /// An object of type <see cref="T:System.Runtime.Remoting.Lifetime.ILease"></see> used to control the lifetime policy for this instance. This is the current lifetime service object for this instance if one exists; otherwise, a new lifetime service object initialized to the value of the
            ///                     <see cref="P:System.Runtime.Remoting.Lifetime.LifetimeServices.LeaseManagerPollTime"></see> property.
            /// </returns>
            /// <PermissionSet>
            /// 	<IPermission class="System.Security.Permissions.FileIOPermission, mscorlib, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Read="*AllFiles*" PathDiscovery="*AllFiles*"/>
            /// 	<IPermission class="System.Security.Permissions.RegistryPermission, mscorlib, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Read="HKEY_CURRENT_USER\Software\Microsoft\Fusion"/>
            /// 	<IPermission class="System.Security.Permissions.SecurityPermission, mscorlib, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Flags="UnmanagedCode, Infrastructure"/>
            /// </PermissionSet>
            [SecurityCritical]
            public override object InitializeLifetimeService()
            {
                // Leases start at 10 s, and each call extends them to at least 10 s. A lease
                // manager waits up to 10 s for this sponsor to answer Renewal.
                ILease lease = (ILease)base.InitializeLifetimeService();
                lease.InitialLeaseTime = InitialLeaseTime;
                lease.RenewOnCallTime = RenewOnCallTime;
                lease.SponsorshipTimeout = SponsorShipTimeout;
                return lease;
            }

            [SecuritySafeCritical]
            public void Dispose()
            {
                try
                {
                    UnregisterAll();
                }
                finally
                {
                    // The finally block makes sure the sponsor's own lease stops being renewed
                    // even if releasing the other leases throws. After that, the sponsor expires
                    // about 10 s after its last call.
                    _sponserLease.Unregister(this);
                }
            }

            /// <summary>
            /// Renews the lease for an object.
            /// </summary>
            /// <param name="lease">The current lease for the object for which to request sponsorship.</param>
            /// <returns>
            /// The new lease time for the specified lease.
            /// </returns>
            [SecurityCritical]
            TimeSpan ISponsor.Renewal(ILease lease)
            {
                // Each lease is extended by its own renew-on-call time. A registered object
                // therefore lives as long as this sponsor answers.
                return lease.RenewOnCallTime;
            }

            [SecuritySafeCritical]
            public bool Register(MarshalByRefObject obj)
            {
                bool result = false;
                lock (_syncRoot)
                {
                    // A duplicate registration adds no second sponsorship and returns false.
                    if (!_leases.ContainsKey(obj))
                    {
                        ILease lease = (ILease)obj.GetLifetimeService();
                        // An object whose GetLifetimeService returns null has no lease to renew.
                        // It is not tracked, and the call returns false.
                        if (lease != null)
                        {
                            lease.Register(this);
                            _leases.Add(obj, lease);
                            result = true;
                        }
                    }
                }

                return result;
            }

            [SecuritySafeCritical]
            public void Unregister(MarshalByRefObject obj)
            {
                lock (_syncRoot)
                {
                    ILease lease;
                    // Objects that were never registered are ignored.
                    if (_leases.TryGetValue(obj, out lease))
                    {
                        lease.Unregister(this);
                        _leases.Remove(obj);
                    }
                }
            }

            [SecurityCritical]
            private void UnregisterAll()
            {
                lock (_syncRoot)
                {
                    foreach (ILease lease in _leases.Values)
                    {
                        // Each lease is released separately, so one unreachable remote object does
                        // not keep the others sponsored.
                        try
                        {
                            lease.Unregister(this);
                        }
                        catch
                        {
                            // Ignore
                        }
                    }
                }
            }
        }
    }
}
