/*
 * Spacing record: zone and element fields in first/number pairs, start and end offset structs, two
 * inherit settings, a spacing type, a bar count, target and exact spacing, and an exclude type.
 * All members are ints, doubles or the nested offset struct, so it is blittable.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.ModelInternal
{
    [Guid("7239B887-03BA-4E60-9942-0755AED48B51")]
    [Serializable]
    public struct dotRebarSpacing_t
    {
        public int FirstZone;
        public int NumberZones;
        
        public int FirstElement;
        public int NumberElements;
        
        public dotRebarSpacingOffset_t StartOffset;
        public dotRebarSpacingOffset_t EndOffset;
        
        public int InheritFromPrimary;
        public int InheritOffsetsFromPrimary;
        
        public int SpacingType;

        public int NumberOfBars;
        public double TargetSpace;
        public double ExactSpace;

        public int ExcludeType;
    };
}
