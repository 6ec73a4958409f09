/*
 * Model information: path, name and program version in 1024, 256 and 128-character buffers, then
 * north direction and two integer flags for setting info and opening the auto-saved model.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Internal{
 	[Serializable, GuidAttribute("93117632-A993-4448-AC1B-1FEBA94BFAEC")]

	public struct dotModelInfo_t {
 		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=1024)]
 		public string aModelPath;
 		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=256)]
 		public string aModelName;
 		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=128)]
 		public string aProgramVersion;
 		public double NorthDirection;
 		public int SetInfo;
 		public int OpenAutoSaved;
 	}

}
