/*
 * Pairs a point with an integer type code; the fixed Guid keeps its COM identity stable.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Internal;

namespace GarlaDor.ModelInternal
{
	[Serializable]
	[Guid("C3C44CEE-5B0A-4EC0-BD9B-D427C12E0A8C")]
	public struct dotPolycurvePoint_t
	{
		public dotPoint_t Point;

		public int Type;
	}
}
