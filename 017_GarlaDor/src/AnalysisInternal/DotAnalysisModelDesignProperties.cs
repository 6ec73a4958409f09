/*
 * Pairs an analysis model name with design settings for steel, concrete and timber, and a design
 * method for each, in a layout marshalled by value. The three design codes go through nested
 * DotAnalysisDesignCode structs, and the methods go through integer casts of DesignMethodEnum.
 * Unlike most structs in this namespace, no DotAnalysisObject is nested here.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Analysis;

namespace GarlaDor.AnalysisInternal
{
    [Serializable]
    [Guid("4F80CC24-3F1D-49CC-93B9-C39813DD7E32")]
    public struct DotAnalysisModelDesignProperties
    {
        /// <summary>
        /// Copied to and from P._AnalysisModelName; the inline buffer holds 80 characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        private string _AnalysisModelName;

        private DotAnalysisDesignCode _SteelDesign;
        private DotAnalysisDesignCode _ConcreteDesign;
        private DotAnalysisDesignCode _TimberDesign;
        /// <summary>
        /// All three method fields use the one DesignMethodEnum type.
        /// </summary>
        private int _SteelDesignMethod;
        private int _ConcreteDesignMethod;
        private int _TimberDesignMethod;

        internal void ToStruct(AnalysisModelDesignProperties P)
        {
            _AnalysisModelName = P._AnalysisModelName;
            _SteelDesign.ToStruct(P.SteelDesign);
            _ConcreteDesign.ToStruct(P.ConcreteDesign);
            _TimberDesign.ToStruct(P.TimberDesign);
            _SteelDesignMethod = (int)P.SteelDesignMethod;
            _ConcreteDesignMethod = (int)P.ConcreteDesignMethod;
            _TimberDesignMethod = (int)P.TimberDesignMethod;
        }

        internal void FromStruct(AnalysisModelDesignProperties P)
        {
            P._AnalysisModelName = _AnalysisModelName;
            // Fills the design-code objects P already holds, in the same steel, concrete, timber
            // order as ToStruct.
            _SteelDesign.FromStruct(P.SteelDesign);
            _ConcreteDesign.FromStruct(P.ConcreteDesign);
            _TimberDesign.FromStruct(P.TimberDesign);
            P.SteelDesignMethod = (AnalysisModelDesignProperties.DesignMethodEnum)_SteelDesignMethod;
            P.ConcreteDesignMethod = (AnalysisModelDesignProperties.DesignMethodEnum)_ConcreteDesignMethod;
            // Cast back without checking that the integer is a defined DesignMethodEnum value.
            P.TimberDesignMethod = (AnalysisModelDesignProperties.DesignMethodEnum)_TimberDesignMethod;
        }
    }
}
