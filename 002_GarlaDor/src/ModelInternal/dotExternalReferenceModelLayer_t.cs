/*
 * Names one layer of a referenced model with a string of up to 127 characters, plus an int index
 * and an int visibility value.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.ModelInternal
{
	#pragma warning disable 169
	#pragma warning disable 1591

	[Serializable]
	[Guid("0A9C8AE1-D5C3-4E92-B478-3153089E3B59")]
	public struct dotExternalReferenceModelLayer_t
	{
		[MarshalAs( UnmanagedType.ByValTStr, SizeConst=128 )]
		public string aName;
		public int Index;
		public int Visibility;
	}
}
