/*
 * Holds an optional length adjustment for one rebar end, a type and a length, and converts it to
 * and from dotRebarLengthAdjustment_t, writing int.MinValue for each null value.
 */
using GarlaDor.ModelInternal;
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Model
{
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("8AB55343-A0D9-485F-B1F3-978E5EC56353")]
    public class RebarLengthAdjustmentDataNullable
    {
        public enum LengthAdjustmentTypeEnum
        {
            NO_ADJUSTMENT = 0, // No length adjustment type for rebarendmodifier data
            END_OFFSET = 1,   // Design bar length configured by End additional length.
            LEG_LENGTH = 2,   // Design bar length configured by rebarlegboundaries if configured.
        }

        public RebarLengthAdjustmentDataNullable()
        {
            AdjustmentType = null;
            AdjustmentLength = null;
        }

        public LengthAdjustmentTypeEnum ? AdjustmentType { get; set; }

        public double ? AdjustmentLength { get; set; }

        internal void ToStruct(ref dotRebarLengthAdjustment_t dotLengthAdjustment)
        {
            // A null type or length becomes int.MinValue; otherwise the type is sent as its enum
            // number, such as 1 for END_OFFSET.
            dotLengthAdjustment.AdjustmentType = AdjustmentType == null ? int.MinValue : (int)AdjustmentType;
            dotLengthAdjustment.AdjustmentLength = AdjustmentLength ?? int.MinValue;
        }
        /// <summary>
        /// Both values come back non-null. The cast keeps any int, even one outside the three named
        /// members, and RebarEndDetailModifier nulls them again when their flag bits are clear.
        /// </summary>
        internal void FromStruct(ref dotRebarLengthAdjustment_t dotLengthAdjustment)
        {
            AdjustmentType = (LengthAdjustmentTypeEnum)dotLengthAdjustment.AdjustmentType;
            AdjustmentLength = dotLengthAdjustment.AdjustmentLength;
        }
    }
}
