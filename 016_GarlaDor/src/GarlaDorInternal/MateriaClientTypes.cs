using System;
using System.Runtime.InteropServices;

namespace GarlaDor.GarlaDorInternal.MateriaClient
{
    /// <summary>An asset of the online material service, as its search returns it.</summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct Asset
    {
        public string Id;

        public string Name;
    }

    /// <summary>A named parameter value of a material graph.</summary>
    public class GraphParameter
    {
        public string Name { get; set; }

        public string Value { get; set; }
    }

    /// <summary>Raised when the service has computed a graph.</summary>
    public class GraphComputeEventArgs : EventArgs
    {
        public string GraphGUID { get; set; }
    }

    /// <summary>The connection state flags the service reports.</summary>
    public class ConnectionChangedEventArgs : EventArgs
    {
        public bool Connected { get; set; }

        public bool Disconnected { get; set; }

        public bool Busy { get; set; }
    }
}
