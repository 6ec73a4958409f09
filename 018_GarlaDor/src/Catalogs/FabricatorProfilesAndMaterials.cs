using System;
using System.Runtime.InteropServices;
using GarlaDor.CatalogInternal;

namespace GarlaDor.Catalogs
{
    /// <summary>
    /// Exposes the Fabricator profile and material database management operations.
    /// </summary>
    [System.Serializable]
    [Guid("033261e7-394a-4c0b-b1fa-1c1a48c2582c")]
    public static class FabricatorProfilesAndMaterials
    {
        /// <summary>
        /// Converts the Fabricator SPP and STD files to the garlador Catalog databases.
        /// </summary>
        /// <param name="profilesFilePath">Fabricator Profiles file in SPP format (profiles.spp)</param>
        /// <param name="dimensionsFilePath">Fabricator Dimensions file in STD format (dimensions.std)</param>
        /// <returns>True if the the conversion is successfull</returns>
        public static bool ConvertSourceFile(string profilesFilePath, string dimensionsFilePath)
        {
            // Both paths are passed through unchecked. Null or missing files are left for the
            // native converter to reject.
            dotcatFabricatorDataFilePaths_t fabricatorDataFilePaths = new dotcatFabricatorDataFilePaths_t()
            {
                ProfilesFilePath = profilesFilePath,
                DimensionsFilePath = dimensionsFilePath
            };

            // Any non-zero return code counts as success.
            return DelegateProxy.Delegate.ExportConvertFabricatorProfilesAndMaterialsToTS(ref fabricatorDataFilePaths) != 0;
        }
    }
}
