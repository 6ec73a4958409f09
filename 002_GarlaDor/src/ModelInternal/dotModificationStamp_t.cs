using System;
using System.Runtime.InteropServices;

namespace GarlaDor.ModelInternal
{
    /// <summary>
    /// Transfers the current modification stamp: the local one and the one of the last save to
    /// the server. (Taken from the older interop layer's struct, with the save stamp the newer
    /// ModificationStamp carries.)
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    [Guid("4AB78474-C665-46E0-8E6E-393853D4E3E4")]
    public struct dotModificationStamp_t
    {
        public int CurrentModStamp;
        public int CurrentSaveStamp;
    }
}
