using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;
using System.Security;
using System.Security.Principal;
using System.Threading;

namespace Tekla.Technology.Scripting
{
    /// <summary>
    /// Remote side sandbox creater and configurer.
    /// </summary>
    internal sealed class SandboxConnector
    {
        /// <summary>
        /// UUID to make channel name unique.
        /// </summary>
        private const string Guid = "50D94E85-9732-4C18-9380-A05DE8A8EA5F";

        /// <summary>
        /// Sandbox executable name. We may load by default an explicit copy of assembly ourselves.
        /// </summary>
        private const string SandboxExecutableName = "Tekla.Technology.Scripting.Sandbox.exe";

        /// <summary>
        /// Dictionary of shared processes.
        /// </summary>
        private static readonly Dictionary<InvokerChannelType, SandboxConnection> SharedSandboxes =
            new Dictionary<InvokerChannelType, SandboxConnection>();

        /// <summary>
        /// Dictionary of created channels.
        /// </summary>
        private static readonly Dictionary<InvokerChannelType, IChannelReceiver> Channels =
            new Dictionary<InvokerChannelType, IChannelReceiver>();

        /// <summary>
        /// Default process window style.
        /// </summary>
        private static readonly ProcessWindowStyle DefaultProcessWindowStyle;

        /// <summary>
        /// Initializes static members of the <see cref="SandboxConnector"/> class.
        /// </summary>
        static SandboxConnector()
        {
            // Sandbox remote must be available for other processes always.
            RemotingConfiguration.RegisterWellKnownServiceType(
                typeof(Remote), typeof(Remote).Name, WellKnownObjectMode.Singleton);

            DefaultProcessWindowStyle = ProcessWindowStyle.Hidden;
        }

        /// <summary>
        /// Gets shared sandbox process.
        /// </summary>
        /// <remarks>
        /// Same process is shared by all invokers. Shared process must be
        /// adction-less because it can used concurrently.
        /// </remarks>
        /// <param name="channelType">Channel type used for communication</param>
        /// <returns>
        /// Sandbox process connection.
        /// </returns>
        [SecuritySafeCritical]
        public static SandboxConnection GetSharedSandboxProcess(InvokerChannelType channelType)
        {
            // Need to have these compile time aliases when not using reflection.
            channelType = TranslateInvokerChannelType(channelType);

            SandboxConnection sandboxConnection;
            // One lock covers the liveness check, the removal and the creation. Concurrent callers
            // for the same channel type therefore start only one process, but they can block for
            // up to the 30 s start-up wait.
            lock (SharedSandboxes)
            {
                if (SharedSandboxes.TryGetValue(channelType, out sandboxConnection))
                {
                    // Ensure that process is still alive.
                    // If not kill all processes and recreate.
                    Process process = sandboxConnection.Process;
                    // The cached state is refreshed so HasExited, MainWindowHandle and Responding
                    // describe the process as it is now.
                    process.Refresh();

                    if (process.HasExited)
                    {
                        SharedSandboxes.Remove(channelType);
                        sandboxConnection.Dispose();
                        sandboxConnection = null;
                    }
                    // A process without a main window counts as responding; Mono reports false for every process.
                    else if (process.MainWindowHandle != IntPtr.Zero && !process.Responding)
                    {
                        // A hung sandbox is killed outright instead of being asked to close.
                        process.Kill();
                        SharedSandboxes.Remove(channelType);
                        sandboxConnection.Dispose();
                        sandboxConnection = null;
                    }
                }

                // If shared process not was not yet created create one.
                if (sandboxConnection == null)
                {
                    // The entry is added only after the sandbox has registered. A timeout throws
                    // before Add, so no entry is stored.
                    sandboxConnection = GetSandboxProcess(channelType);
                    SharedSandboxes.Add(channelType, sandboxConnection);
                }
            }

            return sandboxConnection;
        }

