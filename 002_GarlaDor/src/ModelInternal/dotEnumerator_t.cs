/*
 * Request and result block for enumerating objects: filter settings, a start index, two 500-slot
 * arrays of identifiers and object types, a min/max box, a view, a stamp and client data.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Internal;
using dotPoint_t = GarlaDor.Internal.dotPoint_t;
using GarlaDor.Model;

namespace GarlaDor.ModelInternal
{
	#pragma warning disable 169
	#pragma warning disable 1591

	[Serializable]
	[Guid("966A3938-9263-4E8B-98A4-DE0D766881EC")]
	public struct dotEnumerator_t
	{
		public int MoreObjectsLeft;
		public int nObjects;
		public GarlaDor.Model.ModelObjectEnumerator.EnumeratorTypeEnum Filter;
		public int SubFilter;
		public int nObjectToStart;

		[MarshalAs( UnmanagedType.ByValArray, SizeConst=500 )]
		public dotIdentifier_t[] aObjects;

		/// <summary>
		/// This array has the same fixed length as aObjects, and each must hold exactly 500 entries
		/// when marshaled.
		/// </summary>
		[MarshalAs( UnmanagedType.ByValArray, SizeConst=500 )]
		public ModelObject.ModelObjectEnum[] aObjectTypes;
		public dotIdentifier_t AdditionalId;

		[MarshalAs( UnmanagedType.ByValTStr, SizeConst=80 )]
		public string aFilterName;

		public dotPoint_t MinPoint;
		public dotPoint_t MaxPoint;
		public int ViewId;

		/// <summary>
		/// Keeps at most 38 characters, because the terminator takes the last slot.
		/// </summary>
		[MarshalAs( UnmanagedType.ByValTStr, SizeConst=39 )]
		public string ModificationStamp;
		public dotClientId_t ClientId;

		/// <summary>
		/// Marshaled as a single byte; without I1 a bool would use the four-byte Win32 form and
		/// shift the layout.
		/// </summary>
		[MarshalAs( UnmanagedType.I1 )]
		public bool ReturnAlsoIfObjectIsCreatedAndDeletedAfterEvent;
	}
}
