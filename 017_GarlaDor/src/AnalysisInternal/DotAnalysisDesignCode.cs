/*
 * Copies a design code's name, identifier and material type to and from a fixed-layout struct. The
 * name is an 80-character inline buffer.
 */
namespace GarlaDor.AnalysisInternal
{
    using System;
    using System.Runtime.InteropServices;

    using GarlaDor.Internal;
    using GarlaDor.Analysis;

    [Serializable]
    [Guid("047CD400-F6F3-4797-9D33-32AB4310A1C6")]
    public struct DotAnalysisDesignCode
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        String name;
        dotIdentifier_t id;
        Int32 materialType;

        internal void ToStruct(AnalysisDesignCode analysisDesignCode)
        {
            name = analysisDesignCode.Name;
            id.ToStruct(analysisDesignCode.ID);
            // The material type is stored as its integer enum value.
            materialType = (int)analysisDesignCode.MaterialType;
        }

        internal void FromStruct(AnalysisDesignCode analysisDesignCode)
        {
            // FromStruct sets the lower-case name and materialType members directly instead of
            // going through properties. The ID is filled in place.
            analysisDesignCode.name = name;
            id.FromStruct(analysisDesignCode.ID);
            // Cast back to AnalysisMaterial.MaterialTypeEnum without range checking.
            analysisDesignCode.materialType = (AnalysisMaterial.MaterialTypeEnum)materialType;
        }
    }
}
