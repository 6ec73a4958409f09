/*
 * Sequential interop struct describing an assembly: its model object, main part, counts of other
 * parts and subassemblies, numbering series, a name of at most 79 characters and a client id.
 * Field order fixes the marshaled layout.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Internal;
namespace GarlaDor.ModelInternal
{
	[Serializable]
	[StructLayout(LayoutKind.Sequential)]
	[Guid("BB4FBEF0-EA6B-46F0-BFDC-77D2660EA7B0")]
	public struct dotAssembly_t
	{
		public dotModelObject_t ModelObject;
		public dotIdentifier_t AssemblableId;
		public dotModelObject_t MainPart;
		public int Type;
		public int nAssemblyOtherParts;
		public int nAssemblySubAssemblies;
		public uint MainAssembly;
		public dotNumberingSeries_t NumberingSeries;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=80)]
		public string aName;
		public dotClientId_t ClientID;
	}
}
