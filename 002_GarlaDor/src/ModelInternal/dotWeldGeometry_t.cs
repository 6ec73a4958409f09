/*
 * Holds the sequential-layout marshalling struct for requesting weld geometry. It carries the weld
 * identifier and position, polygon and point index fields, and a polygon buffer sized for a given
 * number of points per request.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Datatype;

namespace GarlaDor.ModelInternal
{
	[Serializable]
	[StructLayout(LayoutKind.Sequential), Guid("CDD4D553-F19B-4AB2-87E8-5D65E4C0D05D")]
	public struct dotWeldGeometry_t
	{
		public GarlaDor.Internal.dotIdentifier_t WeldId;
		public int Position;
		public int NumberOfPolygons;
		public int PolygonIndex;
		public int PointIndex;
		public int MorePoints;
		public int MaxPolygonPoints;
		public dotPolygon_t Polygon;

		/// <summary>
		/// All index and flag fields start at 0. The Polygon buffer is created with the same point
		/// capacity as MaxPolygonPoints.
		/// </summary>
		public dotWeldGeometry_t(Identifier weldId, int position, int maxPolygonPointsPerRequest)
		{
			WeldId = new GarlaDor.Internal.dotIdentifier_t();
			WeldId.ToStruct(weldId);
			Position = position;

			NumberOfPolygons = 0;
			PolygonIndex = 0;
			PointIndex = 0;
			MorePoints = 0;
			MaxPolygonPoints = maxPolygonPointsPerRequest;
			Polygon = new dotPolygon_t(maxPolygonPointsPerRequest);
		}

		/// <summary>
		/// Copies the identifier, position, counters and indices, but builds a new Polygon of
		/// MaxPolygonPoints instead of reusing this instance's Polygon.
		/// </summary>
		public dotWeldGeometry_t CopyAndInitialize()
		{
			return new dotWeldGeometry_t { WeldId = this.WeldId, Position = Position, NumberOfPolygons = NumberOfPolygons, PolygonIndex = PolygonIndex, PointIndex = PointIndex, MorePoints = MorePoints, MaxPolygonPoints = MaxPolygonPoints, Polygon = new dotPolygon_t(MaxPolygonPoints) };
		}

	}
}
