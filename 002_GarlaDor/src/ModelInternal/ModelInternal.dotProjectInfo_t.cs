/*
 * Project metadata passed as one flat block of inline text buffers, with no numeric fields at all.
 * Each member is a ByValTStr string, so the struct's marshaled size is fixed whatever the strings'
 * actual lengths, and the fields sit in declaration order. The widths are 80 for the first field,
 * 82 for the next seventeen, 256 for the two path fields and 64 for the last. Together that is 80
 * + 17×82 + 2×256 + 64 = 2050 characters.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.ModelInternal
{
    [Guid("A2359A88-36B6-4FEA-AE25-7BB5E9D96472")]
    [Serializable]
    public struct dotProjectInfo_t
    {
        /// <summary>
        /// Only this field is 80 wide while the other short text fields are 82, so copying an
        /// attribute from a neighbour would change the layout.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string aDescription;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 82)]
        public string aExtra1;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 82)]
        public string aExtra2;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 82)]
        public string aExtra3;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 82)]
        public string aEndDate;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 82)]
        public string aStartDate;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 82)]
        public string aDesigner;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 82)]
        public string aLocation;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 82)]
        public string aAddress;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 82)]
        public string aPostalBox;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 82)]
        public string aTown;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 82)]
        public string aRegion;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 82)]
        public string aPostalCode;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 82)]
        public string aCountry;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 82)]
        public string aObject;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 82)]
        public string aBuilder;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 82)]
        public string aName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 82)]
        public string aProjectNo;
        /// <summary>
        /// Both path fields get 256-character buffers, and a longer managed string is truncated
        /// when marshaled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string aModelSharingLocalPath;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string aModelSharingServerPath;
        /// <summary>
        /// Holds the identifier as text in a 64-character buffer rather than as a System.Guid
        /// value.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string GUID;
    }
}
