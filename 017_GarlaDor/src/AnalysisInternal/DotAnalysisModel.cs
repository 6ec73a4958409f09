/*
 * Converts an AnalysisModel to and from a fixed-layout struct for by-value marshalling. Booleans
 * travel as ints (1 or 0), enums as their integer values, and modification identifiers as the bare
 * ID of an Identifier. Filter names, the engine name and the results time travel as 80-character
 * inline strings. ToStruct also takes an update flag that is not a model property, and FromStruct
 * reads back every field except that flag.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Analysis;
using GarlaDor.Internal;

namespace GarlaDor.AnalysisInternal
{
    [Serializable]
    [Guid("D91005A5-CE57-49CE-BA45-099C504B8336")]
    public struct DotAnalysisModel
    {
        private DotAnalysisObject analysisObject;
        private int constructionMethod;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        private string filterName;

        private int analysisMethod;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        private string analysisEngine;

        /// <summary>
        /// Booleans stored as ints, here and below: ToStruct writes 1 or 0, and FromStruct treats
        /// only 1 as true, so any other value reads back as false.
        /// </summary>
        private int useModelMerge;
        private int numberOfIterations;
        private int includeImperfections;
        private double relativeAccuracy;
        /// <summary>
        /// Only the numeric ID of P's Identifier is kept here.
        /// </summary>
        private int modelUpdateModificationIdentifier;
        private int resultsModificationIdentifier;

        /// <summary>
        /// The results time is carried as text and is never parsed here; the marshaller cuts it at
        /// the buffer size.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        private string resultsTime;

        private int resultsFrozen;
        private int physicalFrozen;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        private string bracingFilterName;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        private string secondaryFilterName;

        private double nodePositionTolerance;
        private double snapDistance;
        private int useTrueCurvedMembers;
        private int useTwinProfiles;
        private int memberAxislocation;
        private int memberEndReleaseMethodByJoint;
        /// <summary>
        /// Filled from ToStruct's update argument; FromStruct has no matching read, so this flag
        /// goes one way only.
        /// </summary>
        private int updateModel;

        /// <summary>
        /// Every field except updateModel is taken from P; update supplies updateModel.
        /// </summary>
        internal void ToStruct(GarlaDor.Analysis.AnalysisModel P, bool update)
        {
            this.analysisObject.ToStruct(P);
            this.constructionMethod = (int)P.ConstructionMethod;
            this.filterName = P.FilterName;
            this.analysisMethod = (int)P.AnalysisMethod;
            this.analysisEngine = P.AnalysisEngine;
            this.useModelMerge = P.UseModelMerge ? 1 : 0;
            this.numberOfIterations = P.NumberOfIterations;
            this.includeImperfections = P.IncludeImperfections ? 1 : 0;
            this.relativeAccuracy = P.RelativeAccuracy;
            // Only the ID crosses: an Identifier with ID 42 becomes 42 here, and FromStruct turns
            // it back into new Identifier(42).
            this.modelUpdateModificationIdentifier = P.ModelUpdateModificationIdentifier.ID;
            this.resultsModificationIdentifier = P.ResultsModificationIdentifier.ID;
            this.resultsTime = P.ResultsTime;
            this.resultsFrozen = P.ResultsFrozen ? 1 : 0;
            this.physicalFrozen = P.PhysicalFrozen ? 1 : 0;
            this.bracingFilterName = P.BracingFilterName;
            this.secondaryFilterName = P.SecondaryMemberFilterName;
            this.nodePositionTolerance = P.NodePositionTolerance;
            this.snapDistance = P.SnapDistance;
            this.useTrueCurvedMembers = P.UseTrueCurvedMembers ? 1 : 0;
            this.useTwinProfiles = P.UseTwinProfiles ? 1 : 0;
            this.memberAxislocation = (int)P.MemberAxislocation;
            this.memberEndReleaseMethodByJoint = P.MemberEndReleaseMethodByJoint ? 1 : 0;
            this.updateModel = update ? 1 : 0;
        }

        /// <summary>
        /// The base data goes first through the nested DotAnalysisObject; then each property
        /// written by ToStruct is set, apart from the update flag.
        /// </summary>
        internal void FromStruct(GarlaDor.Analysis.AnalysisModel P)
        {
            this.analysisObject.FromStruct(P);
            P.ConstructionMethod = (GarlaDor.Analysis.AnalysisModel.ConstructionMethodEnum)this.constructionMethod;
            P.FilterName = this.filterName;
            P.AnalysisMethod = (GarlaDor.Analysis.AnalysisModel.AnalysisMethodEnum)this.analysisMethod;
            P.AnalysisEngine = this.analysisEngine;
            P.UseModelMerge = this.useModelMerge == 1;
            P.NumberOfIterations = this.numberOfIterations;
            P.IncludeImperfections = this.includeImperfections == 1;
            P.RelativeAccuracy = this.relativeAccuracy;
            // A new Identifier replaces the one P held before, rather than having its ID changed
            // in place.
            P.ModelUpdateModificationIdentifier = new Identifier(this.modelUpdateModificationIdentifier);
            P.ResultsModificationIdentifier = new Identifier(this.resultsModificationIdentifier);
            P.ResultsTime = this.resultsTime;
            P.ResultsFrozen = this.resultsFrozen == 1;
            P.PhysicalFrozen = this.physicalFrozen == 1;
            P.BracingFilterName = this.bracingFilterName;
            P.SecondaryMemberFilterName = this.secondaryFilterName;
            P.NodePositionTolerance = this.nodePositionTolerance;
            P.SnapDistance = this.snapDistance;
            P.UseTrueCurvedMembers = this.useTrueCurvedMembers == 1;
            P.UseTwinProfiles = this.useTwinProfiles == 1;
            // Like the other enum fields, it is cast back with no check that the value is defined.
            P.MemberAxislocation = (GarlaDor.Analysis.AnalysisModel.AxisLocationEnum)this.memberAxislocation;
            P.MemberEndReleaseMethodByJoint = this.memberEndReleaseMethodByJoint == 1;
        }
    }
}
