/*
 * Holds rebar catalog data as untyped ArrayList columns, such as size, grade, diameters, hook
 * radii and lengths and lap length, next to the IndexToStart and RebarItems counters. HeaderItems
 * is the only strongly typed list.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using GarlaDor.Catalogs;

namespace GarlaDor.CatalogInternal
{
    public struct RebarItemEnumerator_t
    {
        /// <summary>
        /// A default struct leaves every list null, HeaderItems included, and copies of the struct
        /// share the same list instances.
        /// </summary>
        public Int32 IndexToStart;
        public Int32 RebarItems;

        public ArrayList Size;
        public ArrayList Grade;
        public ArrayList Usage;
        public ArrayList BendRadius;
        public ArrayList Code;
        public ArrayList NominalDiameter;
        public ArrayList ActualDiameter;
        public ArrayList WeightPerLenght;
        public ArrayList CrossSectionArea;
        public ArrayList HookRadius90Degrees;
        public ArrayList HookLength90Degrees;
        public ArrayList HookRadius135Degrees;
        public ArrayList HookLength135Degrees;
        public ArrayList HookRadius180Degrees;
        public ArrayList HookLength180Degrees;
        public ArrayList LapLength;
        public ArrayList CrankStraightLength;
        public ArrayList CrankedLengthType;
        public ArrayList CrankedLength;
        public ArrayList CrankExtraOffset;
        public ArrayList ExtraPointShortening;
        public ArrayList CurveTolerance;
        public ArrayList MaxRadiusRequiringBending;

        /// <summary>
        /// Typed as List of RebarHeaderItem, unlike the ArrayList columns above, so its elements
        /// need no casting.
        /// </summary>
        public List<RebarHeaderItem> HeaderItems;
    }
}
