/*
 * Pairs a polygon with a drawing color, both embedded by value in this order for marshaling.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.ModelInternal
{
	#pragma warning disable 169
	#pragma warning disable 1591

	[Serializable]
	[Guid("9D1D4663-8869-4351-8892-464FD352BAD2")]
	public struct dotDrawPolyLine_t
	{
		public dotPolygon_t Polygon;
		public dotColor_t Color;
	}
}
