/*
 * Sequential interop struct for making a report: selection scope, a template name, an output file
 * name of up to 511 characters, three titles of up to 127 characters each, and an int Result.
 */
using System;
using System.Runtime.InteropServices;
namespace GarlaDor.ModelInternal
{
	[Serializable]
	[StructLayout(LayoutKind.Sequential)]
	[Guid("2D4309A3-05EC-4646-93E3-365B214FE175")]
	public struct dotCreateReportFromModel_t
	{
		public int OnlySelected;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=128)]
		public string aTemplateName;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=512)]
		public string aFileName;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=128)]
		public string aTitle1;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=128)]
		public string aTitle2;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=128)]
		public string aTitle3;
		public int Result;
	}
}
