/*
 * Polyline style settings: a color, an int width and type, and a client id, with no point data in
 * this struct.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.ModelInternal
{
	#pragma warning disable 169
	#pragma warning disable 1591

	[Serializable]
	[Guid("5FB7E7C9-B077-4FD6-AD2B-DCB92AB176DB")]
	public struct dotGraphicPolyLine_t
	{
		public dotColor_t Color;
		public int Width;

		public int Type;
		public dotClientId_t ClientId;

	}
}
