/*
 * Mirrors an analysis bar as a sequential-layout value type for marshaling. ToStruct and
 * FromStruct copy the same fields in the same order, in opposite directions. Scalar values and
 * enums are copied directly, and nested parts are delegated to their own structs. The start and
 * end profiles travel only as names, not as full cross-section structs. Field order sets the
 * marshaled layout.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.AnalysisInternal
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    [Guid("CE9830FB-8C18-478E-8999-C292CE8CC1B6")]
    public struct DotAnalysisBar
    {
        private DotAnalysisObject analysisObject;

        private int analysisType;

        private int cardinalPoint;

        private DotAnalysisMaterial material;

        /// <summary>
        /// When marshaled, the name sits in an inline buffer of 80 characters, so the struct's size
        /// stays fixed whatever the name's length.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        private string profileNameStart;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        private string profileNameEnd;

        private DotAnalysisCurvature curvature;
        private DotAnalysisCompositeBeam composite;

        private DotAnalysisLabel label;
        private DotAnalysisDesignCode analysisDesignCode;

        internal void ToStruct(Analysis.AnalysisBar P)
        {
            analysisObject.ToStruct(P);
            analysisType = (int)P.AnalysisType;
            cardinalPoint = (int)P.CardinalPoint;
            material.ToStruct(P.Material);
            // Only the names are copied out. FromStruct writes them back into the bar's existing
            // ProfileStart and ProfileEnd objects rather than replacing those objects.
            profileNameStart = P.ProfileStart.Name;
            profileNameEnd = P.ProfileEnd.Name;
            curvature.ToStruct(P.Curvature);
            composite.ToStruct(P.Composite);
            label.ToStruct(P.Label);
            analysisDesignCode.ToStruct(P.AnalysisDesignCode);
        }

        internal void FromStruct(Analysis.AnalysisBar P)
        {
            analysisObject.FromStruct(P);
            P.AnalysisType = (Analysis.AnalysisPart.AnalysisTypeEnum)analysisType;
            // Like the analysis type, the cardinal point is stored as an int and cast back with no
            // range check.
            P.CardinalPoint = (Analysis.AnalysisBar.CardinalPointEnum)cardinalPoint;
            material.FromStruct(P.Material);
            P.ProfileStart.Name = profileNameStart;
            P.ProfileEnd.Name = profileNameEnd;
            curvature.FromStruct(P.Curvature);
            composite.FromStruct(P.Composite);
            label.FromStruct(P.Label);
            analysisDesignCode.FromStruct(P.AnalysisDesignCode);
        }
    }
}
