/*
 * Has the same two fields as the polyline request, a polygon followed by its color, embedded
 * inline.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.ModelInternal
{
	#pragma warning disable 169
	#pragma warning disable 1591

	[Serializable]
	[Guid("EA6D4D53-C98D-46BF-9338-94A434C8EC64")]
	public struct dotDrawPolygonSurface_t
	{
		public dotPolygon_t Polygon;
		public dotColor_t Color;
	}
}
