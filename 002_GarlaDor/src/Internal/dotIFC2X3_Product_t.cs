/*
 * Product header holding a full owner history by value, with its nested person, organization and
 * application data, then name, description and object type in 256-character buffers.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Internal{
 	[Serializable, GuidAttribute("BA08EB65-9A4A-4776-AF80-DDB44CB1967E")]
 	public struct dotIFC2X3_Product_t{
 		public dotIFC2X3_OwnerHistory_t IFC2X3_OwnerHistory;
 		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=256)]
 		public string Name;
 		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=256)]
 		public string Description;
 		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=256)]
 		public string ObjectType;
 	}
}
