/*
 * Carries a hierarchic definition for exchange with native code. It holds a model-object header,
 * fixed-length name, custom-type and identifier strings, integer settings and a fixed block of
 * sub-hierarchy ids.
 */
using System;
using System.Runtime.InteropServices;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using Tekla.Technology.Serialization;

namespace GarlaDor.ModelInternal
{
	#region dotHierarchicDefinitionStructs
	[Serializable]
	[Guid("741BB8DA-4AA6-452F-B4A8-3C24E0B78C06")]
	public struct dotHierarchicDefinition_t {
		public dotModelObject_t ModelObject;            /* dotHierarchicDefinition_t -> dotModelObject_t */
		public int OperationType;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
		public string aName;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
		public string aCustomType;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
		public string aHierarchyIdentifier;         /* String length <= 40 */
		public int  HierarchyType;
		public int  Drawable;
		public int ObjectParent;
		public int nSubHierarchyIds;
		/// <summary>
		/// This reserves 256 int slots inline, 1024 bytes, whatever nSubHierarchyIds holds.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
		public int[] aSubHierarchyIds;
	};
	#endregion
}
