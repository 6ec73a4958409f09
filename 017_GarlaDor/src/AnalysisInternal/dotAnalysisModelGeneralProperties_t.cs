/*
 * Moves an analysis model's general settings between AnalysisModelGeneralProperties and a by-value
 * struct with public fields. The settings are the engine and model names, the creation type, the
 * filter name, the member axis location and five on/off options. Strings sit in 80-character
 * inline buffers, and enums travel as ints. Each boolean is written as 1 or 0 and read back as
 * true only when it is 1.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Analysis;
using GarlaDor.Internal;

namespace GarlaDor.AnalysisInternal
{
    [Serializable]
    [Guid("1FB187F4-1192-438E-8452-957D9D7D77C0")]
    public struct dotAnalysisModelGeneralProperties_t
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string AnalysisEngineName;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string ModelName;

        public int ModelCreationType;
        public int ModalAnalysisModel;

        /// <summary>
        /// Filled from and written back to P.FilterName; the marshaller cuts the name at the buffer
        /// size.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string aFilterName;

        /// <summary>
        /// Integer form of MemberAxisLocationEnum, nested in AnalysisModelGeneralProperties.
        /// </summary>
        public int MemberAxisLocation;
        public int NodeDefinition;
        public int ExtendedClashCheck;
        public int ModelMerging;
        public int MemberEndReleaseMethodByConnection;

        internal void ToStruct(AnalysisModelGeneralProperties P)
        {
            this.AnalysisEngineName = P.AnalysisEngineName;
            this.ModelName = P.ModelName;
            this.ModelCreationType = (int)P.ModelCreationType;
            // A true value becomes 1 and false becomes 0. On the way back only 1 gives true, so
            // any other value, such as -1, reads back as false.
            this.ModalAnalysisModel = P.ModalAnalysisModel ? 1 : 0;
            this.aFilterName = P.FilterName;
            this.MemberAxisLocation = (int)P.MemberAxisLocation;
            this.NodeDefinition = P.NodeDefinition ? 1 : 0;
            this.ExtendedClashCheck = P.ExtendedClashCheck ? 1 : 0;
            this.ModelMerging = P.ModelMerging ? 1 : 0;
            this.MemberEndReleaseMethodByConnection = P.MemberEndReleaseMethodByConnection ? 1 : 0;
        }

        internal void FromStruct(AnalysisModelGeneralProperties P)
        {
            P.AnalysisEngineName = this.AnalysisEngineName;
            P.ModelName = this.ModelName;
            // Both enum casts accept any integer without checking that it is a defined member.
            P.ModelCreationType = (AnalysisModelGeneralProperties.ModelCreationTypeEnum)this.ModelCreationType;
            P.FilterName = this.aFilterName;
            P.MemberAxisLocation = (AnalysisModelGeneralProperties.MemberAxisLocationEnum)this.MemberAxisLocation;
            P.ModalAnalysisModel = this.ModalAnalysisModel == 1;
            P.NodeDefinition = this.NodeDefinition == 1;
            P.ExtendedClashCheck = this.ExtendedClashCheck == 1;
            P.ModelMerging = this.ModelMerging == 1;
            P.MemberEndReleaseMethodByConnection = this.MemberEndReleaseMethodByConnection == 1;
        }
    }
}
