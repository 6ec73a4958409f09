/*
 * Carries a batch of object ids under a parent model object, with integer counters and a fixed id
 * array, in sequential interop layout.
 */
using System;
using System.Runtime.InteropServices;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using Tekla.Technology.Serialization;

namespace GarlaDor.ModelInternal
{
	#region dotHierarchicListStructs
	[Serializable][Guid("E72A90C7-00E7-45FB-8EDA-2B8894343B07")]
	public struct dotHierarchicList_t {
		public dotModelObject_t ModelFatherObject;          /* dotHierarchicList_t -> dotModelObject_t */
		public int OperationType;
		public int ObjectsLeftToGet;
		public int nObjects;
		/// <summary>
		/// This always reserves 256 ints inline, 1024 bytes, whatever nObjects says.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
    		public int[] aObjects;
	};
	#endregion
}
