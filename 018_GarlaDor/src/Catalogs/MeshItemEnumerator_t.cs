using System.Collections;

namespace GarlaDor.Catalogs
{
    /// <summary>
    /// Catalogue item structure that encapsulates all of the items packaged in the catalog file.
    /// </summary>
    public struct MeshItemEnumerator_t
    {
        /// <summary>
        /// Takes Index to start the Data transfer
        /// </summary>
        public int IndexToStart;

        /// <summary>
        /// Total No. of Mesh Items
        /// </summary>
        public int MeshItems;

        /// <summary>
        /// Takes Data from start  index to end
        /// </summary>
        public ArrayList Grade;

        /// <summary>
        /// Takes Data from start  index to end
        /// </summary>
        public ArrayList Name;

        /// <summary>
        /// Takes Data from start  index to end
        /// </summary>
        public ArrayList DiameterLongitudinal;

        /// <summary>
        /// Takes Data from start  index to end
        /// </summary>
        public ArrayList DistanceLongitudinal;

        /// <summary>
        /// Takes Data from start  index to end
        /// </summary>
        public ArrayList Length;

        /// <summary>
        /// Takes Data from start  index to end
        /// </summary>
        public ArrayList MinimumOverlappingLongitudinal;

        /// <summary>
        /// Takes Data from start  index to end
        /// </summary>
        public ArrayList MaximumOverlappingLongitudinal;

        /// <summary>
        /// Takes Data from start  index to end
        /// </summary>
        public ArrayList LeftOverhangLongitudinal;

        /// <summary>
        /// Takes Data from start  index to end
        /// </summary>
        public ArrayList RightOverhangLongitudinal;

        /// <summary>
        /// Takes Data from start  index to end
        /// </summary>
        public ArrayList DiameterCross;

        /// <summary>
        /// Takes Data from start  index to end
        /// </summary>
        public ArrayList DistanceCross;

        /// <summary>
        /// Takes Data from start  index to end
        /// </summary>
        public ArrayList Width;

        /// <summary>
        /// Takes Data from start  index to end
        /// </summary>
        public ArrayList MinimumOverlappingCross;

        /// <summary>
        /// Takes Data from start  index to end
        /// </summary>
        public ArrayList MaximumOverlappingCross;

        /// <summary>
        /// Takes Data from start  index to end
        /// </summary>
        public ArrayList LeftOverhangCross;

        /// <summary>
        /// Takes Data from start  index to end
        /// </summary>
        public ArrayList RightOverhangCross;
    }
}
