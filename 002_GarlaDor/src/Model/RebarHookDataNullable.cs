/*
 * Holds the optional hook values for one rebar end and copies them to and from dotRebarHookData_t,
 * writing int.MinValue for each null value.
 */
using GarlaDor.ModelInternal;
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Model
{
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("12FC0DD2-BA4C-4956-ACDA-BAFECC598D79")]
    public sealed class RebarHookDataNullable
    {
        public RebarHookDataNullable()
        {
            Shape = null;
            Angle = null;
            Radius = null;
            Length = null;
            Rotation = null;
        }

        public RebarHookData.RebarHookShapeEnum? Shape { get; set; }

        public double? Angle { get; set; }

        public double? Radius { get; set; }

        public double? Length { get; set; }

        public double? Rotation { get; set; }

        /// <summary>
        /// Rotation is not written here; RebarEndDetailModifier sends it in its own HookRotation
        /// field.
        /// </summary>
        internal void ToStruct(ref dotRebarHookData_t p)
        {
            p.Angle = Angle ?? int.MinValue;
            p.Radius = Radius ?? int.MinValue;
            p.Length = Length ?? int.MinValue;
            p.Shape = Shape == null ? int.MinValue : System.Convert.ToInt32(Shape);
        }

        /// <summary>
        /// Copies every struct value as given, so a sentinel comes back as a number;
        /// RebarEndDetailModifier then nulls the unset values using its flag bits.
        /// </summary>
        internal void FromStruct(ref dotRebarHookData_t p)
        {
            Angle = p.Angle;
            Radius = p.Radius;
            Length = p.Length;
            Shape = (RebarHookData.RebarHookShapeEnum)p.Shape;
        }
    }
}
