/*
 * Groups a member's parts as nested marshallable structs, so one by-value copy carries the whole
 * member: base object, material, label, both beam ends, curvature, composite beam and design code.
 * ToStruct and FromStruct each hand every part to that nested struct's own method in field order,
 * passing the matching sub-object of AnalysisMember.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Analysis;

namespace GarlaDor.AnalysisInternal
{
    [Serializable]
    [Guid("46ECEA7F-410D-4D54-90F8-F38B4D4A226E")]
    public struct DotAnalysisMember
    {
        private DotAnalysisObject analysisObject;
        private DotAnalysisMaterial material;
        private DotAnalysisLabel label;
        /// <summary>
        /// Start and end share one type and differ only by position in the layout, so swapping
        /// these two fields swaps the ends.
        /// </summary>
        private DotAnalysisBeamEnd start;
        private DotAnalysisBeamEnd end;
        private DotAnalysisCurvature curvature;
        private DotAnalysisCompositeBeam composite;
        private DotAnalysisDesignCode analysisDesignCode;

        internal void ToStruct(GarlaDor.Analysis.AnalysisMember P)
        {
            this.analysisObject.ToStruct(P);
            this.material.ToStruct(P.Material);
            this.label.ToStruct(P.Label);
            this.start.ToStruct(P.Start);
            this.end.ToStruct(P.End);
            this.curvature.ToStruct(P.Curvature);
            this.composite.ToStruct(P.Composite);
            this.analysisDesignCode.ToStruct(P.AnalysisDesignCode);
        }

        /// <summary>
        /// Writes into the sub-objects P already exposes (Material, Label, Start and so on); it
        /// does not assign new ones to P.
        /// </summary>
        internal void FromStruct(GarlaDor.Analysis.AnalysisMember P)
        {
            this.analysisObject.FromStruct(P);
            this.material.FromStruct(P.Material);
            this.label.FromStruct(P.Label);
            this.start.FromStruct(P.Start);
            this.end.FromStruct(P.End);
            this.curvature.FromStruct(P.Curvature);
            this.composite.FromStruct(P.Composite);
            this.analysisDesignCode.FromStruct(P.AnalysisDesignCode);
        }
    }
}
