/*
 * Describes a chamfer along an edge: boolean and chamfer data, the two end points, an int end type
 * and a bevel dimension for each end, and a name of up to 79 characters.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Internal;
using dotPoint_t = GarlaDor.Internal.dotPoint_t;

namespace GarlaDor.ModelInternal
{
	#pragma warning disable 169
	#pragma warning disable 1591

	[Serializable]
	[Guid("ED20289C-4AE4-45B6-B3D3-2C99E36EE75D")]
	public struct dotEdgeChamfer_t
	{
		public dotBoolean_t Boolean;
		public dotChamfer_t Chamfer;
		public dotPoint_t FirstEnd;
		public dotPoint_t SecondEnd;
		public int FirstChamferEndType;
		public double FirstBevelDimension;
		public int SecondChamferEndType;
		public double SecondBevelDimension;
		[MarshalAs( UnmanagedType.ByValTStr, SizeConst=80 )]
		public string aName;
	}
}
