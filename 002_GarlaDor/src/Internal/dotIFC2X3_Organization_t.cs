/*
 * Organization record for IFC2X3 data as four 256-character strings: id, name, description and
 * roles, where roles is one string rather than a list.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Internal{
 	[Serializable, GuidAttribute("98D511E1-AC75-4795-952B-B88A8F11A75D")]
 	public struct dotIFC2X3_Organization_t{
 		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=256)]
 		public string Id;
  		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=256)]
 		public string Name;
  		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=256)]
 		public string Description;
  		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=256)]
 		public string Roles;
 	}
}
