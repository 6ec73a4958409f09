/*
 * Carries only the shared DotAnalysisObject data of an AnalysisModelLoad, so both methods just
 * pass the work to that nested struct; no fields of the model load itself are copied.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Analysis;

namespace GarlaDor.AnalysisInternal
{
    [Serializable]
    [Guid("5AC76C7F-5DB9-4B0E-8C7F-6C21B4E73141")]
    public struct DotAnalysisModelLoad
    {
        private DotAnalysisObject _AnalysisObject;

        internal void ToStruct(AnalysisModelLoad P)
        {
            _AnalysisObject.ToStruct(P);
        }

        internal void FromStruct(AnalysisModelLoad P)
        {
            _AnalysisObject.FromStruct(P);
        }
    }
}
