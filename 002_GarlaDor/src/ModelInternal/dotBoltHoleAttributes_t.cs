/*
 * Sequential interop struct of a hole type and four X/Y doubles, embedded five times in
 * dotBoltGroup_t.
 */
using System;
using System.Runtime.InteropServices;
namespace GarlaDor.ModelInternal
{
	[Serializable]
	[StructLayout(LayoutKind.Sequential)]
	[Guid("CEC896D1-CA23-4B1A-BE5B-C52A0C92C61C")]
	public struct dotBoltHoleAttributes_t
	{
		public int HoleType;
		public double LongHoleX;
		public double LongHoleY;
		public double SlotOffsetX;
		public double SlotOffsetY;
	}
}
