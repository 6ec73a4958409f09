/*
 * Pairs an int adjustment type with a double length. It is embedded by value in
 * dotRebarEndDetailStrip_t.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.ModelInternal
{
    [Guid("158F6AA4-0542-44E3-9870-7A55FF7F247D")]
    [Serializable]
    public struct dotRebarLengthAdjustment_t
    {
        public int AdjustmentType;
        public double AdjustmentLength;
    };
}