        /// <summary>
        /// Gets sandbox created in a new process.
        /// </summary>
        /// <param name="channelType">Channel type used for communication</param>
        /// <returns>
        /// Sandbox process connection.
        /// </returns>
        [SecuritySafeCritical]
        public static SandboxConnection GetSandboxProcess(InvokerChannelType channelType)
        {
            // Need to have these compile time aliases.
            channelType = TranslateInvokerChannelType(channelType);

            // The id ties the started process to the sandbox it sends back. It goes out on the
            // command line, and Remote.WaitSandbox waits for it.
            int id = IdGenerator.Instance.GetNextId();
            ProcessStartInfo startupInfo = GetProcessStartInfo(id, channelType);

            Process process = new Process { StartInfo = startupInfo };
            process.Start();

            // Use remote to get sandbox.
            ISandbox sandbox = Remote.WaitSandbox(id, TimeSpan.FromSeconds(30d));
            // Null means no sandbox with this id registered within 30 s.
            if (sandbox == null)
            {
                throw new TimeoutException("Process has not responded in required time.");
            }

            return new SandboxConnection(channelType, process, sandbox);
        }

        /// <summary>
        /// Registers a sandbox of this sandbox process with the process that started it, which waits for it.
        /// </summary>
        /// <param name="channelType">Channel type used for communication</param>
        /// <param name="sandbox">Sandbox.</param>
        /// <remarks>
        /// The sandbox process is started with "pid id channel url" arguments (see <see cref="GetProcessStartInfo"/>).
        /// </remarks>
        [SecuritySafeCritical]
        internal static void RegisterSandbox(InvokerChannelType channelType, ISandbox sandbox)
        {
            // The arguments are read counting from the end, because GetCommandLineArgs puts the
            // executable path first. For [exe, 1234, 7, Ipc, url], args[2] = 7 is the id and
            // args[4] is the Remote URL.
            string[] args = Environment.GetCommandLineArgs();

            // The sandbox is handed over by reference, so it needs a channel of its own.
            GetChannel(channelType);

            Remote remote = (Remote)Activator.GetObject(typeof(Remote), args[args.Length - 1]);
            remote.RegisterSandbox(int.Parse(args[args.Length - 3]), sandbox);
        }

        /// <summary>
        /// Creates IPC or TCP channel.
        /// </summary>
        /// <param name="baseName">Base name used for generating a unique channel name.</param>
        /// <param name="channelType">Channel type be created.</param>
        /// <returns>
        /// Created channel.
        /// </returns>
        [SecurityCritical]
        internal static IChannelReceiver CreateChannel(string baseName, InvokerChannelType channelType)
        {
            // Use full dataset support.
            BinaryServerFormatterSinkProvider serverProvider = new BinaryServerFormatterSinkProvider
            {
                TypeFilterLevel = TypeFilterLevel.Full
            };

            // The server side uses full type filtering, so object references such as ISandbox can
            // be deserialized from calls. The client side keeps the defaults.
            BinaryClientFormatterSinkProvider clientProvider = new BinaryClientFormatterSinkProvider();

            // The name is unique per base name, channel type, process and domain, for example
            // "<base>_Ipc_1234_1_<guid>". The same name serves as the IPC port name.
            string name = string.Format(
                "{0}_{1}_{2}_{3}_{4}", baseName, channelType,
                Process.GetCurrentProcess().Id, AppDomain.CurrentDomain.Id, Guid);

            IChannelReceiver channel;

            var properties = new Dictionary<string, object>();

            switch (channelType)
            {
                // Any is treated as IPC, matching TranslateInvokerChannelType.
                case InvokerChannelType.Any:
                case InvokerChannelType.Ipc:
                    properties["name"] = name;
                    properties["portName"] = name;
                    // Only the current Windows account may open the named pipe.
                    properties["authorizedGroup"] = GetCurrentUserName();
                    channel = new IpcChannel(properties, clientProvider, serverProvider);
                    break;

                case InvokerChannelType.Tcp:
                    properties["name"] = name;
                    // Port 0 lets the operating system pick a free port. Remote hosts are refused,
                    // and secure mode authenticates callers so the authorizer sees their Windows
                    // identity.
                    properties["port"] = 0;
                    properties["rejectRemoteRequests"] = true;
                    properties["secure"] = true;
                    properties["authorizationModule"] = typeof(CurrentUserAuthorizer).AssemblyQualifiedName;
                    channel = new TcpChannel(properties, clientProvider, serverProvider);
                    break;

                default:
                    throw new NotSupportedException(
                        string.Format("Requested invoker type {0} is not implemented.", channelType));
            }

            return channel;
        }

        [SecurityCritical]
        private static string GetCurrentUserName()
        {
            using (WindowsIdentity identity = WindowsIdentity.GetCurrent())
            {
                return identity.Name;
            }
        }

