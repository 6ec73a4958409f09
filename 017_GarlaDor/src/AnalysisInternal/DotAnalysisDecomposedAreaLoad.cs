/*
 * Transfers an area load's positions and magnitudes to and from parallel fixed-size arrays. The
 * shared load header is handled by the embedded DotAnalysisDecomposedLoad. Each point is split
 * into X, Y and Z arrays, and only the first _NumberOfPositions slots are meaningful. On the way
 * back, positions and magnitudes are rebuilt as pairs that share one index.
 */
namespace GarlaDor.AnalysisInternal
{
    using System;
    using System.Runtime.InteropServices;
    using GarlaDor.Analysis;
    using GarlaDor.Geometry3d;

    [Serializable]
    [Guid("42BA30D1-6278-44C0-93E4-820DFBD693BD")]
    public struct DotAnalysisDecomposedAreaLoad
    {
        public DotAnalysisDecomposedLoad AnalysisDecomposedLoad;

        Int32 _Direction;
        Int32 _NumberOfPositions;
        /// <summary>
        /// Each array has 99 inline slots, so a load holds at most 99 positions and at most 99
        /// magnitudes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
        Double[] _PositionsX;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
        Double[] _PositionsY;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
        Double[] _PositionsZ;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
        Double[] _Magnitudes;

        internal void ToStruct(AnalysisDecomposedAreaLoad P)
        {
            AnalysisDecomposedLoad.ToStruct(P);
            _Direction = (Int32)P._Direction;
            // The arrays are new on each call, so slots past the count are zero.
            _PositionsX = new Double[99];
            _PositionsY = new Double[99];
            _PositionsZ = new Double[99];
            _Magnitudes = new Double[99];
            // Only the position count is stored. Magnitudes are written by their own loop without
            // a separate count.
            _NumberOfPositions = P.Positions.Count;
            int a = 0;
            foreach (Point point in P.Positions)
            {
                _PositionsX[a] = point.X;
                _PositionsY[a] = point.Y;
                _PositionsZ[a] = point.Z;
                a++;
            }
            a = 0;
            // Magnitudes get their own index from 0, so magnitude i lines up with position i.
            foreach (double magnitude in P.Magnitudes)
            {
                _Magnitudes[a] = magnitude;
                a++;
            }
        }

        internal void FromStruct(AnalysisDecomposedAreaLoad P)
        {
            AnalysisDecomposedLoad.FromStruct(P);
            P._Direction = (AnalysisDecomposedLoad.AnalysisDecomposedLoadDirectionEnum)_Direction;
            // The lists are cleared first so that reading the same struct twice does not append
            // duplicates.
            P.Positions.Clear();
            P.Magnitudes.Clear();
            // The position count also decides how many magnitudes are read back. With 3 positions
            // and 5 magnitudes, only 3 magnitudes return.
            for (int a = 0; a < _NumberOfPositions; a++)
            {
                Point point = new Point();
                point.X = _PositionsX[a];
                point.Y = _PositionsY[a];
                point.Z = _PositionsZ[a];
                P.Positions.Add(point);
                P.Magnitudes.Add(_Magnitudes[a]);
            }
        }
    }
}
