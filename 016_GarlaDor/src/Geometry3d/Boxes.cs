using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace GarlaDor.Geometry3d
{
	/// <summary>An axis-aligned box between MinPoint and MaxPoint.</summary>
	[Serializable]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class AABB
	{
		public Point MinPoint { get; set; }

		public Point MaxPoint { get; set; }

		public AABB()
		{
			MinPoint = new Point(double.MaxValue, double.MaxValue, double.MaxValue);
			MaxPoint = new Point(double.MinValue, double.MinValue, double.MinValue);
		}

		public AABB(Point MinPoint, Point MaxPoint)
		{
			this.MinPoint = new Point(MinPoint);
			this.MaxPoint = new Point(MaxPoint);
		}
	}

	/// <summary>An oriented box: a center, three orthogonal unit axes and the half lengths along them.</summary>
	[Serializable]
	public class OBB
	{
		public OBB(Point center, Vector axis0, Vector axis1, Vector axis2, double extent0, double extent1, double extent2)
		{
			Center = new Point(center);
			Axis0 = axis0.GetNormal();
			Axis1 = axis1.GetNormal();
			Axis2 = axis2.GetNormal();
			Extent0 = extent0;
			Extent1 = extent1;
			Extent2 = extent2;
		}

		public Point Center { get; }

		public Vector Axis0 { get; }

		public Vector Axis1 { get; }

		public Vector Axis2 { get; }

		public double Extent0 { get; }

		public double Extent1 { get; }

		public double Extent2 { get; }

		/// <summary>The eight corners.</summary>
		public Point[] ComputeVertices()
		{
			var corners = new List<Point>();
			foreach (int i in new[] { -1, 1 })
				foreach (int j in new[] { -1, 1 })
					foreach (int k in new[] { -1, 1 })
						corners.Add(Center + (i * Extent0) * Axis0 + (j * Extent1) * Axis1 + (k * Extent2) * Axis2);
			return corners.ToArray();
		}
	}

	public enum PolymeshEdgeTypeEnum
	{
		VISIBLE_EDGE,
		INVISIBLE_EDGE
	}

	/// <summary>An edge of a faceted brep between two vertex indices.</summary>
	[Serializable]
	public class IndirectPolymeshEdge
	{
		public int StartPoint { get; set; }

		public int EndPoint { get; set; }

		public PolymeshEdgeTypeEnum EdgeType { get; set; }
	}

	/// <summary>
	/// A solid given by vertices and faces: each face is an outer wire of vertex indices, with inner wires
	/// (holes) for some faces.
	/// </summary>
	[Serializable]
	public class FacetedBrep
	{
		private readonly List<IndirectPolymeshEdge> edges;

		public FacetedBrep(Vector[] vertices, int[][] outerWires, IDictionary<int, int[][]> innerWires)
			: this(vertices, outerWires, innerWires, new List<IndirectPolymeshEdge>())
		{
		}

		public FacetedBrep(Vector[] vertices, int[][] outerWires, IDictionary<int, int[][]> innerWires, IList<IndirectPolymeshEdge> edges)
		{
			Vertices = vertices;
			OuterWires = outerWires;
			InnerWires = innerWires ?? new Dictionary<int, int[][]>();
			this.edges = new List<IndirectPolymeshEdge>(edges ?? new List<IndirectPolymeshEdge>());
		}

		public IList<Vector> Vertices { get; }

		public int[][] OuterWires { get; }

		public IDictionary<int, int[][]> InnerWires { get; }

		/// <summary>The faces, as their outer wires.</summary>
		public IList<int[]> Faces => Array.AsReadOnly(OuterWires);

		public IList<IndirectPolymeshEdge> GetEdges => edges;

		public int[] GetOuterFace(int faceIndex)
		{
			return OuterWires[faceIndex];
		}

		public int GetInnerFaceCount(int faceIndex)
		{
			return InnerWires.TryGetValue(faceIndex, out int[][] wires) ? wires.Length : 0;
		}
	}
}