        /// <summary>
        /// Allows only the current user to connect to the channel.
        /// </summary>
        [SecurityCritical]
        private sealed class CurrentUserAuthorizer : IAuthorizeRemotingConnection
        {
            [SecurityCritical]
            public bool IsConnectingEndPointAuthorized(EndPoint endPoint)
            {
                // Any local endpoint is accepted. Filtering is done by the identity check below.
                return true;
            }

            [SecurityCritical]
            public bool IsConnectingIdentityAuthorized(IIdentity identity)
            {
                WindowsIdentity windowsIdentity = identity as WindowsIdentity;
                using (WindowsIdentity current = WindowsIdentity.GetCurrent())
                {
                    // Callers are compared by SID. A non-Windows identity, or one without a SID,
                    // is rejected.
                    return windowsIdentity != null && windowsIdentity.User != null && windowsIdentity.User.Equals(current.User);
                }
            }
        }

        [SecurityCritical]
        private static ProcessStartInfo GetProcessStartInfo(int id, InvokerChannelType channelType)
        {
            // The channel must exist and be registered before its URL can be read. It is created
            // once per channel type.
            IChannelReceiver channel = GetChannel(channelType);

            RegisterServiceTypes();

            // Only the first URL is passed on. It becomes the last argument, which RegisterSandbox
            // reads back.
            string channelUrl = channel.GetUrlsForUri(Remote.ObjectUri)[0];
            // The format is "pid id channel url", for example "1234 7 Ipc <url>".
            string args = string.Format("{0} {1} {2} {3}", Process.GetCurrentProcess().Id, id, channelType, channelUrl);

            AssemblyName originalAssemblyName = typeof(Invoker).Assembly.GetName();
            // The sandbox assembly name borrows this assembly's version, culture and public key,
            // so a strong-name load finds the matching build.
            AssemblyName assemblyName = new AssemblyName()
            {
                Name = "Tekla.Technology.Scripting.Sandbox",
                Version = originalAssemblyName.Version,
                CultureInfo = originalAssemblyName.CultureInfo
            };
            assemblyName.SetPublicKey(originalAssemblyName.GetPublicKey());

            // The lookup order is: load by strong name, then the file name relative to the working
            // directory, then the file beside this assembly. The last step is tried only when this
            // assembly is not in the GAC. Any failure other than a missing file propagates.
            Assembly assembly = null;
            try
            {
                assembly = Assembly.Load(assemblyName);
            }
            catch (FileNotFoundException)
            {
                try
                {
                    assembly = Assembly.LoadFrom(SandboxExecutableName);
                }
                catch (FileNotFoundException)
                {
                    // If not found try the folder of this assembly.
                    if (!typeof(Invoker).Assembly.GlobalAssemblyCache)
                    {
                        var path = Path.Combine(Path.GetDirectoryName(typeof(SandboxConnector).Assembly.Location) ?? string.Empty, SandboxExecutableName);
                        if (File.Exists(path))
                        {
                            assembly = Assembly.LoadFrom(path);
                        }
                        else
                        {
                            throw;
                        }
                    }
                    else
                    {
                        throw;
                    }
                }
            }

            // The code base is a file URI; Mono starts only a local path.
            ProcessStartInfo processInfo = new ProcessStartInfo(
                !string.IsNullOrEmpty(assembly.CodeBase) ? new Uri(assembly.CodeBase).LocalPath : assembly.Location, args);
            processInfo.WindowStyle = DefaultProcessWindowStyle;
            processInfo.ErrorDialog = true;

            return processInfo;
        }

        /// <summary>
        /// Gets a local channel.
        /// </summary>
        /// <param name="channelType">Channel type.</param>
        /// <returns>
        /// Channel.
        /// </returns>
        [SecurityCritical]
        private static IChannelReceiver GetChannel(InvokerChannelType channelType)
        {
            IChannelReceiver channel;
            // The lock ensures each channel type is created and registered only once. Registering
            // a second channel with the same name would fail.
            lock (Channels)
            {
                if (Channels.TryGetValue(channelType, out channel) == false)
                {
                    channel = CreateChannel(typeof(Invoker).FullName, channelType);
                    ChannelServices.RegisterChannel(channel, false);
                    Channels.Add(channelType, channel);
                }
            }

            return channel;
        }

