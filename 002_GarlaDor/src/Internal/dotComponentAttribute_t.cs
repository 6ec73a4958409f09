/*
 * Named attribute whose value sits in one of three slots, integer, double or string, with
 * AttributeType marking which; the name and string value are fixed 80-character buffers.
 */
using System.Runtime.InteropServices;
using System;

namespace GarlaDor.Internal {
 	[Serializable, GuidAttribute("B73FCE78-6D8C-4F16-80DB-7CEDD69DA4EB")]
	
	public struct dotComponentAttribute_t {
 
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
		public string aName;
		public int AttributeType;
//		{
//			DOUBLEVALUE, INTEGERVALUE, STRINGVALUE
//		}
		public int IValue;
		public double DValue;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
		public string aStrValue;
 	}

}
