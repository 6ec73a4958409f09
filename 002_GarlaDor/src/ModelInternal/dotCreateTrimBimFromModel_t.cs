/*
 * Carries an embedded export-selection block, then a coloring string that is cut to 255 characters
 * so it fits its 256-slot buffer.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.ModelInternal
{
	#pragma warning disable 169
	#pragma warning disable 1591

	[Serializable]
	public struct dotCreateTrimBimFromModel_t
	{
		public dotExportSelectionInfo_t SelectionInfo;
		
		[MarshalAs( UnmanagedType.ByValTStr, SizeConst=256 )]
		public string ObjectColoring;
	}
}
