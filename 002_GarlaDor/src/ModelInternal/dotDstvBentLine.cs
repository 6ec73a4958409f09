/*
 * One bent-line record holds two int flags, start and end coordinates, an angle and a radius, laid
 * out sequentially for native exchange.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.ModelInternal
{
	#pragma warning disable 169
	#pragma warning disable 1591

	[Serializable]
	[Guid("D4D189F0-0E98-4B63-B981-924EB2F07951")]
	public struct dotDstvBentLine
	{
		public int IsInitialized;
		public int IsBlockEnd;
		public double StartX;
		public double StartY;
		public double EndX;
		public double EndY;
		public double Angle;
		public double Radius;
	}
}
