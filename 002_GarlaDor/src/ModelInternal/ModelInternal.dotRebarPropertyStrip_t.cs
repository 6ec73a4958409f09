/*
 * Combines a strip record and a full property set with two int fields, a spacing record and a
 * father identifier. All are held by value, so the nested layouts appear inline in this order.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Internal;

namespace GarlaDor.ModelInternal
{
    [Guid("6928D8B9-85A1-436C-AA6D-3F9147ED20F7")]
    [Serializable]
    public struct dotRebarPropertyStrip_t
    {
        public dotRebarStrip_t RebarStrip;
        
        public dotRebarProperties_t RebarProperties;
        public int GroupingType;
        public int AffectsWholeBarPlane;

        public dotRebarSpacing_t Spacing;
        public dotIdentifier_t FatherPartId;
    };
}
