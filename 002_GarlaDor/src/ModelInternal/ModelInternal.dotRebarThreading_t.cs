/*
 * Threading type held as an 80-character inline string, followed by two doubles.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.ModelInternal
{
    [Guid("B942AE24-1A97-4405-BCFC-8A2BC0637261")]
    [Serializable]
    public struct dotRebarThreading_t
    {
        /// <summary>
        /// Private to this struct: it matches dotRebarProperties_t's width but is declared
        /// separately, so the two widths can diverge.
        /// </summary>
        private const int StringSize = 80;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = StringSize)]
        public string ThreadingType;
        public double Length;
        public double ExtraFabLength;
    }
}
