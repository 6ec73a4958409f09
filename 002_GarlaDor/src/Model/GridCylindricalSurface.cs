using System;
using System.Runtime.InteropServices;
using GarlaDor.Geometry3d;
using GarlaDor.ModelInternal;

namespace GarlaDor.Model
{
    /// <summary>
    /// GridCylindricalSurface represents grid in the shape of cylinder surface in the model.
    /// GridCylindricalSurface is made up of a cylinder base represented as a <see cref="GarlaDor.Geometry3d.Arc"/> object and a cylinder height.
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("A2CD5352-8864-46F2-BE7E-3D35F1D2D8FD")]
    public sealed class GridCylindricalSurface : GridSurface
    {
        /// <summary>
        /// Gets or sets the <see cref="GarlaDor.Geometry3d.Arc"/> that specifies the base of the grid cylinder.
        /// </summary>
        public Arc CylinderBase { get; set; }

        /// <summary>
        /// Gets or sets the height of the grid cylinder.
        /// </summary>
        public double CylinderHeight { get; set; }

        /// <summary>
        /// Initializes a new instance of a grid cylindrical surface with a half circle base of radius 6000 and a height of 6000.
        /// </summary>
        public GridCylindricalSurface() : base()
        {
            // The centre is at the origin and the start point is 6000 along X, which gives a
            // radius of 6000. An angle of π gives a half circle around Z.
            CylinderBase = new Arc(new Point(0, 0, 0), new Point(6000, 0, 0), new Vector(0, 0, 1), Math.PI);
            CylinderHeight = 6000;
        }

        /// <summary>
        /// Initializes a new instance of a grid cylindrical surface with the given <see cref="GarlaDor.Geometry3d.Arc"/>, cylinder height and given label.
        /// </summary>
        /// <param name="cylinderBase">The base <see cref="GarlaDor.Geometry3d.Arc"/> for the grid cylinder.</param>
        /// <param name="cylinderHeight">The height of the grid cylinder.</param>
        /// <param name="label">The label of the grid.</param>
        /// <exception cref="System.ArgumentException">The exception that is thrown when <paramref name="cylinderBase"/> is null.</exception>
        public GridCylindricalSurface(Arc cylinderBase, double cylinderHeight, string label)
            : base(label)
        {
            // A null base throws ArgumentException, not ArgumentNullException.
            if (cylinderBase != null)
            {
                this.CylinderBase = cylinderBase;
            }
            else 
            {
                throw new System.ArgumentException("Cannot create a grid cylindrical surface with a null cylinder base");
            }

            CylinderHeight = cylinderHeight;
        }

        /// <summary>
        /// Modifies the grid cylindrical surface.
        /// </summary>
        /// <returns>True if modification operation succeeded.</returns>
        /// <exception cref="ArgumentException">
        /// <see cref="CylinderBase"/> is null.
        /// </exception>
        public override bool Modify()
        {
            // Only the base arc is checked here; the height is sent as given.
            if (this.CylinderBase != null)
            {
                return base.Modify();
            }
            else
            {
                throw new System.ArgumentException("Required information missing");
            }
        }

        #region private methods
        internal override void ToStruct(ref dotGridPlane_t dotPlane)
        {
            base.ToStruct(ref dotPlane.ModelObject);
            dotPlane.ModelObject.Type.PrimaryType = ModelObject.ModelObjectEnum.GRID_CYLINDRICAL_SURFACE;

            // The cylinder is packed into a plane. Origin is the centre, AxisX runs from the
            // centre to the start point (its length is the radius), and AxisY is the height times
            // Normal. For the defaults this gives AxisX (6000,0,0) and AxisY (0,0,6000) when
            // Normal is (0,0,1).
            var plane = new Plane
            {
                Origin = this.CylinderBase.CenterPoint,
                AxisX = new Vector(CylinderBase.StartPoint - this.CylinderBase.CenterPoint),
                AxisY = this.CylinderHeight * this.CylinderBase.Normal
            };
            plane.ToStruct(ref dotPlane.Plane);

            // Radius and angle also travel in their own fields. FromStruct takes the radius from
            // Radius, not from the length of AxisX.
            dotPlane.Radius = this.CylinderBase.Radius;
            dotPlane.Angle = this.CylinderBase.Angle;
            base.ToStruct(ref dotPlane);
        }

        internal override void FromStruct(ref dotGridPlane_t dotPlane)
        {
            var plane = new Plane();
            plane.FromStruct(ref dotPlane.Plane);
            var center = plane.Origin;
            var axisX = plane.AxisX;
            var axisY = plane.AxisY;
            var normal = axisY.Cross(axisX);
            this.CylinderBase = new Arc(center, axisX, normal, dotPlane.Radius, dotPlane.Angle);
            // A length is never negative. The height read back is |CylinderHeight| × |Normal|, so
            // a negative height or a non-unit normal does not come back as it was sent.
            this.CylinderHeight = axisY.GetLength();
            base.FromStruct(ref dotPlane);
        }
        #endregion private methods
    }
}
