using System;
using System.Runtime.InteropServices;
using GarlaDor.Geometry3d;
using GarlaDor.ModelInternal;

namespace GarlaDor.Model
{
    /// <summary>
    /// Description of the Grid class, which represents a grid in the model.
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("D4D3EC1E-D3E9-45C9-B372-109A769C8CD7")]
    public sealed class Grid : GridBase
    {
        #region Grid members
        #region Grid members inherited from GridBase
        /// <summary>
        /// String containing the X coordinates of the grid.
        /// </summary>
        public new string CoordinateX
        {
            // The base members are protected. These new public wrappers are what expose them, so
            // code holding only a GridBase reference can't reach the coordinates, labels or
            // extensions.
            get { return base.CoordinateX; }
            set { base.CoordinateX = value;}
        }

        /// <summary>
        /// String containing the Y coordinates of the grid.
        /// </summary>
        public new string CoordinateY
        {
            get { return base.CoordinateY; }
            set { base.CoordinateY = value;}
        }

        /// <summary>
        /// String containing the Z coordinates of the grid.
        /// </summary>
        public new string CoordinateZ
        {
            get { return base.CoordinateZ; }
            set { base.CoordinateZ = value;}
        }

        /// <summary>
        /// String containing the labels corresponding to the X coordinates of the grid.
        /// </summary>
        public new string LabelX
        {
            get { return base.LabelX; }
            set { base.LabelX = value;}
        }

        /// <summary>
        /// String containing the labels corresponding to the Y coordinates of the grid.
        /// </summary>
        public new string LabelY
        {
            get { return base.LabelY; }
            set { base.LabelY = value;}
        }

        /// <summary>
        /// String containing the labels corresponding to the Z coordinates of the grid.
        /// </summary>
        public new string LabelZ
        {
            get { return base.LabelZ; }
            set { base.LabelZ = value;}
        }

        /// <summary>
        /// The extensions are passed through unchanged; no range is enforced here.
        /// </summary>
        public new double ExtensionLeftX
        {
            get { return base.ExtensionLeftX; }
            set { base.ExtensionLeftX = value; }
        }

        public new double ExtensionLeftY
        {
            get { return base.ExtensionLeftY; }
            set { base.ExtensionLeftY = value; }
        }

        public new double ExtensionLeftZ
        {
            get { return base.ExtensionLeftZ; }
            set { base.ExtensionLeftZ = value; }
        }

        public new double ExtensionRightX
        {
            get { return base.ExtensionRightX; }
            set { base.ExtensionRightX = value; }
        }

        public new double ExtensionRightY
        {
            get { return base.ExtensionRightY; }
            set { base.ExtensionRightY = value; }
        }

        public new double ExtensionRightZ
        {
            get { return base.ExtensionRightZ; }
            set { base.ExtensionRightZ = value; }
        }

        /// <summary>
        /// Not supported anymore but the code is kept for backwards compatibility. No functionality is supported.
        /// </summary>
        [Obsolete("Property not supported anymore.")]
        public double ExtensionForMagneticArea { get; set; }

        /// <summary>
        /// Gets or sets color of the grid in 0xRRGGBB-format. The highest byte is
        /// internally used for transparency and is not returned.
        /// </summary>
        public new int Color 
        { 
            // The getter strips the alpha byte that the base always adds. For example, setting
            // 0x12345678 stores 0xFF345678 and reads back 0x345678. Any high byte a caller passes
            // is lost.
            get { return base.Color & 0xFFFFFF; }
            set { base.Color = value; }
        }
        #endregion Grid members inherited from GridBase
        #endregion Grid members

        /// <summary>
        /// All defaults come from the GridBase constructor.
        /// </summary>
        public Grid() 
            : base()
        {
        }

        #region private methods
        internal override void ToStruct(ref dotGrid_t dotGrid)
        {
            // The GRID primary type is set first; the base then fills the rest of the struct.
            dotGrid.ModelObject.Type.PrimaryType = ModelObject.ModelObjectEnum.GRID;
            base.ToStruct(ref dotGrid);
        }
        #endregion private methods
    }
}
