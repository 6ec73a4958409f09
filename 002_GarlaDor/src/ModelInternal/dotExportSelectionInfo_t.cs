/*
 * Twelve export switches followed by a path of up to 1023 characters and a layer-export setting of
 * up to 79.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.ModelInternal
{
	#pragma warning disable 169
	#pragma warning disable 1591

	[Serializable]
	[Guid("EA63E2BE-86C1-4C3E-A07C-CC31BED83C32")]
	public struct dotExportSelectionInfo_t
	{
		/// <summary>
		/// With no MarshalAs, each bool marshals as a four-byte Win32 BOOL, so the twelve flags
		/// take 48 bytes.
		/// </summary>
		public bool assemblies;
		public bool allAssemblyParts;
		public bool parts;
		public bool rebars;
		public bool bolts;
		public bool welds;
		public bool surfaces;
		public bool surfaceTreatments;
		public bool grids;
		public bool spatialHierarchy;
		public bool pours;
		public bool onlyProperties;

		[MarshalAs( UnmanagedType.ByValTStr, SizeConst=1024 )]
		public string selectionInfoFile;
		[MarshalAs( UnmanagedType.ByValTStr, SizeConst=80 )]
		public string aExportLayersAs;
	}
}
