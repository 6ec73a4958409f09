/*
 * Wraps a model object with two identifier structs, one for the reference model and one for the
 * hierarchy father. It has a fixed size with no strings or arrays.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Internal;

namespace GarlaDor.ModelInternal
{
    [Guid("BA92F9FD-2035-4C1D-B442-EDE155643990")]
    [Serializable]
    public struct dotReferenceModelObject_t
    {
        public dotModelObject_t ModelObject;

        public dotIdentifier_t ReferenceModel;
        public dotIdentifier_t ReferenceHierarchyFather;
    }
}
