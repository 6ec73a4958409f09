/*
 * Person record for IFC2X3 data: id, family name, given name, middle names and roles, each a
 * 256-character buffer; middle names and roles are single strings.
 */
using System.Runtime.InteropServices;
using System;

namespace GarlaDor.Internal {
	[Serializable, GuidAttribute("D394CEB5-479E-4B3D-94DA-F2071B580870")]
 	public struct dotIFC2X3_Person_t {
 		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=256)]
 		public string Id;	
 		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=256)]
 		public string FamilyName;
 		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=256)]
 		public string GivenName;
 		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=256)]
 		public string MiddleNames;
 		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=256)]
 		public string Roles;
 	}
}
