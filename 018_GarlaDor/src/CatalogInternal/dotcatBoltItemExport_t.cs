/*
 * Describes a bolt assembly export for ExportBoltAssemblyToFile: standard, size, an Int32
 * single-items flag and the target file.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.CatalogInternal
{
    [Serializable()]
    [System.Runtime.InteropServices.Guid("2512DE61-6B62-4F0A-A9BF-0A777270330F")]
    public struct dotcatBoltItemExport_t
    {
        [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string aStandard;

        public double Size;
        public Int32 IncludeSingleItems;

        /// <summary>
        /// ByValTStr keeps at most 511 characters plus a null terminator.
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 512)]
        public string aFileName;
    };
}
