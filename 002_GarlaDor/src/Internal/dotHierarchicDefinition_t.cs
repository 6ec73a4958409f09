/*
 * Hierarchy definition record: header, operation code, name, custom type and a GUID string, then
 * type, drawable and parent fields, and up to 256 child ids counted by nSubHierarchyIds.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Internal {
	[Serializable, GuidAttribute("BE0BBA48-FF0F-420D-B6E4-F44437316810")]
 
	public struct dotHierarchicDefinition_t {
 		public dotModelObject_t ModelObject;
 		public int OperationType;
 		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=80)]
 		public string aName;
 		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=80)]
 		public string aCustomType;
 		/// <summary>
 		/// 40 characters leave 39 usable, enough for a 36-character GUID written with hyphens.
 		/// </summary>
 		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=40)]
 		public string ObjectGuid; //All ids are strings that originate from .NET 
 		public int HierarchyType;

 
 		public int Drawable;
 		public int ObjectParent;

 		public int nSubHierarchyIds;
 		[MarshalAs(UnmanagedType.ByValArray, SizeConst=256)]
 		public int[] aSubHierarchyIds;
 	}

}
