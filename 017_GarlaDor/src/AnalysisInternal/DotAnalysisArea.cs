/*
 * Mirrors an analysis area as a value type with sequential layout, so it can be marshaled as one
 * block. ToStruct copies the area's thickness and analysis type directly and hands each sub-object
 * (label, material, profile, rigid diaphragm, design code) to the matching nested struct.
 * FromStruct runs the same steps in reverse. Field order sets the memory layout, so reordering
 * fields changes it.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.AnalysisInternal
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    [Guid("7716CAA8-F7A2-48B9-9090-0F982F2421D5")]
    public struct DotAnalysisArea
    {
        private DotAnalysisObject analysisObject;
        private int analysisType;
        private DotAnalysisLabel label;
        private DotAnalysisMaterial material;
        private DotAnalysisCrossSection profile;
        private double thickness;
        private DotAnalysisRigidDiaphragm rigidDiaphragm;
        private DotAnalysisDesignCode analysisDesignCode;

        internal void ToStruct(Analysis.AnalysisArea P)
        {
            analysisObject.ToStruct(P);
            // The enum is kept as a plain int, and FromStruct casts it back without checking that
            // the value is a defined member.
            analysisType = (int)P.AnalysisType;
            label.ToStruct(P.Label);
            material.ToStruct(P.Material);
            profile.ToStruct(P.Profile);
            thickness = P.Thickness;
            rigidDiaphragm.ToStruct(P.RigidDiaphragm);
            analysisDesignCode.ToStruct(P.AnalysisDesignCode);
        }

        internal void FromStruct(Analysis.AnalysisArea P)
        {
            analysisObject.FromStruct(P);
            P.AnalysisType = (Analysis.AnalysisPart.AnalysisTypeEnum)analysisType;
            label.FromStruct(P.Label);
            material.FromStruct(P.Material);
            profile.FromStruct(P.Profile);
            P.Thickness = thickness;
            rigidDiaphragm.FromStruct(P.RigidDiaphragm);
            analysisDesignCode.FromStruct(P.AnalysisDesignCode);
        }
    }
}
