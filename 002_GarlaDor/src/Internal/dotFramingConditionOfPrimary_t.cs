using System.Runtime.InteropServices;
using System;
namespace GarlaDor.Internal {
   /// <summary>
   /// Internal and without a GuidAttribute, unlike most structs in this namespace.
   /// </summary>
   [Serializable()]

	internal struct dotFramingConditionOfPrimary_t {
		public int Id;
		public int Type;//APlaneType enum.  Plane, View...
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
		public string Name;
		public int ProfileType; //APlaneProfileType enum.  All, Beams, Precasts...
	}

}
