/*
 * Holds a joint as plain ints for unmanaged marshalling, with Secondaries passed inline.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.ModelInternal
{
	[Serializable]
	internal struct dotJoint_t
	{
        public int Id;

        public int Primary;

        public int nSecondaries;

        /// <summary>
        /// Always copied as exactly ten ints, whatever nSecondaries holds.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public int[] Secondaries;

        public int Group;

        public int Flags;

        public int JointNumber;
    }
}
