/*
 * Set-level record: a model object, an embedded property set, a layer order, four int counts, two
 * orientation points, a father part identifier and an int shape field. It holds no arrays, so
 * nothing in this struct is sized by the count fields.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Internal;

namespace GarlaDor.ModelInternal
{
    [Guid("A84B5B8D-537F-479E-8E89-9B007E05C6C7")]
    [Serializable]
    public struct dotRebarSet_t
    {
        public dotModelObject_t ModelObject;

        public dotRebarProperties_t RebarProperties;

        public int LayerOrderNumber;

        public int NumberLegFaces;
        public int NumberGuidelines;
        public int NumberContourPoints;
        public int NumberSpacingZones;
        public dotPoint_t OrientationStart;
        public dotPoint_t OrientationEnd;
        public dotIdentifier_t FatherPartId;
        public int CloseShape;
    };
}
