/*
 * Sequential interop struct for NC export: selection scope, setting names for NC files, pop marks
 * and contour marking, an export type, file and folder names, a Result, text output, a part id and
 * a skip flag.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Internal;
namespace GarlaDor.ModelInternal
{
	[Serializable]
	[StructLayout(LayoutKind.Sequential)]
	[Guid("83FD5335-CA85-4535-AA87-23620F517530")]
	public struct dotCreateNCFromModel_t
	{
		public int OnlySelected;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=128)]
		public string aNCFileSettingsName;
		public int CreatePopMarks;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=128)]
		public string aPopMarkSettingsName;
		public int CreateContourMarking;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=128)]
		public string aContourMarkingSettingsName;
		public int ExportType;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=256)]
		public string aFileName;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=2048)]
		public string aDestinationFolderName;
		public int Result;
		/// <summary>
		/// FileOutput reserves a 50000-character inline buffer, so every marshaled copy of this
		/// struct moves at least that much.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=50000)]
		public string FileOutput;
		public dotIdentifier_t PartId;
		public int SkipCreateFile;
	}
}
