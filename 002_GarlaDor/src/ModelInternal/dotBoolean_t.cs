/*
 * Sequential interop struct of two model objects, its own and its father, embedded first in
 * dotBooleanPart_t.
 */
using System;
using System.Runtime.InteropServices;
namespace GarlaDor.ModelInternal
{
	[Serializable]
	[StructLayout(LayoutKind.Sequential)]
	[Guid("28FE54EC-A995-4F8E-82D9-ABF215029077")]
	public struct dotBoolean_t
	{
		public dotModelObject_t ModelObject;
		public dotModelObject_t Father;
	}
}
