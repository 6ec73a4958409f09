/*
 * Save request made of an operation enum, a 1024-character path and three 64-character text
 * fields, all inline.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.ModelInternal
{
    [Guid("36606ED4-52C8-4763-B1D1-D89FBB3CBD70")]
    [Serializable]
    public struct dotSaveOperation_t
    {
        /// <summary>
        /// The field shares its name with the Operation type that qualifies its enum, and the enum
        /// marshals as its underlying integer type.
        /// </summary>
        public Operation.SaveOperationEnum Operation;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
        public string aSaveAsPath;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string aComment;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string aID;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string aReason;
    };
}
