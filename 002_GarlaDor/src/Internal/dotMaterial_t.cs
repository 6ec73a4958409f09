/*
 * Wraps one material string in an 80-character buffer, so at most 79 characters survive
 * marshaling.
 */
using System;
using System.Runtime.InteropServices;
namespace GarlaDor.Internal {

 	[Serializable, GuidAttribute("DF89E97A-C802-4F39-B309-1700E5E78C93")]

 	public struct dotMaterial_t {
 		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=80)]
 		public string aMaterialString;
 	}
}
