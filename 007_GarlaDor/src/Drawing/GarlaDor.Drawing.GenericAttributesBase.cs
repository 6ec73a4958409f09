/*
 * Abstract root for attribute groups that load nothing from a file; subclasses supply only value
 * comparison through IsEqual.
 */
namespace GarlaDor.Drawing
{
    using System;
    using System.Runtime.CompilerServices;

    [Serializable]
    public abstract class GenericAttributesBase : IIsEqual
    {
        protected GenericAttributesBase()
        {
        }

        public abstract bool IsEqual(object ObjectToCompare);
    }
}
