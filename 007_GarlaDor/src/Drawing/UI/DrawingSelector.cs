using System.Runtime.InteropServices;

namespace GarlaDor.Drawing.UI
{
    /// <summary>
    /// AutoDual exposes the public members to COM callers, with the Guid fixing the class identity.
    /// Changing public members changes that exposed interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [GuidAttribute("37A241D9-A11E-40E3-BC51-10FE02DC5ECD")]
    public sealed class DrawingSelector
    {

        /// <summary>
        /// The internal constructor means only this assembly can create instances.
        /// </summary>
        internal DrawingSelector() { }

        /// <summary>
        /// Returns the objects that have been selected from the Drawing List.
        /// </summary>
        /// <returns>An enumerator containing objects that have been selected from the Drawing List.</returns>
        public DrawingEnumerator GetSelected()
        {
            // A new enumerator is returned on each call, covering every selected drawing and all
            // of its children.
            return new DrawingEnumerator(DrawingEnumeratorBase.EnumeratorTypeEnum.ALL_SELECTED,
                DrawingEnumeratorBase.EnumeratorSubTypeEnum.ALL_CHILDREN);
        }
    }
}
