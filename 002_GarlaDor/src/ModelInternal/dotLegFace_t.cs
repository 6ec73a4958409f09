/*
 * Holds one leg face record for interop: an integer id, a double additional offset, and integer
 * layer-order, Reversed, first-point and point-count fields.
 */
using System;
using System.Runtime.InteropServices;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using Tekla.Technology.Serialization;

namespace GarlaDor.ModelInternal
{
	#region dotLegSymbolStructs
	[Serializable][Guid("682149E7-9A18-4599-B053-D07106FC229D")]
	public struct dotLegFace_t {
		public int Id;
		public double AdditionalOffset;
		public int LayerOrderNumber;
		public int Reversed;
		public int FirstPoint;
		public int NumberOfPoints;
	};
	#endregion
} // namespace GarlaDor.ModelInternal
