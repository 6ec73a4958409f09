/*
 * One external draw request holds an int operation code, GUID and schema strings of up to 63
 * characters, the target object id, a color, a view and an int Success slot.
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
	[Guid("89547946-87FE-4F40-8039-71D23125BE27")]
	public struct dotExternalDrawOperation_t
	{
		public int Operation;
		[MarshalAs( UnmanagedType.ByValTStr, SizeConst=64 )]
		public string aGUID;
		[MarshalAs( UnmanagedType.ByValTStr, SizeConst=64 )]
		public string aSchema;
		public dotIdentifier_t ModelObjectId;
		public dotColor_t Color;
		public int ViewId;
		public int Success;
	}
}
