using System;
using System.Runtime.InteropServices;

namespace GarlaDor.CatalogInternal
{
	// The serializable attribute makes it possible to pass the struct using remoting channel
	[Serializable()]
    [System.Runtime.InteropServices.Guid("1EBDC53B-783D-4439-8092-532EEFE8DFDB")]
    public struct dotcatInteropShapeEnumerator_t
	{
        // Flags for more shapes left
        public Int32 MoreShapesLeft;

        // Index to start
        public Int32 IndexToStart;

        // Number of shapes in enumerator
        public Int32 nShapes;

        // Data pointer
        public IntPtr aData;

        /// <summary>
        /// Getting identifier for client, if 0 it is not retrieved yet
        /// </summary>
        public dotcatClientId_t ClientId;

        /// <summary>
        /// Proposal for max chunk size for enumeratorToChunk method
        /// </summary>
        public Int32 MaxChunkSize;
	};
}
