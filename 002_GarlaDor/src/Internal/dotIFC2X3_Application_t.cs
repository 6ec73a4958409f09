/*
 * Application identity for IFC2X3 owner history: version, full name and identifier, each in a
 * 256-character buffer holding at most 255 characters.
 */
using System.Runtime.InteropServices;
using System;

namespace GarlaDor.Internal {
 	[Serializable, GuidAttribute("D5246B46-D3C6-4A70-BCE2-2A396544F44E")]
 	public struct dotIFC2X3_Application_t{
 		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=256)]
 		public string Version;
 		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=256)]
 		public string ApplicationFullName;
 		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=256)]
 		public string ApplicationIdentifier;
 	}
}
