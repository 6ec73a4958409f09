/*
 * Report request block: selection flag, template name, output file name and three titles as fixed
 * buffers, followed by an integer Result.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Internal {
 
	[Serializable, GuidAttribute("598C92A7-80E2-44A7-96F8-390BE9CBC14A")]

	public struct dotCreateReportFromModel_t {
		public int OnlySelected;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
		public string aTemplateName;
		/// <summary>
		/// A 512-character buffer keeps at most 511 characters, so a longer file path is silently
		/// cut short when marshaled.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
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
