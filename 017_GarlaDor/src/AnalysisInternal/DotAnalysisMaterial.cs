/*
 * Copies an AnalysisMaterial's name, material type and five double properties into a fixed-layout
 * struct and back. The base object data goes first, through the nested DotAnalysisObject. The
 * doubles are copied unchanged; only the material type changes form, from enum to int and back
 * again.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Analysis;

namespace GarlaDor.AnalysisInternal
{
    [Serializable]
    [Guid("65D85B67-8408-4E5A-857C-C8610D6148F2")]
    public struct DotAnalysisMaterial
    {
        private DotAnalysisObject analysisObject;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        private string name;

        private int type;
        private double dampingFactor;
        private double density;
        private double modulusOfElasticity;
        private double poissonsRatio;
        private double thermalDilatation;

        /// <summary>
        /// Public, unlike FromStruct, so code outside the assembly can fill the struct; every field
        /// is overwritten.
        /// </summary>
        public void ToStruct(GarlaDor.Analysis.AnalysisMaterial P)
        {
            this.analysisObject.ToStruct(P);
            this.name = P.Name;
            this.type = (int)P.MaterialType;
            this.dampingFactor = P.DampingFactor;
            this.density = P.Density;
            this.modulusOfElasticity = P.ModulusOfElasticity;
            this.poissonsRatio = P.PoissonsRatio;
            this.thermalDilatation = P.ThermalDilatation;
        }

        internal void FromStruct(GarlaDor.Analysis.AnalysisMaterial P)
        {
            this.analysisObject.FromStruct(P);
            P.Name = this.name;
            // Cast back to MaterialTypeEnum with no check that the integer is a defined member.
            P.MaterialType = (GarlaDor.Analysis.AnalysisMaterial.MaterialTypeEnum)this.type;
            P.DampingFactor = this.dampingFactor;
            P.Density = this.density;
            P.ModulusOfElasticity = this.modulusOfElasticity;
            P.PoissonsRatio = this.poissonsRatio;
            P.ThermalDilatation = this.thermalDilatation;
        }
    }
}
