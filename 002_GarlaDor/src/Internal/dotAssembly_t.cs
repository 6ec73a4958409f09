/*
 * Fixed-layout assembly record passed by ref to the assembly select and modify members. It embeds
 * the model object, identifier and numbering series structs inline.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Internal
{
	[StructLayout(LayoutKind.Sequential), GuidAttribute("046A5726-07EE-4A98-8C2C-9B7ECB59F609"), Serializable()]
	public struct dotAssembly_t
	{
		public dotModelObject_t		ModelObject;
		public dotIdentifier_t  	PartId;
		public dotModelObject_t  	MainPart;
		public int			Type;
		/// <summary>
		/// Count of used entries in the following 2048-slot id array; nAssemblySubAssemblies plays
		/// the same role for the sub-assembly ids.
		/// </summary>
		public int			nAssemblyOtherParts;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2048)]
		public UInt32[]		aAssemblyOtherPartsIds;
		public int			nAssemblySubAssemblies;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2048)]
		public UInt32[]		aAssemblySubAssemblyIds;
		public UInt32		MainAssembly;
		public dotNumberingSeries_t NumberingSeries;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
		public string		aName;
	}
}
