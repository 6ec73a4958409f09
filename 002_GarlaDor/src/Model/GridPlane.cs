/*
 * Models one flat grid surface that belongs to a grid. Its geometry is kept as a Plane, while its
 * label, magnetism, extensions and drawing visibility live in the GridSurface base. The new
 * properties only forward to the base ones, so both views share one value. Insert, Select, Modify
 * and Delete run through GridSurface, which calls the overridden ToStruct and FromStruct below to
 * add the plane and the GRIDPLANE type to the shared struct.
 */
using System;
using System.Runtime.InteropServices;

using GarlaDor.Model;
using GarlaDor.ModelInternal;
using GarlaDor.Geometry3d;


namespace GarlaDor.Model
{
    /// <summary>
    /// Use this the same as the <see cref="Grid"/> class. GridPlane is a 'grid surface'.
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("236F573E-2652-4E25-AB55-179EAD40C839")]
    public sealed class GridPlane : GridSurface
    {
        public Plane Plane { get; set; }
        /// <summary>
        /// Reads Parent as a Grid, so it returns null when the parent is another kind of GridBase;
        /// setting it writes Parent directly.
        /// </summary>
        [Obsolete("Property not supported anymore. Use GridSurface.Parent instead.")]
        public Grid Father
        {
            get { return Parent as Grid; }
            set { Parent = value; }
        }
        public new string Label
        {
            get { return base.Label; }
            set { base.Label = value; }
        }
        public new bool IsMagnetic
        {
            get { return base.IsMagnetic; }
            set { base.IsMagnetic = value; }
        }
        public new double ExtensionLeft
        {
            get { return base.ExtensionLeft; }
            set { base.ExtensionLeft = value; }
        }
        public new double ExtensionRight
        {
            get { return base.ExtensionRight; }
            set { base.ExtensionRight = value; }
        }
        public new double ExtensionBelow
        {
            get { return base.ExtensionBelow; }
            set { base.ExtensionBelow = value; }
        }
        public new double ExtensionAbove
        {
            get { return base.ExtensionAbove; }
            set { base.ExtensionAbove = value; }
        }
        public new bool DrawingVisibility
        {
            get { return base.DrawingVisibility; }
            set { base.DrawingVisibility = value; }
        }

        /// <summary>
        /// Neither this value nor ExtensionForMagneticArea is written by ToStruct or read by
        /// FromStruct, so setting them does not reach the model.
        /// </summary>
        [Obsolete("Property not supported anymore.")]
        public int Color { get; set; }
        [Obsolete("Property not supported anymore.")]
        public double ExtensionForMagneticArea { get; set; }

        /// <summary>
        /// The implicit base constructor applies the GridSurface defaults first. The default plane
        /// has origin (500, 500, 0) and axes of length 2000 along global X and Z, so it stands
        /// vertical, parallel to the XZ plane.
        /// </summary>
        public GridPlane()
        {
            GarlaDor.Model.Plane p = new GarlaDor.Model.Plane();
            p.Origin = new GarlaDor.Geometry3d.Point(500, 500, 0);
            p.AxisX = new GarlaDor.Geometry3d.Vector(2000, 0, 0);
            p.AxisY = new GarlaDor.Geometry3d.Vector(0, 0, 2000);
            Plane = p;
        }
        /// <summary>
        /// A null Label falls back to "Default" in the base constructor, and a null Plane is
        /// replaced by the same default plane as the parameterless constructor.
        /// </summary>
        public GridPlane(Plane Plane, string Label)
            : base(Label)
        {
            if (Plane != null)
            {
                this.Plane = Plane;
            }
            else
            {
                this.Plane = new Plane();
                this.Plane.Origin = new GarlaDor.Geometry3d.Point(500, 500, 0);
                this.Plane.AxisX = new GarlaDor.Geometry3d.Vector(2000, 0, 0);
                this.Plane.AxisY = new GarlaDor.Geometry3d.Vector(0, 0, 2000);
            }
        }

        public override bool Insert()
        {
            return base.Insert();
        }
        /// <inheritdoc />
        public override bool Select()
        {
            return base.Select();
        }
        /// <inheritdoc />
        public override bool Delete()
        {
            return base.Delete();
        }
        /// <inheritdoc />
        public override bool Modify()
        {
            // Only a missing Plane is checked here; the identifier check and the model call happen
            // in GridSurface.Modify.
            if (Plane != null)
            {
                return base.Modify();
            }
            else
            {
                throw new System.ArgumentException("Required information missing");
            }
        }

        /// <summary>
        /// Reached through the virtual GridSurface.ToStruct on the create, select and modify paths.
        /// It tags the struct as a grid plane and writes the plane, then sends Radius and Angle as
        /// 0 before the base adds the shared fields.
        /// </summary>
        internal override void ToStruct(ref dotGridPlane_t P)
        {
            base.ToStruct(ref P.ModelObject);
            P.ModelObject.Type.PrimaryType = ModelObject.ModelObjectEnum.GRIDPLANE;
            Plane.ToStruct(ref P.Plane);
            P.Radius = 0;
            P.Angle = 0;
            base.ToStruct(ref P);
        }

        internal override void FromStruct(ref dotGridPlane_t P)
        {
            // Fills the existing Plane object in place, then lets the base read the shared fields
            // and Parent.
            Plane.FromStruct(ref P.Plane);
            base.FromStruct(ref P);
        }
    }
}
