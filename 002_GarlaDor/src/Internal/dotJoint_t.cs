/*
 * Joint linking one primary id to up to ten secondary ids, with group, flags and joint number.
 */
using System.Runtime.InteropServices;
using System;

namespace GarlaDor.Internal {

	[Serializable]
	internal struct dotJoint_t  {
    public int Id;
		public int Primary;
		public int nSecondaries;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
		public int[] Secondaries;
        
		public int Group;
		public int Flags;
		public int JointNumber;
	}

}
