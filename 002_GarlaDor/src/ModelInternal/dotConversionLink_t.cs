/*
 * Sequential interop struct linking a part id to a reference model id and object id, with approval
 * and conversion status ints.
 */
using System;
using System.Runtime.InteropServices;
namespace GarlaDor.ModelInternal
{
	[Serializable]
	[StructLayout(LayoutKind.Sequential)]
	[Guid("4FA0769C-EAD2-4A8F-AA3A-E4489EDD4433")]
	public struct dotConversionLink_t
	{
		public int PartId;
		public int RefModelId;
		public int RefModelObjectId;
		public int ApprovalStatus;
		public int ConversionStatus;
	}
}
