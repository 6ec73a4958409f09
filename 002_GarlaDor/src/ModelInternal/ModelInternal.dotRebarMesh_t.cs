/*
 * Mesh definition built on a shared reinforcement record. It holds a polygon, two independent
 * spacing lists, start and end points, four overhang doubles, two size strings with width, length
 * and catalog name, and start and end hook records. Each spacing list is an int count followed by
 * a 99-slot multiplier array and a 99-slot distance array, and all of these are marshaled inline
 * at full length.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Internal;

namespace GarlaDor.ModelInternal
{
    [Guid("434FB12C-B6D6-4181-83F1-FE68AF179FBC")]
    [Serializable]
    public struct dotRebarMesh_t
    {
        public dotReinforcement_t Reinforcement;

        public int MeshType;

        public dotPolygon_t Polygon;
        public int LongitudinalSpacingMethod;

        public int nLongitudinalDistances;
        /// <summary>
        /// Allocate all four 99-element arrays in full before marshaling, because shorter arrays
        /// make the marshaler throw.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
        public int[] aLongitudinalDistanceMultipliers;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
        public double[] aLongitudinalDistances;

        public int nCrossDistances;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
        public int[] aCrossDistanceMultipliers;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
        public double[] aCrossDistances;

        public dotPoint_t StartPoint;
        public dotPoint_t EndPoint;

        public double LeftOverhangCross;
        public double LeftOverhangLongitudinal;
        public double RightOverhangCross;
        public double RightOverhangLongitudinal;

        /// <summary>
        /// Both size fields take 1022-character inline buffers, far wider than the 81 characters
        /// given to CatalogName.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1022)]
        public string CrossSize;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1022)]
        public string LongitudinalSize;
        public double Width;
        public double Length;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 81)]
        public string CatalogName;

        public int CrossBarLocation;
        public int CutByFatherPartCuts;

        /// <summary>
        /// Hooks come last, after the int fields, so adding fields before them shifts their
        /// offsets.
        /// </summary>
        public dotRebarHookData_t StartHook;
        public dotRebarHookData_t EndHook;
    }
}
