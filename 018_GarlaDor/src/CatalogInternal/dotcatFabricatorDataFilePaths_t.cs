/*
 * Carries the two file paths for ExportConvertFabricatorProfilesAndMaterialsToTS, each in a fixed
 * 1024-character buffer.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.CatalogInternal
{
    [Serializable()]
    public struct dotcatFabricatorDataFilePaths_t
    {
        [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 1024)]
        public string ProfilesFilePath;

        [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 1024)]
        public string DimensionsFilePath;
    };
}
