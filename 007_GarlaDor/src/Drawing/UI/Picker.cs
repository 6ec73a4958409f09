using System.Runtime.InteropServices;

namespace GarlaDor.Drawing.UI
{
    /// <summary>
    /// Picks points and objects from the active drawing.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class Picker
    {
        private readonly Drawing _drawing;

        internal Picker(Drawing drawing)
        {
            _drawing = drawing;
        }

        /// <summary>
        /// What the host asks the user to pick; sent to it as the pick type.
        /// </summary>
        public enum PickerTypes
        {
            /// <summary>One point.</summary>
            PickPoint = 1,
            /// <summary>Two points.</summary>
            PickTwoPoints = 2,
            /// <summary>One object.</summary>
            PickObject = 3,
            /// <summary>Several objects.</summary>
            PickObjects = 4,
        }
    }
}
