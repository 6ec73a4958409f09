using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using GarlaDor.Geometry3d;
using GarlaDor.Internal;

namespace GarlaDor.ModelInternal
{
    /// <summary>
    /// Forming states sent with each solid query.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct dotFormingStates_t
    {
        public int Deforming;

        public void ToStruct(GarlaDor.Forming.FormingStates states)
        {
            Deforming = (int)(states?.Deforming ?? GarlaDor.Forming.DeformingType.Unknown);
        }

        public void FromStruct(GarlaDor.Forming.FormingStates states)
        {
            states.Deforming = (GarlaDor.Forming.DeformingType)Deforming;
        }
    }

    /// <summary>
    /// One edge of a solid, as read edge by edge with SOLID_GET_EDGES.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct dotEdges_t
    {
        public int nEdges;
        public int EdgeType;
        public double StartX;
        public double StartY;
        public double StartZ;
        public double EndX;
        public double EndY;
        public double EndZ;

        /// <summary>The edge carried, or none when nEdges is zero.</summary>
        internal List<GarlaDor.Solid.Edge> GetEdges()
        {
            List<GarlaDor.Solid.Edge> edges = new List<GarlaDor.Solid.Edge>();
            if (nEdges > 0)
            {
                edges.Add(new GarlaDor.Solid.Edge((GarlaDor.Solid.Edge.EdgeTypeEnum)EdgeType,
                    new Point(StartX, StartY, StartZ), new Point(EndX, EndY, EndZ)));
            }
            return edges;
        }
    }

    /// <summary>
    /// Query of a solid's faces, loops, vertices and edges. The host answers one piece at a time,
    /// the indices telling where to go on.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct dotSolid_t
    {
        public int SolidId;
        public int FaceIndex;
        public int LoopIndex;
        public int VertexIndex;
        public int VertexStartNumber;
        public int EdgeIndex;
        public int ShellCount;
        public dotPoint_t VertexPoint;
        public dotPolygon_t Polygon;
        public dotFormingStates_t FormingStates;
        public dotEdges_t Edges;
        public bool AllowFailedSolids;
        public int QueryType;
        public int CreationType;
        public int ReturnValue;

        public dotSolid_t(int Size) : this()
        {
            Polygon = new dotPolygon_t(Size);
        }
    }

    /// <summary>
    /// Intersection of a solid with a line (three points) or a plane, answered as a polygon.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct dotIntersectionSolid_t
    {
        public int SolidId;
        public int FaceIndex;
        public int LoopIndex;
        public int VertexIndex;
        public dotPoint_t IntersectionPoint1;
        public dotPoint_t IntersectionPoint2;
        public dotPoint_t IntersectionPoint3;
        public dotPolygon_t Polygon;
        public dotFormingStates_t FormingStates;
        public int QueryType;
        public int CreationType;
        public int ReturnValue;

        public dotIntersectionSolid_t(int Size) : this()
        {
            Polygon = new dotPolygon_t(Size);
        }
    }

    /// <summary>
    /// Intersection points of a solid's edges with a plane, read in chunks from PointIndex on.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct dotIntersectionPoints_t
    {
        public int SolidId;
        public dotPoint_t PlanePoint1;
        public dotPoint_t PlanePoint2;
        public dotPoint_t PlanePoint3;
        public dotPolygon_t IntersectionPoints;
        public uint PointIndex;
        public int ReturnValue;

        public dotIntersectionPoints_t(int Size) : this()
        {
            IntersectionPoints = new dotPolygon_t(Size);
        }
    }
}

namespace GarlaDor.Internal
{
    /// <summary>
    /// A vector in the interop structs.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct dotVector_t
    {
        public double X;
        public double Y;
        public double Z;

        public dotVector_t(Vector Vector)
        {
            X = Vector.X;
            Y = Vector.Y;
            Z = Vector.Z;
        }

        public void ToStruct(Vector Vector)
        {
            X = Vector.X;
            Y = Vector.Y;
            Z = Vector.Z;
        }

        public void FromStruct(Vector Vector)
        {
            Vector.X = X;
            Vector.Y = Y;
            Vector.Z = Z;
        }
    }

    /// <summary>
    /// A transformation matrix (four rows of three) in the interop structs, row by row.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct dotMatrix_t
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public double[] aMatrix;

        public dotMatrix_t(int Size)
        {
            aMatrix = new double[Size];
        }

        public void ToStruct(Matrix Matrix)
        {
            if (aMatrix == null) aMatrix = new double[12];
            for (int i = 0; i < 12; i++)
            {
                aMatrix[i] = Matrix[i / 3, i % 3];
            }
        }

        public void FromStruct(Matrix Matrix)
        {
            for (int i = 0; i < 12; i++)
            {
                Matrix[i / 3, i % 3] = aMatrix[i];
            }
        }
    }

    /// <summary>
    /// A coordinate system (origin and two axes) in the interop structs.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct dotCoordinateSystem_t
    {
        public dotPoint_t Origin;
        public dotPoint_t AxisX;
        public dotPoint_t AxisY;

        public void ToStruct(CoordinateSystem CoordinateSystem)
        {
            Origin.ToStruct(CoordinateSystem.Origin);
            AxisX.ToStruct(CoordinateSystem.AxisX);
            AxisY.ToStruct(CoordinateSystem.AxisY);
        }

        public void FromStruct(CoordinateSystem CoordinateSystem)
        {
            Origin.FromStruct(CoordinateSystem.Origin);
            AxisX.FromStruct(CoordinateSystem.AxisX);
            AxisY.FromStruct(CoordinateSystem.AxisY);
        }
    }
}
