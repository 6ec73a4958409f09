/*
 * Revision record: six int date-time parts, a bool, an int id and two 255-character inline
 * strings.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.ModelInternal
{
    [Guid("632D7010-AA3E-4730-8274-A2A711C1FA52")]
    [Serializable]
    public struct dotReferenceModelRevision_t
    {
        public int Year;
        public int Month;
        public int Day;
        public int Hour;
        public int Minute;
        public int Second;
        /// <summary>
        /// A bool field marshals by default as a 4-byte Win32 BOOL, not as one byte, and the native
        /// layout has to match that.
        /// </summary>
        public bool IsCurrentRevision;
        public int DbId;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)]
        public string aIdentifier;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)]
        public string aFileName;
    }
}
