/*
 * Copies a load combination between GarlaDor.Analysis.AnalysisLoadCombination and a fixed-layout
 * struct that is marshalled by value. ToStruct puts the object's four lists (group identifiers,
 * scaling factors, reduction factors and partial safety factors) into 99-slot arrays, and pairs
 * each array with a count field. FromStruct rebuilds the lists from those counts. In both
 * directions the shared base data goes through the nested DotAnalysisObject first.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Internal;

namespace GarlaDor.AnalysisInternal
{
    [Serializable]
    [Guid("E4819042-F8CC-4E94-A626-5DA85F11CDDA")]
    public struct DotAnalysisLoadCombination
    {
        private DotAnalysisObject analysisObject;
        /// <summary>
        /// Number of meaningful entries at the start of groupIds; slots at and past this index hold
        /// zero.
        /// </summary>
        private int numberOfGroupIds;

        /// <summary>
        /// ByValArray with SizeConst 99 lays the array out inline as 99 ints, and ToStruct
        /// allocates it at exactly that length.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
        private int[] groupIds;

        /// <summary>
        /// ByValTStr with SizeConst 80 gives an inline 80-character buffer, so the marshaller cuts
        /// longer names.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        private string name;

        /// <summary>
        /// Holds LoadCombinationEnum as its integer value.
        /// </summary>
        private int type;
        private int numberOfScalingFactors;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
        private double[] scalingFactors;

        private int numberOfReductionFactors;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
        private double[] reductionFactors;

        private int numberOfPartialSafetyFactors;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
        private double[] partialSafetyFactors;

        internal void ToStruct(GarlaDor.Analysis.AnalysisLoadCombination P)
        {
            this.analysisObject.ToStruct(P);
            this.numberOfGroupIds = P.GroupIDs.Count;
            // A fresh zero-filled array on every call, so nothing from an earlier call is left
            // behind: with two group IDs, slots 0 and 1 get their ID values and slots 2 to 98 stay
            // 0.
            this.groupIds = new int[99];
            for (int index = 0; index < P.GroupIDs.Count; ++index)
                this.groupIds[index] = P.GroupIDs[index].ID;
            this.name = P.Name;
            // FromStruct casts this back to the enum, and a C# enum cast accepts any int without
            // checking it.
            this.type = (int)P.Type;
            this.numberOfScalingFactors = P.ScalingFactors.Count;
            this.scalingFactors = new double[99];
            for (int index = 0; index < P.ScalingFactors.Count; ++index)
                this.scalingFactors[index] = P.ScalingFactors[index];
            this.numberOfReductionFactors = P.ReductionFactors.Count;
            this.reductionFactors = new double[99];
            for (int index = 0; index < P.ReductionFactors.Count; ++index)
                this.reductionFactors[index] = P.ReductionFactors[index];
            this.numberOfPartialSafetyFactors = P.PartialSafetyFactors.Count;
            this.partialSafetyFactors = new double[99];
            for (int index = 0; index < P.PartialSafetyFactors.Count; ++index)
                this.partialSafetyFactors[index] = P.PartialSafetyFactors[index];
        }

        /// <summary>
        /// Each of the four lists is rebuilt from its own stored count.
        /// </summary>
        internal void FromStruct(GarlaDor.Analysis.AnalysisLoadCombination P)
        {
            this.analysisObject.FromStruct(P);
            P.Name = this.name;
            P.Type = (GarlaDor.Analysis.AnalysisLoadCombination.LoadCombinationEnum)this.type;
            // Clearing first makes FromStruct replace P's lists rather than append to them.
            P.GroupIDs.Clear();
            P.ScalingFactors.Clear();
            P.ReductionFactors.Clear();
            P.PartialSafetyFactors.Clear();
            // Only the first numberOfGroupIds slots are read, so the zero padding ToStruct added
            // never becomes list entries.
            for (int index = 0; index < this.numberOfGroupIds; ++index)
                P.GroupIDs.Add(new Identifier(this.groupIds[index]));
            for (int index = 0; index < this.numberOfScalingFactors; ++index)
                P.ScalingFactors.Add(this.scalingFactors[index]);
            for (int index = 0; index < this.numberOfReductionFactors; ++index)
                P.ReductionFactors.Add(this.reductionFactors[index]);
            for (int index = 0; index < this.numberOfPartialSafetyFactors; ++index)
                P.PartialSafetyFactors.Add(this.partialSafetyFactors[index]);
        }
    }
}
