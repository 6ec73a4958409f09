/*
 * Small header of a model object, a father identifier and two int counts. No arrays are declared
 * here, so its size is fixed whatever those counts hold.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Internal;

namespace GarlaDor.ModelInternal
{
    [Guid("412C4784-A0A4-4125-A316-5DEF7B4EBC83")]
    [Serializable]
    public struct dotRebarSetAddition_t
    {
        public dotModelObject_t ModelObject;

        public dotIdentifier_t FatherId;

        public int NumberLegFaces;
        public int NumberContourPoints;
    }
}
