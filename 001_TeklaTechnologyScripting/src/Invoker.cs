namespace Tekla.Technology.Scripting
{
    using System;
    using System.Reflection;
    using System.Security.Policy;

    using Tekla.Technology.Scripting.InvokerContexts;

    /// <summary>
    /// Executes code in isolated domain.
    /// </summary>
    public sealed class Invoker : IInvoker, IDisposable
    {
        #region Fields

        /// <summary>
        /// All operations delegate to this proxy, which is bound either to a local domain or to a
        /// shared sandbox process.
        /// </summary>
        private readonly InvokerProxy _proxy;

        private readonly InvokerType _invokerType;

        private readonly InvokerChannelType? _invokerChannelType;

        #endregion

        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="Invoker"/> class.
        /// </summary>
        /// <param name="proxy">
        /// Object that defines how the instance is executed.
        /// </param>
        /// <param name="invokerType">
        /// The invoker type.
        /// </param>
        /// <param name="channelType">
        /// The channel type.
        /// </param>
        private Invoker(InvokerProxy proxy, InvokerType invokerType, InvokerChannelType? channelType)
        {
            _proxy = proxy;
            _invokerType = invokerType;
            _invokerChannelType = channelType;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets the invoker type.
        /// </summary>
        /// <value>
        /// The <see cref="InvokerType"/>.
        /// </value>
        public InvokerType InvokerType
        {
            get
            {
                return _invokerType;
            }
        }

        /// <summary>
        /// Gets the invoker channel type.
        /// </summary>
        /// <value>
        /// The <see cref="InvokerChannelType"/> or <c>null</c>.
        /// </value>
        public InvokerChannelType? ChannelType
        {
            get
            {
                return _invokerChannelType;
            }
        }

        /// <summary>
        /// Gets the friendly name of the associated <see cref="AppDomain"/>.
        /// </summary>
        /// <value>
        /// The friendly name of the <see cref="AppDomain"/>.
        /// </value>
        public string AppDomainFriendlyName
        {
            get
            {
                return _proxy.AppDomainFriendlyName;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to extend the member search to non-public members.
        /// </summary>
        /// <value>
        /// <c>true</c> to also search for matches with non-public members; <c>false</c> to limit the search to public members.
        /// </value>
        public bool SearchNonPublic
        {
            get
            {
                return _proxy.SearchNonPublic;
            }

            set
            {
                _proxy.SearchNonPublic = value;
            }
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Creates a new <see cref="Invoker"/> instance for executing code inside a sandbox.
        /// </summary>
        /// <param name="invokerType">Type of the invoker.</param>
        /// <param name="channelType">Channel type.</param>
        /// <param name="applicationBase">Path to the application base.</param>
        /// <param name="privatePaths">Collection of private paths.</param>
        /// <returns>The <see cref="Invoker"/> instance.</returns>
        /// <exception cref="ArgumentException">
        /// If Invoker type is <see cref="Scripting.InvokerType.Process"/> and <paramref name="channelType"/> is <c>null</c>.
        /// </exception>
        /// <exception cref="NotSupportedException">
        /// Invoker type specified in <paramref name="invokerType"/> is not supported.
        /// </exception>
        /// <remarks>
        /// If <paramref name="invokerType"/> is <see cref="Scripting.InvokerType.AppDomain"/>, then the Invoker instance is
        /// created in a new <see cref="AppDomain"/>.
        /// If <paramref name="invokerType"/> is <see cref="Scripting.InvokerType.Process"/>, then the Invoker instance is
        /// generated in a generic sandbox process.
        /// </remarks>
        public static Invoker CreateInvoker(InvokerType invokerType, InvokerChannelType? channelType,
            string applicationBase, params string[] privatePaths)
        {
            // Convert the channel type to a "nice" string value
            string channel = channelType.HasValue
                ? channelType.Value.ToString()
                : "null";

            // Create a friendly name for the domain
            string domainName = string.Format(
                "InvokerAppDomain {0} ({1}, {2})",
                IdGenerator.Instance.GetNextId(),
                invokerType,
                channel);

            // A null privatePaths leaves the private path unset, so the current domain's relative
            // search path is used.
            AppDomainSettings setup = AppDomainSettings.Create(applicationBase, privatePaths);

            switch (invokerType)
            {
                case InvokerType.AppDomain:
                    AppDomain appDomain = AppDomainHelper.CreateAppDomain(domainName, setup);
                    // The initializer must run before RealInvoker is created, so the new domain's
                    // assembly cache and resolve handler exist when invoker types are loaded.
                    AppDomainHelper.CreateAppDomainInitializer(appDomain);

                    // In this branch channelType is only used in the domain name; no channel is
                    // registered here.
                    InvokerContext context = new AppDomainInvokerContext(appDomain);

                    return new Invoker(
                        new InvokerProxy(
                            AppDomainHelper.CreateRealInvoker(appDomain),
                            context),
                        invokerType,
                        channelType);

                case InvokerType.Process:
                    // A shared sandbox process requires a channel type.
                    if (!channelType.HasValue)
                    {
                        throw new ArgumentException(
                            "Channel type may not be null when invoker type is set as Process.",
                            "channelType");
                    }

                    // The process is shared, so several invokers of the same channel type can run
                    // in one sandbox process, each with its own settings.
                    SandboxConnection sandboxConnection = SandboxConnector.GetSharedSandboxProcess(
                        channelType.Value);

                    IInvoker sandboxInvoker = sandboxConnection.Sandbox.CreateRealInvoker(setup);
                    InvokerContext contextTwo = new SharedProcessInvokerContext(
                        sandboxInvoker,
                        sandboxConnection);

                    return new Invoker(new InvokerProxy(sandboxInvoker, contextTwo), invokerType, channelType);
            }

            // Reached for any enum value that has no case above.
            throw new NotSupportedException(
                string.Format("Requested invoker type {0} is not implemented.", invokerType));
        }

        /// <summary>
        /// Creates a new <see cref="Invoker"/> instance for executing code inside a sandbox.
        /// </summary>
        /// <param name="invokerType">Type of the invoker.</param>
        /// <param name="channelType">Channel type.</param>
        /// <param name="applicationBase">Path to the application base.</param>
        /// <param name="domainPolicy">Policy level; not used.</param>
        /// <param name="privatePaths">Collection of private paths.</param>
        /// <returns>The <see cref="Invoker"/> instance.</returns>
        /// <exception cref="ArgumentException">
        /// If Invoker type is <see cref="Scripting.InvokerType.Process"/> and <paramref name="channelType"/> is <c>null</c>.
        /// </exception>
        /// <exception cref="NotSupportedException">
        /// Invoker type specified in <paramref name="invokerType"/> is not supported.
        /// </exception>
        /// <remarks>
        /// If <paramref name="invokerType"/> is <see cref="Scripting.InvokerType.AppDomain"/>, then the Invoker instance is
        /// created in a new <see cref="AppDomain"/>.
        /// If <paramref name="invokerType"/> is <see cref="Scripting.InvokerType.Process"/>, then the Invoker instance is
        /// generated in a generic sandbox process.
        /// </remarks>
        [Obsolete("PolicyLevel is obsolete in .NET Framework 4.0")]
        public static Invoker CreateInvoker(
            InvokerType invokerType,
            InvokerChannelType? channelType,
            string applicationBase,
            PolicyLevel domainPolicy,
            params string[] privatePaths)
        {
            // The policy level is ignored.
            return CreateInvoker(invokerType, channelType, applicationBase, privatePaths);
        }

        /// <summary>
        /// Gets debug information about the given <paramref name="assembly"/>.
        /// </summary>
        /// <param name="assembly">The assembly.</param>
        /// <returns>
        /// The debug information: name, version, (based culture), and public key token.
        /// </returns>
        public static string GetAssemblyInformation(Assembly assembly)
        {
            return AppDomainHelper.GetAssemblyInformation(assembly);
        }

        #endregion

        #region IInvoker Members

        /// <summary>
        /// Invokes a method in the remote object.
        /// </summary>
        /// <param name="obj">
        /// Reference to already loaded object instance previously instantiated with this interface.
        /// </param>
        /// <param name="assemblyName">
        /// Assembly name to use when resolving <paramref name="typeName"/>.
        /// </param>
        /// <param name="typeName">
        /// Fully qualified name of the type that contains member methods.
        /// </param>
        /// <param name="methodName">
        /// The name of the method to invoke.
        /// </param>
        /// <param name="parameters">
        /// Parameters that will be passed to method. Each parameter must be marked as serializable.
        /// <c>null</c> otherwise.
        /// </param>
        /// <returns>
        /// The invoked method's possible return value or <c>null</c>.
        /// </returns>
        /// <remarks>
        /// This method is provided to ensure backwards binary compatibility. The <paramref name="assemblyName"/> and
        /// <paramref name="typeName"/> parameters are ignored. Use
        /// <see cref="InvokeMember(object,string,System.Reflection.BindingFlags,object[])"/>
        /// instead whenever possible.
        /// </remarks>
        [Obsolete("Use Invoke() without assemblyName and typeName parameters when calling instance methods.")]
        public object Invoke(
                object obj,
                string assemblyName,
                string typeName,
                string methodName,
                object[] parameters)
        {
            // The assembly and type names are ignored; the method is looked up on the target
            // itself.
            return Invoke(obj, methodName, parameters);
        }

        /// <summary>
        /// Releases all the resources used by this instance.
        /// </summary>
        public void Dispose()
        {
            // Disposing the proxy releases the domain or the shared-process connection; the
            // invoker must not be used afterwards.
            _proxy.Dispose();
        }

        /// <summary>
        /// Adds external assembly references to the current <see cref="Invoker"/> instance.
        /// </summary>
        /// <param name="references">The array of <see cref="AssemblyReferenceInfo"/> objects containing the information about the assembly references.</param>
        public void AddAssemblyReferences(params AssemblyReferenceInfo[] references)
        {
            _proxy.AddAssemblyReferences(references);
        }

        /// <summary>
        /// Loads an assembly with the specified name.
        /// </summary>
        /// <param name="assemblyName">
        /// Name of the assembly to load.
        /// </param>
        /// <returns>
        /// If the assembly was loaded from somewhere else: fully qualified name where the assembly was 
        /// loaded from. Otherwise <c>null</c>.
        /// </returns>
        public string Load(string assemblyName)
        {
            return _proxy.Load(assemblyName);
        }

        /// <summary>
        /// Loads an assembly from the specified file.
        /// </summary>
        /// <param name="assemblyFileName">
        /// File name of the assembly to load.
        /// </param>
        /// <returns>
        /// If the assembly is already loaded from a file, the file name where the assembly was previously
        /// loaded from. Otherwise <paramref name="assemblyFileName"/> is returned.
        /// </returns>
        public string LoadFrom(string assemblyFileName)
        {
            return _proxy.LoadFrom(assemblyFileName);
        }

        /// <summary>
        /// Creates an instance of a type defined in an assembly.
        /// </summary>
        /// <param name="assemblyName">Name of the assembly from where the type is loaded.</param>
        /// <param name="typeName">Name of the type.</param>
        /// <param name="parameters">Parameters to be used in constructing the instance.</param>
        /// <returns>New instance of the type.</returns>
        /// <remarks>
        /// The parameters of the remote constructor invocation must be serializable. The lifetime of the 
        /// remote instance
        /// is get using leasing.
        /// </remarks>
        public object CreateInstance(string assemblyName, string typeName, object[] parameters)
        {
            return _proxy.CreateInstance(assemblyName, typeName, parameters);
        }

        /// <summary>
        /// Creates an instance of a type defined in an assembly.
        /// </summary>
        /// <param name="assemblyName">Name of the assembly from where the type is loaded.</param>
        /// <param name="typeName">Name of the type.</param>
        /// <param name="parameters">Parameters to be used in constructing the instance.</param>
        /// <returns>
        /// New instance of the <see cref="System.MarshalByRefObject"/> that is registered as a 
        /// serverside object with an infinite lifetime.
        /// </returns>
        /// <remarks>
        /// The parameters of the remote constructor invocation must be serializable. The lifetime of the 
        /// remote instance
        /// is infinite.
        /// </remarks>
        public object CreatePermanentInstance(string assemblyName, string typeName, object[] parameters)
        {
            return _proxy.CreatePermanentInstance(assemblyName, typeName, parameters);
        }

        /// <summary>
        /// Frees a <see cref="System.MarshalByRefObject"/> instance that was created with a 
        /// <see cref="CreatePermanentInstance"/> so
        /// it no longer remains as a serverside object.
        /// </summary>
        /// <param name="instance">The instance of the <see cref="System.MarshalByRefObject"/> to free.</param>
        public void FreePermanentInstance(object instance)
        {
            _proxy.FreePermanentInstance(instance);
        }

        /// <summary>
        /// Invokes a static method of an object that is loaded previously using <see cref="LoadFrom(string)"/>
        /// <see cref="Load(string)"/> or defined in <paramref name="assemblyName"/>.
        /// </summary>
        /// <param name="assemblyName">
        /// Name of the assembly from where the <see cref="System.Type"/> instance should get loaded. If the 
        /// assembly
        /// was earlier loaded with <see cref="LoadFrom(string)"/> it is not loaded again, instead the previous instance
        /// is used.
        /// </param>
        /// <param name="typeName">
        /// Fully qualified type name of the class that owns the method to call.
        /// </param>
        /// <param name="methodName">
        /// The name of the method to invoke.
        /// </param>
        /// <param name="parameters">
        /// Parameters that will be passed to method. Each parameter must be marked as serializable.
        /// <c>null</c> otherwise.
        /// </param>
        /// <returns>
        /// The invoked method's possible return value or <c>null</c>.
        /// </returns>
        public object Invoke(string assemblyName, string typeName, string methodName, object[] parameters)
        {
            return _proxy.Invoke(assemblyName, typeName, methodName, parameters);
        }

        /// <summary>
        /// Invokes a method in the remote object.
        /// </summary>
        /// <param name="target">
        /// Reference to already loaded object instance previously instantiated with this interface.
        /// </param>
        /// <param name="methodName">
        /// The name of the method to invoke.
        /// </param>
        /// <param name="parameters">
        /// Parameters that will be passed to method. Each parameter must be marked as serializable.
        /// <c>null</c> otherwise.
        /// </param>
        /// <returns>
        /// The invoked method's possible return value or <c>null</c>.
        /// </returns>
        public object Invoke(object target, string methodName, object[] parameters)
        {
            return _proxy.Invoke(target, methodName, parameters);
        }

        /// <summary>
        /// Invokes a member of an object that is loaded previously using <see cref="LoadFrom(string)"/>
        /// <see cref="Load(string)"/> or defined in <paramref name="assemblyName"/>.
        /// </summary>
        /// <param name="assemblyName">
        /// Name of the assembly from where the <see cref="System.Type"/> instance should get loaded. If the 
        /// assembly
        /// was earlier loaded with <see cref="LoadFrom(string)"/> it is not loaded again, instead the previous instance
        /// is used.
        /// </param>
        /// <param name="typeName">
        /// Fully qualified type name of the class that owns the method to call.
        /// </param>
        /// <param name="memberName">
        /// The name of the member to invoke. This may be a constructor, method, property, or field. 
        /// </param>
        /// <param name="invokeFlags">
        /// One of more <see cref="System.Reflection.BindingFlags"/>, such as GetField, SetProperty or 
        /// InvokeMethod. 
        /// If InvokeMethod, CreateInstance, or an invocation flag from BindingFlags is not passed, 
        /// InvokeMethod specified by default.
        /// If more than one invocation flag is defined in invokeAttr, the argument to InvokeFlags is the member's arguments.
        /// </param>
        /// <param name="parameters">
        /// Argument list for the invoked member. Each parameter must be marked as serializable.
        /// <c>null</c> is equivalent to zero length array (that is, the member accepts no parameters).
        /// </param>
        /// <returns>
        /// The invoked member's possible return value or <c>null</c>.
        /// </returns>
        public object InvokeMember(
                string assemblyName,
                string typeName,
                string memberName,
                BindingFlags invokeFlags,
                object[] parameters)
        {
            return _proxy.InvokeMember(assemblyName, typeName, memberName, invokeFlags, parameters);
        }

        /// <summary>
        /// Invokes a member in the remote object.
        /// </summary>
        /// <param name="target">
        /// Reference to already loaded object instance previously instantiated with this interface.
        /// </param>
        /// <param name="memberName">
        /// The name of the member to invoke. This may be a constructor, method, property, or field. 
        /// </param>
        /// <param name="invokeFlags">
        /// One of more <see cref="System.Reflection.BindingFlags"/>, such as GetField, SetProperty or 
        /// InvokeMethod. 
        /// If InvokeMethod, CreateInstance, or an invocation flag from BindingFlags is not passed, 
        /// InvokeMethod specified by default.
        /// If more than one invocation flag is defined in invokeAttr, the argument to InvokeFlags is the member's arguments.
        /// </param>
        /// <param name="parameters">
        /// Argument list for the invoked member. Each parameter must be marked as serializable.
        /// <c>null</c> is equivalent to zero length array (that is, the member accepts no parameters).
        /// </param>
        /// <returns>
        /// The invoked member's possible return value or <c>null</c>.
        /// </returns>
        public object InvokeMember(
                object target,
                string memberName,
                BindingFlags invokeFlags,
                object[] parameters)
        {
            return _proxy.InvokeMember(target, memberName, invokeFlags, parameters);
        }

        /// <summary>
        /// Gets an array of all type names in the <paramref name="assemblyName"/>.
        /// </summary>
        /// <param name="assemblyName">
        /// Name of the assembly from where the type names are queried.
        /// </param>
        /// <returns>
        /// Array of type names defined in <paramref name="assemblyName"/>.
        /// </returns>
        public string[] GetTypeNames(string assemblyName)
        {
            return _proxy.GetTypeNames(assemblyName);
        }

        /// <summary>
        /// Gets an array of all method names in the <paramref name="typeName"/> and <paramref name="assemblyName"/>.
        /// </summary>
        /// <param name="assemblyName">
        /// Name of the assembly from where the method names are queried.
        /// </param>
        /// <param name="typeName">
        /// Fully qualified name of the type.
        /// </param>
        /// <returns>
        /// Array of method names defined in <paramref name="typeName"/>.
        /// </returns>
        public string[] GetMethodNames(string assemblyName, string typeName)
        {
            return _proxy.GetMethodNames(assemblyName, typeName);
        }

        /// <summary>
        /// Gets the full name of the assembly as stored in the metadata.
        /// </summary>
        /// <param name="assemblyName">
        /// Name of the assembly that was loaded earlier with this interface.
        /// </param>
        /// <returns>
        /// If the <paramref name="assemblyName"/> is loaded, fully qualified name of the assembly. Otherwise <c>null</c>.
        /// </returns>
        public string GetAssemblyLocation(string assemblyName)
        {
            return _proxy.GetAssemblyLocation(assemblyName);
        }

        /// <summary>
        /// Registers an activated service type to accept activation request from clients.
        /// </summary>
        /// <param name="assemblyName">
        /// Name of the assembly from where the <see cref="System.Type"/> instance should get loaded. 
        /// If the assembly
        /// was earlier loaded with <see cref="LoadFrom(string)"/> it is not loaded again, instead the previous instance
        /// is used.
        /// </param>
        /// <param name="typeName">
        /// Fully qualified type name of the class that will be registered.
        /// </param>
        /// <param name="url">
        /// The endpoint URL with object uri. Example: 
        /// tcp://localhost:9874/SomeUri
        /// </param>
        public void RegisterActivatedClientType(string assemblyName, string typeName, string url)
        {
            _proxy.RegisterActivatedClientType(assemblyName, typeName, url);
        }

        /// <summary>
        /// Determines if the given type is a direct or indirect subclass from the specified parent type.
        /// </summary>
        /// <param name="assemblyName">
        /// Name of the assembly where <paramref name="typeName"/> was defined.
        /// </param>
        /// <param name="typeName">
        /// Type name of the type that is tested.
        /// </param>
        /// <param name="parentAssemblyName">
        /// Name of the assembly where <paramref name="parentTypeName"/> was defined.
        /// </param>
        /// <param name="parentTypeName">
        /// Name of the parent type.
        /// </param>
        /// <returns>
        /// <c>true</c>, if <paramref name="typeName"/> type is a subclass of <paramref name="parentTypeName"/> type.
        /// Otherwise <c>false</c>.
        /// </returns>
        public bool IsSubclass(
                string assemblyName,
                string typeName,
                string parentAssemblyName,
                string parentTypeName)
        {
            return _proxy.IsSubclass(assemblyName, typeName, parentAssemblyName, parentTypeName);
        }

        /// <summary>
        /// Register the given object instance to encapsulate the current instance.
        /// </summary>
        /// <param name="o">Object to register.</param>
        /// <returns>
        /// <c>true</c>, if the given <paramref name="o"/> instance was succesfully registered. Otherwise
        /// <c>false</c>.
        /// </returns>
        public bool Register(MarshalByRefObject o)
        {
            return _proxy.Register(o);
        }

        /// <summary>
        /// Unregisters the given object instance.
        /// </summary>
        /// <param name="o">Object to unregister.</param>
        public void Unregister(MarshalByRefObject o)
        {
            _proxy.Unregister(o);
        }
        #endregion
    }
}
