/*
 * Copies a composite beam's slab, rib and stud settings to and from a fixed-layout struct for
 * exchange with native code. ToStruct reads every value from an AnalysisCompositeBeam, and
 * FromStruct writes every value back.
 */
namespace GarlaDor.AnalysisInternal
{
    using System;
    using System.Runtime.InteropServices;

    using GarlaDor.Internal;
    using GarlaDor.Analysis;

    [Serializable]
    [Guid("F88F6186-8A32-4FDA-A1E9-A4E327B85F91")]
    public struct DotAnalysisCompositeBeam
    {
        /// <summary>
        /// The Composite flag is stored as an Int32 because the struct is marshalled by layout.
        /// </summary>
        Int32 _Composite;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        String _SlabMaterial;
        Double _SlabThickness;
        Double _SlabWidthLeft;
        Double _SlabWidthRight;
        Double _ConcreteStrength;

        Double _RibHeight;
        Double _RibWidth;
        dotVector_t _RibDirection;

        Double _StudDiameter;
        Double _StudLength;

        internal void ToStruct(AnalysisCompositeBeam P)
        {
            // Convert.ToInt32 on a bool gives 1 for true and 0 for false.
            _Composite = Convert.ToInt32(P.Composite);
            _SlabMaterial = P.SlabMaterial;
            _SlabThickness = P.SlabThickness;
            _SlabWidthLeft = P.SlabWidthLeft;
            _SlabWidthRight = P.SlabWidthRight;
            _ConcreteStrength = P.ConcreteStrength;

            _RibHeight = P.RibHeight;
            _RibWidth = P.RibWidth;
            // The rib direction goes through its own nested vector struct instead of a plain
            // field.
            _RibDirection.ToStruct(P.RibDirection);

            _StudDiameter = P.StudDiameter;
            _StudLength = P.StudLength;
        }

        internal void FromStruct(AnalysisCompositeBeam P)
        {
            // Only the value 1 becomes true. Any other integer, for example 2, reads back as
            // false.
            P.Composite = _Composite == 1;
            P.SlabMaterial = _SlabMaterial;
            P.SlabThickness = _SlabThickness;
            P.SlabWidthLeft = _SlabWidthLeft;
            P.SlabWidthRight = _SlabWidthRight;
            P.ConcreteStrength = _ConcreteStrength;

            P.RibHeight = _RibHeight;
            P.RibWidth = _RibWidth;
            // Writes into the existing P.RibDirection object, so P.RibDirection must already be
            // non-null.
            _RibDirection.FromStruct(P.RibDirection);

            P.StudDiameter = _StudDiameter;
            P.StudLength = _StudLength;
        }
    }
}
