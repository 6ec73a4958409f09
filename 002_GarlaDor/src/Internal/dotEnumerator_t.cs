/*
 * One page of an object enumeration: up to 500 identifiers with their types in parallel arrays,
 * filter settings, bounding points, a modification stamp and client id, plus an object count and a
 * more-objects flag.
 */
using System.Runtime.InteropServices;

namespace GarlaDor.Internal {


 	[System.Serializable, GuidAttribute("DEBAC51E-0871-4089-A85C-6F3D7ECF6CD9")]
 
	public struct dotEnumerator_t {
		public int MoreObjectsLeft;
		public int nObjects;
		public int Filter;
		public int SubFilter;
		public int nObjectToStart;
		/// <summary>
		/// aObjects[i] and aObjectTypes[i] share an index; both arrays need at least 500 elements
		/// before marshaling.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 500)]
		public dotIdentifier_t[] aObjects;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 500)]
		public int[] aObjectTypes;
		public dotIdentifier_t AdditionalId;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
		public string aFilterName;
		public dotPoint_t MinPoint;
		public dotPoint_t MaxPoint;
		public dotModificationStamp_t ModificationStamp;
		public dotClientId_t ClientId;
 	}

}
