/*
 * A boolean part combined with a plane and an int Type, embedded in that order.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.ModelInternal
{
	#pragma warning disable 169
	#pragma warning disable 1591

	[Serializable]
	[Guid("1ADC4180-6842-4B07-A79E-6D5C5986FB95")]
	public struct dotFittingOrCutPlane_t
	{
		public dotBoolean_t Boolean;
		public dotPlane_t Plane;
		public int Type;
	}
}
