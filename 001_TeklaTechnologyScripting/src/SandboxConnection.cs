using System;
using System.Diagnostics;
using System.Security;

namespace Tekla.Technology.Scripting
{
    /// <summary>
    /// Sandbox connection. Used to shared process sandboxes.
    /// </summary>
    internal sealed class SandboxConnection : IDisposable
    {
        /// <summary>
        /// Channel type.
        /// </summary>
        private readonly InvokerChannelType _channelType;

        /// <summary>
        /// Sandbox process.
        /// </summary>
        private readonly Process _process;

        /// <summary>
        /// Sandbox.
        /// </summary>
        private readonly ISandbox _sandbox;

        /// <summary>
        /// Intializes a new instance of the <see cref="SandboxConnection"/> class.
        /// </summary>
        /// <param name="channelType">Channel type.</param>
        /// <param name="process">Process.</param>
        /// <param name="sandbox"><see cref="ISandbox"/> instance.</param>
        internal SandboxConnection(InvokerChannelType channelType, Process process, ISandbox sandbox)
        {
            // The process and sandbox are required. The channel type is stored as given.
            if (process == null)
                throw new ArgumentNullException("process");

            if (sandbox == null)
                throw new ArgumentNullException("sandbox");

            _channelType = channelType;
            _process = process;
            _sandbox = sandbox;
        }

        /// <summary>
        /// Gets process channel type.
        /// </summary>
        public InvokerChannelType ChannelType
        {
            get { return _channelType; }
        }

        /// <summary>
        /// Gets agent process.
        /// </summary>
        public Process Process
        {
            get { return _process; }
        }

        /// <summary>
        /// Gets associated sandbox.
        /// </summary>
        public ISandbox Sandbox
        {
            get { return _sandbox; }
        }

        /// <summary>
        /// Cleans up process.
        /// </summary>
        [SecuritySafeCritical]
        public void Dispose()
        {
            // A clean close is tried first. The process gets 5000 ms to exit, the cached process
            // data is refreshed, and it is killed only if it is still running.
            if (_process != null)
            {
                if (!_process.HasExited)
                {
                    _process.CloseMainWindow();
                    _process.WaitForExit(5000);
                    _process.Refresh();

                    if (!_process.HasExited)
                    {
                        _process.Kill();
                    }
                }

                // The process handle is released even when the process had already exited.
                _process.Dispose();
            }
        }
    }
}
