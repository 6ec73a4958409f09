/*
 * Holds two model-object headers, one for the boolean itself and one for its father, in sequential
 * layout.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Internal {
 	[Serializable, GuidAttribute("1B5F6253-F888-42FE-92DF-A7ED8B728BD9")]
 
	public struct dotBoolean_t {
		public dotModelObject_t ModelObject; //Boolean
		public dotModelObject_t Father; //Father
 	}

}
