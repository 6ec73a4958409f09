/*
 * Same three leading fields as the enumerator struct, followed by two IFC2X3 structs held by
 * value, so the attribute data sits inline after those key fields.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Internal;

namespace GarlaDor.ModelInternal
{
    [Guid("6847C68E-01E9-447F-977A-EE5C87A23731")]
    [Serializable]
    public struct dotReferenceModelObjectAttribute_t
    {
        public int ReferenceModelId;
        public dotIdentifier_t ReferenceModelObjectIdentifier;
        public int AttributeIndex;

        public dotIFC2X3_Product_t IFC2X3_Product;
        public dotIFC2X3_ParametricObject_ShapeProfile_t IFC2X3_ParametricObject_ShapeProfile;
    }
}
