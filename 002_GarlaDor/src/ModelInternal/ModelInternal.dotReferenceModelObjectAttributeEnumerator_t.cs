/*
 * Fixed-size record of a reference model id, an object identifier, an attribute index and an
 * attribute type. Its first three fields match those of dotReferenceModelObjectAttribute_t.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Internal;

namespace GarlaDor.ModelInternal
{
    [Guid("5B912228-74B7-4F0B-950E-D8F7F4903D41")]
    [Serializable]
    public struct dotReferenceModelObjectAttributeEnumerator_t
    {
        public int ReferenceModelId;
        public dotIdentifier_t ReferenceModelObjectIdentifier;
        public int AttributeIndex;
        public int AttributeType;
    }
}
