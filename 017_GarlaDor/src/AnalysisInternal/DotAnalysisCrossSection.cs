/*
 * Copies an analysis cross-section's name, calculated flag and section constants to and from a
 * fixed-layout struct. The shared analysis-object part is handled first by the nested
 * DotAnalysisObject, then each property is copied one to one with the field of the same lowercase
 * name.
 */
namespace GarlaDor.AnalysisInternal
{
    using System;
    using System.Runtime.InteropServices;

    using GarlaDor.Internal;
    using GarlaDor.Analysis;

    [Serializable]
    [Guid("F905A03C-CF08-4148-B175-7898AC9BA9C6")]
    public struct DotAnalysisCrossSection
    {
        /// <summary>
        /// The nested common object struct is the first field, so it comes first in the marshalled
        /// layout.
        /// </summary>
        DotAnalysisObject analysisObject;
        /// <summary>
        /// The name is an inline buffer of 80 characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        private string name;
        private Int32 calculated;
        private Double a;
        private Double avy;
        private Double avz;
        private Double it;
        private Double iw;
        private Double iy;
        private Double iyy;
        private Double iz;
        private Double izz;
        private Double wyy;
        private Double wzz;
        private Double wplyy;
        private Double wplzz;
        private Double g;

        internal void ToStruct(AnalysisCrossSection P)
        {
            analysisObject.ToStruct(P);
            // Calculated is stored as 1 for true and 0 for false.
            calculated = Convert.ToInt32(P.Calculated);
            name = P.Name;
            a = P.A;
            iyy = P.Iyy;
            izz = P.Izz;
            it = P.It;
            iy = P.Iy;
            iz = P.Iz;
            wyy = P.Wyy;
            wzz = P.Wzz;
            wplyy = P.Wplyy;
            wplzz = P.Wplzz;
            avy = P.Avy;
            avz = P.Avz;
            iw = P.Iw;
            g = P.G;
        }

        /// <summary>
        /// Copies the values back in the same order ToStruct used.
        /// </summary>
        internal void FromStruct(AnalysisCrossSection P)
        {
            analysisObject.FromStruct(P);
            // Only 1 reads back as true.
            P.Calculated = calculated == 1;
            P.Name = name;
            P.A = a;
            P.Iyy = iyy;
            P.Izz = izz;
            P.It = it;
            P.Iy = iy;
            P.Iz = iz;
            P.Wyy = wyy;
            P.Wzz = wzz;
            P.Wplyy = wplyy;
            P.Wplzz = wplzz;
            P.Avy = avy;
            P.Avz = avz;
            P.Iw = iw;
            P.G = g;
        }
    }
}
