/*
 * Holds the fields shared by single- and multi-value design parameter structs. These are the
 * analysis-object part, material type, general flag, an 80-character name and a unit code.
 */
namespace GarlaDor.AnalysisInternal
{
    using System;
    using System.Runtime.InteropServices;

    using GarlaDor.Analysis;

    [Serializable]
    [Guid("11128927-090A-4182-A443-6F6C0DE54260")]
    public struct DotAnalysisDesignParameterBase
    {
        public DotAnalysisObject AnalysisObject;
        Int32 materialType;
        Int32 isGeneral;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        String name;
        Int32 unit;

        internal void ToStruct(AnalysisDesignParameterBase analysisDesignParameter)
        {
            AnalysisObject.ToStruct(analysisDesignParameter);
            // MaterialType and Unit are already integers on the managed side, so they are copied
            // without a cast.
            materialType = analysisDesignParameter.MaterialType;
            // The flag is stored as 1 for true and 0 for false.
            isGeneral = analysisDesignParameter.IsGeneral == true ? 1 : 0;
            name = analysisDesignParameter.Name;
            unit = analysisDesignParameter.Unit;
        }

        internal void FromStruct(AnalysisDesignParameterBase analysisDesignParameter)
        {
            AnalysisObject.FromStruct(analysisDesignParameter);
            analysisDesignParameter.MaterialType = materialType;
            // Only 1 reads back as true. Any other value gives false.
            analysisDesignParameter.IsGeneral = isGeneral == 1 ? true : false;
            analysisDesignParameter.Name = name;
            analysisDesignParameter.Unit = unit;
        }
    }
}
