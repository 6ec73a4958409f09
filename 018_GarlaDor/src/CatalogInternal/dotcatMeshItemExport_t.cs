/*
 * Names a mesh by grade and name and gives the target file for ExportMeshToFile.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.CatalogInternal
{
    [Serializable()]
    [System.Runtime.InteropServices.Guid("41EACF0E-6838-4DA9-93C6-562221849264")]
    public struct dotcatMeshItemExport_t
    {
        /// <summary>
        /// The fixed 20, 40 and 512 character buffers each reserve one character for the null
        /// terminator.
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string aGrade;

        [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string aName;

        [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 512)]
        public string aFileName;
    };
}
