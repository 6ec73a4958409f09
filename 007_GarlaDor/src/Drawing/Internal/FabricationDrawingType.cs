using GarlaDor.Drawing;

namespace GarlaDor.Drawing.Internal
{
    /// <summary>
    /// The drawing type.
    /// </summary>
    public enum FabricationDrawingType
    {
        /// <summary>
        /// Unknown drawing type.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Current drawing is an assembly drawing.
        /// </summary>
        Assembly = 1,

        /// <summary>
        /// Current drawing is a cast unit drawing.
        /// </summary>
        CastUnit = 2,

        /// <summary>
        /// Current drawing is a single part drawing.
        /// </summary>
        SinglePart = 3
    }
}
