using System.Collections;

namespace GarlaDor.Catalogs
{
    /// <summary>
    /// Catalogue item structure that encapsulates all of the items packaged in the catalog file.
    /// </summary>
    public struct RebarItemEnumerator_t
    {
        /// <summary>
        /// Takes Index to start the Data transfer
        /// </summary>
        public int IndexToStart;

        /// <summary>
        /// Total No of Rebar Items
        /// </summary>
        public int RebarItems;

        /// <summary>
        /// Takes Data from start  index to end
        /// </summary>
        public ArrayList Size;

        /// <summary>
        ///Takes Data from start  index to end
        /// </summary>
        public ArrayList Grade;

        /// <summary>
        /// Takes Data from start  index to end
        /// </summary>
        public ArrayList Usage;

        /// <summary>
        /// Takes Data from start  index to end
        /// </summary>
        public ArrayList BendRadius;
    }
}
