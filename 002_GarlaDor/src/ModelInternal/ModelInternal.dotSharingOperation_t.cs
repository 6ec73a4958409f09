/*
 * Sharing operation record: an operation enum and seven inline strings sized from 64 to 2048
 * characters, then int status, revert, joining and command fields. After those come an error code
 * with an error-detail string, an ownership int and a packet number. The eight strings add up to
 * 64+1024+256+1024+1024+2048+64+512 = 6016 characters of fixed inline text.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.ModelInternal
{
    [Guid("FECF6CF4-B6EB-44B1-B3E5-CF7DA4F00468")]
    [Serializable]
    public struct dotSharingOperation_t
    {
        public Operation.SharingOperationEnum Operation;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string aGuid;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
        public string aPacketPath;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string aModuleName;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
        public string aOldBaseline;

       /// <summary>
       /// The lines below are indented differently but remain ordinary MarshalAs attributes on the
       /// following fields.
       /// </summary>
       [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
        public string aNewBaseline;

       [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2048)]
        public string aMessage;

       [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string aProfileId;

        public int Status;
        public int IsRevertPossible;
        public int Joining;

        public int CommandId;

        /// <summary>
        /// aErrorDetail sits between ErrorCode and IsOwner, and that position is part of the
        /// marshaled layout.
        /// </summary>
        public int ErrorCode;
       [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
        public string aErrorDetail;

        public int IsOwner;

        public int PacketNumber;
    };
}