        /// <summary>
        /// Registers known service types to remoting service.
        /// </summary>
        private static void RegisterServiceTypes()
        {
            // Mono refuses to register a URI twice, where .NET replaces the entry; once is enough.
            if (RemotingServices.GetServerTypeForUri(Remote.ObjectUri) != null)
            {
                return;
            }

            RemotingConfiguration.RegisterWellKnownServiceType(
                typeof(Remote), Remote.ObjectUri, WellKnownObjectMode.Singleton);
        }

        /// <summary>
        /// Translate invoker type.
        /// </summary>
        /// <param name="channel">Configured channel type.</param>
        /// <returns>Translated channel type.</returns>
        private static InvokerChannelType TranslateInvokerChannelType(InvokerChannelType channel)
        {
            // Any and Ipc map to the same key, so they share one cached channel and one shared
            // process.
            return
                channel == InvokerChannelType.Any
                    ? InvokerChannelType.Ipc
                    : channel;
        }

        /// <summary>
        /// Holds place of remote sandbox. This is used to transfer <see cref="ISandbox"/>
        /// instance from one process to another.
        /// </summary>
        public sealed class Remote : MarshalByRefObject
        {
            /// <summary>
            /// Remote object URI. Use this with the channel URIs.
            /// </summary>
            internal static readonly string ObjectUri = string.Format("{0}_{1}", typeof(Remote).Name, Guid);

            /// <summary>
            /// Sandboxes stored by IDs.
            /// </summary>
            private static readonly IDictionary<int, ISandbox> Sandboxes = new SortedList<int, ISandbox>();

            /// <summary>
            /// Registers a sandbox.
            /// </summary>
            /// <param name="id">Sandbox ID.</param>
            /// <param name="sandbox">Sandbox.</param>
            public void RegisterSandbox(int id, ISandbox sandbox)
            {
                lock (Sandboxes)
                {
                    // Add throws on a duplicate id, so each id may be registered only once.
                    // PulseAll wakes every waiter, because each one waits for a different id.
                    Sandboxes.Add(id, sandbox);
                    Monitor.PulseAll(Sandboxes);
                }
            }

            /// <summary>
            /// Obtains a lifetime service object to control the
            ///             lifetime policy for this instance.
            /// </summary>
            /// <returns>
            /// An object of type <see cref="T:System.Runtime.Remoting.Lifetime.ILease"/> used to control the lifetime policy for this instance. This is the current lifetime service object for this instance if one exists; otherwise, a new lifetime service object initialized to the value of the
            ///                     <see cref="P:System.Runtime.Remoting.Lifetime.LifetimeServices.LeaseManagerPollTime"/> property.
            /// </returns>
            /// <PermissionSet>
            /// 	<IPermission class="System.Security.Permissions.FileIOPermission, mscorlib, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Read="*AllFiles*" PathDiscovery="*AllFiles*"/>
            /// 	<IPermission class="System.Security.Permissions.RegistryPermission, mscorlib, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Read="HKEY_CURRENT_USER\Software\Microsoft\Fusion"/>
            /// 	<IPermission class="System.Security.Permissions.SecurityPermission, mscorlib, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Flags="UnmanagedCode, Infrastructure"/>
            /// </PermissionSet>
            [SecurityCritical]
            public override object InitializeLifetimeService()
            {
                // Always live.
                return null;
            }

            /// <summary>
            /// Waits a sandbox object to be sent.
            /// </summary>
            /// <param name="id">Sandbox ID.</param>
            /// <param name="timeout">Time out.</param>
            /// <returns>
            /// Sandbox.
            /// </returns>
            internal static ISandbox WaitSandbox(int id, TimeSpan timeout)
            {
                // This is an absolute deadline. Monitor.Wait releases the lock while waiting, and
                // the loop re-checks its own id after every wake-up.
                DateTime now = DateTime.Now + timeout;
                ISandbox remote;

                lock (Sandboxes)
                {
                    while (!Sandboxes.TryGetValue(id, out remote) && DateTime.Now <= now)
                    {
                        timeout = now - DateTime.Now;

                        if (timeout < TimeSpan.Zero)
                        {
                            timeout = TimeSpan.Zero;
                        }

                        Monitor.Wait(Sandboxes, timeout);
                    }

                    if (remote != null)
                    {
                        // The sandbox is removed once found, so each registration is handed out
                        // only once.
                        Sandboxes.Remove(id);
                    }
                }

                return remote;
            }
        }
    }
}
