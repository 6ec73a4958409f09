/*
 * A System.Guid, marshaled as 16 bytes, followed by a schema name of up to 127 characters.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.ModelInternal
{
	#pragma warning disable 169
	#pragma warning disable 1591

	[Serializable]
	[Guid("E93744A0-7611-4725-B68F-2B5B452D777A")]
	public struct dotGraphicObjectContainer_t
	{
		public Guid Guid;
		[MarshalAs( UnmanagedType.ByValTStr, SizeConst=128 )]
		public string aSchema;
	}
}
