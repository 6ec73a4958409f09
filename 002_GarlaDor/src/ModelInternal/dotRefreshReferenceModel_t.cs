/*
 * Value struct exchanged with native code to refresh a reference model. It holds the model's
 * identifier, two integer state fields, a data-set GUID string, a full file name and ten file name
 * slots, plus a Result integer filled on return.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Internal;

namespace GarlaDor.ModelInternal
{
    [Serializable]
    [Guid("E40E1AA9-5914-472E-B6DF-CDE8F8E5B3C6")]
    public struct dotRefreshReferenceModel_t
    {
        public dotIdentifier_t ReferenceModelId;

        public int FileListState;

        public int nFiles;

        /// <summary>
        /// ByValTStr embeds the string as a fixed inline buffer of SizeConst characters. The
        /// terminator uses one slot, so longer strings are truncated when marshaled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string aFullFileDataSetGuid;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2048)]
        public string aFullFileName;

        /// <summary>
        /// The ten numbered slots are separate fields because a fixed-layout struct cannot hold a
        /// variable-length array of inline strings.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2048)]
        public string aFileName0;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2048)]
        public string aFileName1;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2048)]
        public string aFileName2;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2048)]
        public string aFileName3;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2048)]
        public string aFileName4;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2048)]
        public string aFileName5;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2048)]
        public string aFileName6;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2048)]
        public string aFileName7;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2048)]
        public string aFileName8;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2048)]
        public string aFileName9;

        public int Result;
    }
}
