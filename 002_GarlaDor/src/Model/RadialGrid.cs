using System;
using System.Drawing;
using System.Runtime.InteropServices;

using GarlaDor.Model;
using GarlaDor.Datatype;
using GarlaDor.ModelInternal;
using GarlaDor.Geometry3d;

namespace GarlaDor.Model
{
    /// <summary>
    /// Radial grid. Radial values map onto the X members of GridBase and angular values onto the Y
    /// members. Z members pass through unchanged.
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("23E22A9D-1A5C-4F1B-973C-AB2E4DDCD849")]
    public sealed class RadialGrid : GridBase
    {
        // Magnetic is always false for the radial grid.
        // note: NotImplemented exception is thrown when trying to modify Magnetic to true.
        public override bool IsMagnetic
        {
            get { return false; }
            set
            {
                if (value)
                    throw new NotImplementedException("Radial grid does not support magnetic property.");
                else
                    base.IsMagnetic = false;
            }
        }

        /// <summary>
        /// Radial coordinates of grid lines.
        /// coordinateString input/output format of complex string in distance list format.
        /// See "Distance Lists" in the Open API Guide for more information.
        /// </summary>
        public string RadialCoordinates
        {
            get { return CoordinateX; }
            set { CoordinateX = value; }
        }

        /// <summary>
        /// Angular coordinates of grid lines.
        /// </summary>
        public string AngularCoordinates
        {
            get { return CoordinateY; }
            set
            {
                // Entries are summed into cumulative angles. The span between the smallest and
                // largest cumulative angle must stay below 360.1.
                DistanceList dl = DistanceList.Parse(value);
                double minAngle = double.MaxValue;
                double maxAngle = double.MinValue;
                double sum = 0;

                for (int i = 0; i < dl.Count; ++i)
                {
                    sum += dl[i].Value;
                    if (sum < minAngle)
                    {
                        minAngle = sum;
                    }
                    if (sum > maxAngle)
                    {
                        maxAngle = sum;
                    }
                }

                // Example: "0 90 90 90 90" reaches 360; the 0.1 margin lets that full circle pass.
                // One more 90 reaches 450 and throws. "45 300" spans only 300, because a leading
                // offset does not count. An empty list leaves max minus min negative, so it
                // passes.
                if ((maxAngle - minAngle) < 360.1)
                {
                    CoordinateY = value;
                }
                else
                {
                    throw new System.ArgumentException("The angles of a radial grid cannot go over 360 degrees.");
                }
            }
        }

        /// <inheritdoc />
        public new string CoordinateZ
        {
            get { return base.CoordinateZ; }
            set { base.CoordinateZ = value; }
        }

        /// <summary>
        /// The labels of all the radial grid lines in one string separated by space character: "label1 label2 ... "
        /// </summary>
        public string RadialLabels
        {
            get { return LabelX; }
            set { LabelX = value; }
        }

        /// <summary>
        /// The labels of all the angular grid lines in one string separated by space character: "label1 label2 ... "
        /// </summary>
        public string AngularLabels
        {
            get { return LabelY; }
            set { LabelY = value; }
        }

        /// <inheritdoc />
        public new string LabelZ
        {
            get { return base.LabelZ; }
            set { base.LabelZ = value; }
        }

        /// <summary>
        /// Arc extensions use the Y extensions, angular line extensions use X, and below/above use
        /// Z.
        /// </summary>
        public double ArcStartExtension
        {
            get { return ExtensionLeftY; }
            set { ExtensionLeftY = value; }
        }

        public double AngularLinesStartExtension
        {
            get { return ExtensionLeftX; }
            set { ExtensionLeftX = value; }
        }

        public double ExtensionBelowZ
        {
            get { return ExtensionLeftZ; }
            set { ExtensionLeftZ = value; }
        }

        public double ArcEndExtension
        {
            get { return ExtensionRightY; }
            set { ExtensionRightY = value; }
        }

        public double AngularLinesEndExtension
        {
            get { return ExtensionRightX; }
            set { ExtensionRightX = value; }
        }

        public double ExtensionAboveZ
        {
            get { return ExtensionRightZ; }
            set { ExtensionRightZ = value; }
        }

        public new Color Color
        {
            // The base stores the colour as a packed ARGB integer.
            get { return Color.FromArgb(base.Color); }
            set { base.Color = value.ToArgb(); }
        }

        public RadialGrid()
        {
            // The default goes through the AngularCoordinates setter, so it is checked against the
            // 360-degree limit.
            AngularCoordinates = "0.0 6*15.0";
        }

        internal override void ToStruct(ref dotGrid_t dotGrid)
        {
            // Marks the struct as a radial grid. The base fills the remaining fields.
            dotGrid.ModelObject.Type.PrimaryType = ModelObject.ModelObjectEnum.RADIAL_GRID;
            base.ToStruct(ref dotGrid);
        }
    }
}
