using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace GarlaDor.GarlaDorInternal.MateriaClient
{
    /// <summary>
    /// A class to connect to the Engine server.
    /// </summary>
    public class MateriaClientAdapter : IMateriaClientAdapter, IDisposable
    {
        /// <summary>
        /// Lazy singleton created under objlock; the private constructor makes Instance the only
        /// way to get an adapter.
        /// </summary>
        private static IMateriaClientAdapter instance;
        /// <summary>
        /// The same lock guards both singleton creation and the connection status.
        /// </summary>
        private static readonly object objlock = new object();
        private bool isDisposed;
        /// <summary>
        /// Field initializers run before the constructor body, so graph compute callbacks are
        /// assigned to NativeAPI before RegisterCallbacks is called.
        /// </summary>
        private ComputedCallbackHandler graphComputedCallbackHandler = new ComputedCallbackHandler();
        private enum ConnectionEnum
        {
            None,
            Connected,
            Disconnected
        }
        /// <summary>
        /// Starts as Disconnected so that the first Connect goes through the sign-in path.
        /// </summary>
        private ConnectionEnum connectionStatus = ConnectionEnum.Disconnected;

        /// <summary>
        /// Instance of the <see cref="MateriaClientAdapter"/>
        /// </summary>
        public static IMateriaClientAdapter Instance
        {
            get
            {
                lock (objlock)
                {
                    if (instance == null)
                    {
                        instance = new MateriaClientAdapter();
                    }   
                    return instance;
                }
            }
        }

        /// <summary>
        /// The current connection status
        /// </summary>
        private ConnectionEnum ConnectionStatus
        {
            get  { lock (objlock) { return connectionStatus; } }
            set { lock (objlock) { connectionStatus = value; } }
        }

        /// <summary>
        /// The event raised when connection goes up or down.
        /// </summary>
        public event EventHandler<ConnectionChangedEventArgs> ConnectionChanged;

        private MateriaClientAdapter()
        {
            // register callbacks from unmanaged discipline
            NativeAPI.RegisterCallbacks();

            //Register to be notified when the connection status changes
            NativeAPI.EngineConnectionChanged = OnConnectionChanged;
        }

        /// <summary>
        /// Dispose.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// A method to free the resources allocated by this object.
        /// </summary>
        /// <param name="disposing">
        /// true to free the managed and unmanaged resources;
        /// false to free only the unmanaged resources.
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
            if (isDisposed)
            {
                return;
            }

            if (disposing)
            {
                // Delegates are cleared and callbacks unregistered before Disconnect, so anything
                // Disconnect reports no longer reaches OnConnectionChanged or the graph handlers.
                graphComputedCallbackHandler?.Dispose();

                // unset the delegate, given from unmanaged code
                NativeAPI.EngineConnectionChanged = null;

                // unregister callbacks from unmanaged binder 
                NativeAPI.UnregisterCallbacks();

                // disconnect on dispose
                NativeAPI.Disconnect();
            }

            isDisposed = true;
        }

        /// <summary>
        /// Destructor for this object.
        /// </summary>
        ~MateriaClientAdapter()
        {
            // The finalizer path only marks the instance disposed; it neither unregisters
            // callbacks nor disconnects.
            Dispose(false);
        }

        /// <summary>
        /// Check if connection is active.
        /// </summary>
        /// <returns>The connection status.</returns>
        public virtual bool IsConnectionActive()
        {
            return NativeAPI.IsConnected();
        }

        /// <summary>
        /// Connects to the Engine server.
        /// </summary>
        public Task<bool> Connect()
        {
            // A live native connection is reused without fetching credentials again.
            if (IsConnectionActive() == true)
            {
                return Task.FromResult(true);
            }
            else
            {
                return Connecting();
            }
        }

        /// <summary>
        /// Disconnect from the Engine server.
        /// </summary>
        public void Disconnect()
        {
            NativeAPI.Disconnect();
        }

        /// <summary>
        /// Creates the graph for given asset.
        /// </summary>
        /// <param name="asset">Asset to create graph of.</param>
        /// <returns>Graph that encompasss Engine capability.</returns>
        /// <remarks>No graph input/output parameters will be set.</remarks>
        public Task<IGraph> LoadGraph(Asset asset)
        {
            // Runs on the thread pool; every graph gets the shared callback handler, so its
            // compute events arrive keyed by its GUID.
            return Task.Factory.StartNew(() => MateriaGraph.CreateGraph(asset, graphComputedCallbackHandler));
        }

        /// <summary>
        /// Creates the graph for given asset.
        /// </summary>
        /// <param name="asset">Asset to create graph for.</param>
        /// <param name="graphParameters">Input and output graph parameters.</param>
        /// <returns>Graph.</returns>
        public Task<IGraph> LoadGraph(Asset asset, List<GraphParameter> graphParameters)
        {
            return Task.Factory.StartNew(() => MateriaGraph.CreateGraph(asset, graphParameters, graphComputedCallbackHandler));
        }

        /// <summary>
        /// Simple search of an asset by his name.
        /// </summary>
        /// <param name="StringSearch">String used to research in database.</param>
        /// <returns>list of Asset.</returns>
        public Task<List<Asset>> SearchAssets(string StringSearch)
        {
            return Task.Factory.StartNew(() => SearchAssetsInt(StringSearch));
        }

        /// <summary>
        /// Simple search of an asset by his name.
        /// </summary>
        /// <param name="StringSearch">String used to research in database.</param>
        private List<Asset> SearchAssetsInt(string StringSearch)
        {
            // Prepare array for asset list
            IntPtr pAssets = IntPtr.Zero;

            // Get array length
            int length = 0;
            // The native side fills length and pAssets; the array is copied to managed structs and
            // then released with FreeCoTaskMem, so it has to come from the COM task allocator.
            NativeAPI.GetAssetList(StringSearch, ref length, ref pAssets);

            // Unmanaged array to managed
            var outputList = NativeAPI.MarshalUnmanagedArrayOfStructs<Asset>(pAssets, length);

            // Free unmanaged
            System.Runtime.InteropServices.Marshal.FreeCoTaskMem(pAssets);

            return outputList;
        }

        private void OnConnectionChanged(bool isConnected, bool isDisconnected, bool isBusy)
        {
            // Busy overrides connected: a connected but busy notification leaves the status
            // unchanged, while a disconnect only applies when not connected and ready.
            if (isConnected && !isBusy)
            {
                ConnectionStatus = ConnectionEnum.Connected;
            }
            else if (isDisconnected)
            {
                ConnectionStatus = ConnectionEnum.Disconnected;
            }
            // Raised on every notification with the raw flags, even when the stored status did not
            // change, on whatever thread the native callback uses.
            ConnectionChanged?.Invoke(this, new ConnectionChangedEventArgs
            {
                Connected = isConnected,
                Disconnected = isDisconnected,
                Busy = isBusy
            });
        }

        private Task<bool> Connecting()
        {
            // Any status but Connected starts a sign-in; a connected status gives true without
            // a new connection attempt.
            if (ConnectionStatus != ConnectionEnum.Connected)
            {
                var credentialsTask = Operation.GetAtcUserAsync(true);

                return credentialsTask.ContinueWith<bool>(credentials =>
                {
                    // Without credentials, the engine is never contacted and the task completes
                    // with false.
                    if (!credentials.Result.HasValue)
                    {
                        return false;
                    }

                    // Reading credentials.Result rethrows a failed sign-in as an
                    // AggregateException, which faults the returned task. The status is None while
                    // the attempt waits, so a disconnect reported after it can be told apart.
                    ConnectionStatus = ConnectionEnum.None;
                    if (NativeAPI.Connect(credentials.Result.Value.IdToken, credentials.Result.Value.AccessToken) == false)
                    {
                        return false;
                    }

                    // wait for graph informations received
                    while (ConnectionStatus == ConnectionEnum.None)
                    {
                        // Blocks this continuation thread, polling every 100 ms, until
                        // OnConnectionChanged reports connected and not busy, or disconnected.
                        Thread.Sleep(100);
                    }

                    return ConnectionStatus == ConnectionEnum.Connected;
                });
            }
            else
            {
                return Task.FromResult(true);
            }
        }
    }
}
