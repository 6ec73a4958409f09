/*
 * Holds the header that every decomposed load struct embeds. It carries the shared analysis-object
 * part, three identifiers and two type codes. Enums are stored as integers, and identifiers go
 * through dotIdentifier_t.
 */
namespace GarlaDor.AnalysisInternal
{
    using System;
    using System.Runtime.InteropServices;

    using GarlaDor.Internal;
    using GarlaDor.Analysis;

    [Serializable]
    [Guid("1A0D855D-E027-49F9-AC79-9E76A16C14BE")]
    public struct DotAnalysisDecomposedLoad
    {
        DotAnalysisObject analysisObject;
        /// <summary>
        /// The identifier of the object that carries the load. The Int32 after it records that
        /// object's kind.
        /// </summary>
        dotIdentifier_t objectAttachedToID;
        Int32 objectAttachedToType;
        dotIdentifier_t modelLoadID;
        dotIdentifier_t modelLoadGroupID;
        Int32 analysisLoadType;

        internal void ToStruct(AnalysisDecomposedLoad P)
        {
            analysisObject.ToStruct(P);
            objectAttachedToID.ToStruct(P.ObjectAttachedToID);
            // Enums are written as their integer values so the layout stays plain.
            objectAttachedToType = (int)P.ObjectAttachedToType;
            modelLoadID.ToStruct(P.ModelLoadID);
            modelLoadGroupID.ToStruct(P.ModelLoadGroupID);
            analysisLoadType = (int)P.AnalysisLoadType;
        }

        internal void FromStruct(AnalysisDecomposedLoad P)
        {
            analysisObject.FromStruct(P);
            // Identifiers are filled into P's existing identifier objects, which must already
            // exist.
            objectAttachedToID.FromStruct(P.ObjectAttachedToID);
            P.ObjectAttachedToType = (AnalysisObject.AnalysisObjectEnum)objectAttachedToType;
            modelLoadID.FromStruct(P.ModelLoadID);
            modelLoadGroupID.FromStruct(P.ModelLoadGroupID);
            P.AnalysisLoadType = (AnalysisDecomposedLoad.AnalysisLoadTypeEnum)analysisLoadType;
        }
    }
}
