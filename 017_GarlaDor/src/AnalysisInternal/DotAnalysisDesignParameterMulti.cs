/*
 * Transfers a design parameter that holds a list of values. It stores the count and up to 1000
 * doubles inline after the shared base struct.
 */
namespace GarlaDor.AnalysisInternal
{
    using System;
    using System.Runtime.InteropServices;
    using GarlaDor.Analysis;

    [Serializable]
    [Guid("F52F27AE-3C9F-4115-9BDD-7B6A5D577643")]
    public struct DotAnalysisDesignParameterMulti
    {
        public DotAnalysisDesignParameterBase AnalysisDesignParameterBase;

        Int32 multiValueCount;
        /// <summary>
        /// There are 1000 inline slots, so MultiValueCount must be at most 1000.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1000)]
        Double[] values;

        internal void ToStruct(AnalysisDesignParameterMulti analysisDesignParameterMulti)
        {
            AnalysisDesignParameterBase.ToStruct(analysisDesignParameterMulti);
            multiValueCount = analysisDesignParameterMulti.MultiValueCount;
            values = new Double[1000];
            // Values come from GetValue by index, for 0 up to MultiValueCount - 1.
            for (int a = 0; a < analysisDesignParameterMulti.MultiValueCount; a++)
            {
                values[a] = analysisDesignParameterMulti.GetValue(a);
            }
        }

        internal void FromStruct(AnalysisDesignParameterMulti analysisDesignParameterMulti)
        {
            AnalysisDesignParameterBase.FromStruct(analysisDesignParameterMulti);
            // The count is set before the loop, so the loop bound is the count just restored. For
            // example, a stored count of 4 makes SetValue run for indices 0 to 3.
            analysisDesignParameterMulti.SetMultiValueCount(multiValueCount);
            for (int a = 0; a < analysisDesignParameterMulti.MultiValueCount; a++)
            {
                analysisDesignParameterMulti.SetValue(a, values[a]);
            }
        }
    }
}
