/*
 * Transfers a single-value design parameter. The shared parameter fields go through the embedded
 * base struct first, then the one double value is copied.
 */
namespace GarlaDor.AnalysisInternal
{
    using System;
    using System.Runtime.InteropServices;

    using GarlaDor.Analysis;

    [Serializable]
    [Guid("AD79C5C6-E7F5-448E-A3C9-41DE477C69F7")]
    public struct DotAnalysisDesignParameter
    {
        /// <summary>
        /// The public embedded base is marshalled first, so its layout comes ahead of the value.
        /// </summary>
        public DotAnalysisDesignParameterBase AnalysisDesignParameterBase;

        double value;

        internal void ToStruct(AnalysisDesignParameter analysisDesignParameter)
        {
            AnalysisDesignParameterBase.ToStruct(analysisDesignParameter);
            value = analysisDesignParameter.Value;
        }

        internal void FromStruct(AnalysisDesignParameter analysisDesignParameter)
        {
            AnalysisDesignParameterBase.FromStruct(analysisDesignParameter);
            // The value is restored after the base so that the base fields are already set.
            analysisDesignParameter.Value = value;
        }
    }
}
