/*
 * Pairs the boolean header data with an integer type code and the operative part, in declared
 * order.
 */
using System.Runtime.InteropServices;
using System;


namespace GarlaDor.Internal {

	[Serializable, GuidAttribute("21841A7A-3A32-46B8-A462-6F72FB6A24B6")]
	public struct dotBooleanPart_t
	{
		public dotBoolean_t Boolean;
		public int Type;
		public dotPart_t OperativePart;
	}

}
