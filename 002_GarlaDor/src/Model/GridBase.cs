using System;
using System.Drawing;
using System.Runtime.InteropServices;
using GarlaDor.Geometry3d;
using GarlaDor.ModelInternal;

namespace GarlaDor.Model
{
    /// <summary>
    /// Basic class for Grid which acts as a base class for Grid. But as it has no unique properties of its own, it can be considered as an interface as well.
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("AA7E1C25-9CA4-4489-A4DF-0A6669416B2C")]
    public abstract class GridBase : ModelObject
    {
        #region constructors
        public GridBase() : base()
        {
            this.Name = "Grid";
            // The default label lists line up with the coordinate entries when an "n*v" token
            // counts as n entries: X has 1+4 = 5 labels, Y has 1+5 = 6 and Z has 4. Change a
            // coordinate default and its labels together.
            this.CoordinateX = "0.00 4*3000.00";
            this.CoordinateY = "0.00 5*6000.00";
            this.CoordinateZ = "0.00 6000.00 8000.00 9000.00";
            this.LabelX = "A B C D E";
            this.LabelY = "1 2 3 4 5 6";
            this.LabelZ = "+0 +6000 +8000 +9000";
            this.ExtensionLeftX = 2000.0;
            this.ExtensionLeftY = 2000.0;
            this.ExtensionLeftZ = 2000.0;
            this.ExtensionRightX = 2000.0;
            this.ExtensionRightY = 2000.0;
            this.ExtensionRightZ = 2000.0;
            this.IsMagnetic = false;
            this.Origin = new GarlaDor.Geometry3d.Point(0, 0, 0);
            this.FontSize = 12;
            this.FontColor = System.Drawing.Color.Black;
            // This goes through the Color setter, so the stored value becomes 0xFF000000 and
            // Grid.Color reads back 0.
            this.Color = 0;
        }
        #endregion constructors

        #region Struct converter methods
        internal void FromStruct(ref dotGrid_t dotGrid)
        {
            base.FromStruct(ref dotGrid.ModelObject);
            this.CoordinateX = dotGrid.aCoordinateX;
            this.CoordinateY = dotGrid.aCoordinateY;
            this.CoordinateZ = dotGrid.aCoordinateZ;
            this.LabelX = dotGrid.aLabelX;
            this.LabelY = dotGrid.aLabelY;
            this.LabelZ = dotGrid.aLabelZ;
            this.ExtensionLeftX = Convert.ToDouble(dotGrid.ExtensionLeftX);
            this.ExtensionLeftY = Convert.ToDouble(dotGrid.ExtensionLeftY);
            this.ExtensionLeftZ = Convert.ToDouble(dotGrid.ExtensionLeftZ);
            this.ExtensionRightX = Convert.ToDouble(dotGrid.ExtensionRightX);
            this.ExtensionRightY = Convert.ToDouble(dotGrid.ExtensionRightY);
            this.ExtensionRightZ = Convert.ToDouble(dotGrid.ExtensionRightZ);
            this.IsMagnetic = Convert.ToBoolean(dotGrid.IsMagnetic);
            // A fresh Origin is created before filling, so a Point previously assigned to Origin
            // is left unchanged by Select.
            this.Origin = new GarlaDor.Geometry3d.Point();
            dotGrid.Origin.FromStruct(Origin);
            // The native value carries RGB only. The mask is added so the value matches what the
            // setter stores; ORing it twice does no harm.
            this.Color = dotGrid.Color | AlphaChannelMask;
            // FromArgb(int) reads the high byte as alpha. Without the mask, a colour such as
            // 0x0000FF from the native side would come back fully transparent.
            this.FontColor = System.Drawing.Color.FromArgb(dotGrid.FontColor | AlphaChannelMask);
            this.FontSize = dotGrid.FontSize;
        }

        /// <summary>
        /// Interop is using this method to marshal the class.
        /// This method is for internal use.
        /// </summary>
        /// <param name="dotGrid">The structure to fill.</param>
        internal virtual void ToStruct(ref dotGrid_t dotGrid)
        {
            base.ToStruct(ref dotGrid.ModelObject);
            dotGrid.aCoordinateX = this.CoordinateX;
            dotGrid.aCoordinateY = this.CoordinateY;
            dotGrid.aCoordinateZ = this.CoordinateZ;
            dotGrid.aLabelX = this.LabelX;
            dotGrid.aLabelY = this.LabelY;
            dotGrid.aLabelZ = this.LabelZ;
            dotGrid.ExtensionLeftX = Convert.ToDouble(this.ExtensionLeftX);
            dotGrid.ExtensionLeftY = Convert.ToDouble(this.ExtensionLeftY);
            dotGrid.ExtensionLeftZ = Convert.ToDouble(this.ExtensionLeftZ);
            dotGrid.ExtensionRightX = Convert.ToDouble(this.ExtensionRightX);
            dotGrid.ExtensionRightY = Convert.ToDouble(this.ExtensionRightY);
            dotGrid.ExtensionRightZ = Convert.ToDouble(this.ExtensionRightZ);
            dotGrid.IsMagnetic = Convert.ToInt32(this.IsMagnetic);
            dotGrid.Origin.ToStruct(Origin);
            // Only RGB is sent. For example, a stored 0xFF123456 goes out as 0x123456.
            dotGrid.Color = Color & 0xFFFFFF;
            // Black.ToArgb() is 0xFF000000, which goes out as 0.
            dotGrid.FontColor = FontColor.ToArgb() & 0xFFFFFF;
            dotGrid.FontSize = this.FontSize;
        }
        #endregion Struct converter methods

        #region Virtual methods
        public override bool Insert()
        {
            // Unlike Select and Modify, Insert does no local checks, so a refusal shows only as
            // false.
            return CreateInstance();
        }

        public override bool Select()
        {
            Boolean retValue = false;

            if (this.Identifier.IsValid())
            {
                retValue = this.SelectInstance();
            }
            else
            {
                throw new System.ArgumentException("Identifier not valid");
            }

            return retValue;
        }

        /// <summary>
        /// Modify the Grid by calling the private internal DLL method.
        /// </summary>
        public override bool Modify()
        {
            Boolean retValue = false;

            if (this.Identifier.IsValid())
            {
                retValue = this.ModifyInstance();
            }
            else
            {
                // An invalid identifier throws here, while Delete only returns false for it.
                throw new System.ArgumentException("Identifier not valid");
            }

            return retValue;
        }

        /// <summary>
        /// Delete the Grid by calling the private internal DLL method.
        /// </summary>
        public override bool Delete()
        {
            Boolean retValue = false;

            if (this.Identifier.IsValid())
            {
                retValue = this.DeleteInstance();
            }

            return retValue;
        }
        #endregion Virtual methods

        #region Class marshalling methods
        /// <summary>
        /// GridBase private method to call Interop method to create grid in model.
        /// 
        /// Returns true if the operation is successful.
        /// False if it fails or user undos the operation.
        /// </summary>
        private bool CreateInstance()
        {
            Boolean retValue = false;

            dotGrid_t dotGrid = new dotGrid_t();
            ToStruct(ref dotGrid);

            int created = DelegateProxy.Delegate.ExportCreateGrid(ref dotGrid);
            if (created > 0)
            {
                retValue = true;
                // The identifier is copied back only on success.
                dotGrid.ModelObject.Object.Identifier.FromStruct(this.Identifier);
            }
            return retValue;
        }

        /// <summary>
        /// GridBase private method to call Interop method to Select grid
        /// 
        /// Returns true if the operation is successful.
        /// False if it fails or user undos the operation.
        /// </summary>
        private bool SelectInstance()
        {
            Boolean retValue = false;

            dotGrid_t dotGrid = new dotGrid_t();
            // The whole grid is marshalled before the lookup, including Origin and the colours.
            ToStruct(ref dotGrid);

            int selected = DelegateProxy.Delegate.ExportSelectGrid(ref dotGrid);
            if (selected > 0)
            {
                retValue = true;
                FromStruct(ref dotGrid);
            }

            return retValue;
        }

        /// <summary>
        /// GridBase private method to call Interop method to Modify GridBase in model.
        /// 
        /// Returns true if the operation is successful.
        /// False if it fails or user undos the operation.
        /// </summary>
        private bool ModifyInstance()
        {
            Boolean retValue = false;

            dotGrid_t dotGrid = new dotGrid_t();
            ToStruct(ref dotGrid);

            int modified = DelegateProxy.Delegate.ExportModifyGrid(ref dotGrid);
            if (modified > 0)
            {
                // Nothing is read back after a modify.
                retValue = true;
            }
            return retValue;
        }
        #endregion Class marshalling methods

        #region GridBase members
        /// <summary>
        /// Gets or sets whether the grid is magnetic.
        /// </summary>
        public virtual bool IsMagnetic { get; set; }

        /// <summary>
        /// Gets or sets name of the grid.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets font size of the grid labels.
        /// </summary>
        public int FontSize { get; set; }

        /// <summary>
        /// Gets or sets font color of the grid.
        /// </summary>
        public Color FontColor
        {
            get
            {
                return fontColor;
            }
            set
            {
                // The RGB is kept and alpha is forced to 255. For example, Color.Transparent
                // (0x00FFFFFF) is stored as opaque white.
                fontColor = System.Drawing.Color.FromArgb(0xFF, value);
            }
        }

        /// <summary>
        /// Gets or sets origin of the grid plane.
        /// </summary>
        public GarlaDor.Geometry3d.Point Origin { get; set; }

        /// <summary>
        /// Gets or sets string containing the X coordinates of the grid.
        /// </summary>
        protected string CoordinateX { get; set; }

        /// <summary>
        /// Gets or sets string containing the Y coordinates of the grid.
        /// </summary>
        protected string CoordinateY { get; set; }

        /// <summary>
        /// Gets or sets string containing the Z coordinates of the grid.
        /// </summary>
        protected string CoordinateZ { get; set; }

        /// <summary>
        /// Gets or sets string containing the labels corresponding to the X coordinates of the grid.
        /// </summary>
        protected string LabelX { get; set; }

        /// <summary>
        /// Gets or sets string containing the labels corresponding to the Y coordinates of the grid.
        /// </summary>
        protected string LabelY { get; set; }

        /// <summary>
        /// Gets or sets string containing the labels corresponding to the Z coordinates of the grid.
        /// </summary>
        protected string LabelZ { get; set; }

        protected double ExtensionLeftX { get; set; }

        protected double ExtensionLeftY { get; set; }

        protected double ExtensionLeftZ { get; set; }

        protected double ExtensionRightX { get; set; }

        protected double ExtensionRightY { get; set; }

        protected double ExtensionRightZ { get; set; }

        protected int Color
        {
            get
            {
                return this.color;
            }
            set
            {
                // This keeps the invariant that the stored high byte is always 0xFF. The raw value
                // is therefore negative, for example 0 is stored as -16777216.
                this.color = value | AlphaChannelMask;
            }
        }
        #endregion GridBase members

        #region private fields
        /// <summary>
        /// 0xFF000000 exceeds int.MaxValue, so the cast needs unchecked. The resulting value is
        /// -16777216.
        /// </summary>
        internal const int AlphaChannelMask = unchecked((int)0xFF000000);

        private int color;

        private Color fontColor;
        #endregion private fields
    }
}
