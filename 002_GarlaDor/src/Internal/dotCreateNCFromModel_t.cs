using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Internal {
	/// <summary>
	/// The strings have differing limits: 127 characters for the settings names and 255 for the
	/// file and folder.
	/// </summary>
	[Serializable, GuidAttribute("B732AF12-A43C-477E-A9CD-7452D6428928")]
 
	public struct dotCreateNCFromModel_t {
		public int OnlySelected;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
		public string aNCFileSettingsName;

		public int CreatePopMarks; //FALSE this needs to be filtered out
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
		public string aPopMarkSettingsName; //EMPTY_STRING this needs to be filtered out

		public int ExportType; //STITCH,ONLY_UNNUMBERED,ALL
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
		public string aFileName;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
		public string aDestinationFolderName;

		/// <summary>
		/// Filled in by the host on return, so it has no meaning before the call.
		/// </summary>
		public int Result;
 	}

}
