/*
 * Sequential interop struct pairing a part identifier with a height and a width.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Internal;
namespace GarlaDor.ModelInternal
{
	[Serializable]
	[StructLayout(LayoutKind.Sequential)]
	[Guid("5680CFDF-E336-496A-BC41-8D38B10FDB52")]
	public struct dotBeamPositioningBox_t
	{
		public dotIdentifier_t PartId;
		public double Height;
		public double Width;
	}
}
