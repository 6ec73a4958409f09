/*
 * Holds mesh catalog data as separate untyped ArrayList columns, such as grade, name, diameters,
 * distances and overlaps, next to two Int32 counters, IndexToStart and MeshItems.
 */
using System;
using System.Collections;

namespace GarlaDor.CatalogInternal
{
    public struct MeshItemEnumerator_t
    {
        /// <summary>
        /// As a struct, a copy shares the same ArrayList instances as the original, and a default
        /// value leaves every list null until assigned.
        /// </summary>
        public Int32 IndexToStart;
        public Int32 MeshItems;

        public ArrayList Grade;
        public ArrayList Name;
        public ArrayList DiameterLongitudinal;
        public ArrayList DistanceLongitudinal;
        public ArrayList Length;
        public ArrayList MinimumOverlappingLongitudinal;
        public ArrayList MaximumOverlappingLongitudinal;
        public ArrayList LeftOverhangLongitudinal;
        public ArrayList RightOverhangLongitudinal;
        public ArrayList DiameterCross;
        public ArrayList DistanceCross;
        public ArrayList Width;
        public ArrayList MinimumOverlappingCross;
        public ArrayList MaximumOverlappingCross;
        public ArrayList LeftOverhangCross;
        public ArrayList RightOverhangCross;
    }
}
