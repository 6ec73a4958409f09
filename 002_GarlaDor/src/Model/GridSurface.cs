/*
 * Holds the fields shared by grid surfaces and runs their create, select, modify and delete calls
 * through DelegateProxy.Delegate, all using one dotGridPlane_t struct. Each call builds that
 * struct with the virtual ToStruct, so a derived type such as GridPlane adds its own type and
 * geometry. Select reads the answer back through the virtual FromStruct. Insert and Modify also
 * send the parent grid's identifier as FatherId, so Parent has to be set before either is called.
 */
using System;
using System.Runtime.InteropServices;

using GarlaDor.Model;
using GarlaDor.ModelInternal;
using GarlaDor.Geometry3d;

namespace GarlaDor.Model
{
    /// <summary>
    /// The base class of grid surfaces such as <see cref="GridPlane"/>.
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("4DB7D4D5-9D20-44BC-BBA8-B82BB44D75F9")]
    public abstract class GridSurface : ModelObject
    {
        public GridBase Parent { get; set; }
        public string Label { get; set; }
        public bool IsMagnetic { get; set; }
        public double ExtensionLeft { get; set; }
        public double ExtensionRight { get; set; }
        public double ExtensionBelow { get; set; }
        public double ExtensionAbove { get; set; }
        public bool DrawingVisibility { get; set; }
        /// <summary>
        /// Only FromStruct sets this, and ToStruct sends the last value read back unchanged.
        /// </summary>
        public bool IsManual { get; internal set; }

        /// <summary>
        /// Defaults are label "Default", not magnetic, all four extensions 2000, and not shown in
        /// drawings.
        /// </summary>
        public GridSurface()
        {
            Label = "Default";
            IsMagnetic = false;
            ExtensionLeft = 2000;
            ExtensionRight = 2000;
            ExtensionBelow = 2000;
            ExtensionAbove = 2000;
            DrawingVisibility = false;
        }

        /// <summary>
        /// Uses the same defaults as the parameterless constructor, except that a non-null label is
        /// kept.
        /// </summary>
        public GridSurface(string label)
        {
            if (label != null)
            {
                this.Label = label;
            }
            else
            {
                Label = "Default";
            }
            IsMagnetic = false;
            ExtensionLeft = 2000;
            ExtensionRight = 2000;
            ExtensionBelow = 2000;
            ExtensionAbove = 2000;
            DrawingVisibility = false;
        }

        /// <inheritdoc />
        public override bool Insert()
        {
            bool r = false;
            // Needs a parent whose identifier is valid and throws ArgumentException otherwise,
            // instead of returning false.
            if (Parent != null && Parent.Identifier.IsValid())
            {
                r = CreateInstance();
            }
            else
            {
                throw new System.ArgumentException("Required information missing");
            }
            return r;
        }

        /// <inheritdoc />
        public override bool Select()
        {
            // Unlike Delete, an invalid identifier throws here rather than returning false.
            if (Identifier.IsValid())
                return SelectInstance();

            throw new System.ArgumentException("Identifier not valid");
        }

        /// <inheritdoc />
        public override bool Modify()
        {
            if (Identifier.IsValid())
            {
                return ModifyInstance();
            }
            else
            {
                throw new System.ArgumentException("Required information missing");
            }
        }

        /// <inheritdoc />
        public override bool Delete()
        {
            // Short-circuits, so with an invalid identifier DeleteInstance is never called and the
            // result is false.
            return Identifier.IsValid() && DeleteInstance();
        }

        private bool CreateInstance()
        {
            bool r = false;
            dotGridPlane_t P = new dotGridPlane_t();
            ToStruct(ref P);
            // Written after ToStruct so that the struct carries the parent grid in FatherId.
            P.FatherId.ToStruct(this.Parent.Identifier);

            // A positive return means success. Only then is the new identifier copied from the
            // struct into this object's Identifier, so a failed insert leaves it unchanged.
            if (DelegateProxy.Delegate.ExportCreateGridPlane(ref P) > 0)
            {
                r = true;
                P.ModelObject.Object.Identifier.FromStruct(this.Identifier);
            }
            return r;
        }

        private bool SelectInstance()
        {
            bool r = false;
            dotGridPlane_t P = new dotGridPlane_t();
            ToStruct(ref P);
            if (DelegateProxy.Delegate.ExportSelectGridPlane(ref P) > 0)
            {
                r = true;
                // Overwrites every field, Parent included, with the values the model returned.
                FromStruct(ref P);
            }
            return r;
        }

        private bool ModifyInstance()
        {
            bool r = false;
            dotGridPlane_t P = new dotGridPlane_t();
            ToStruct(ref P);
            // Parent's identifier is read here on every modify, so Parent has to be set.
            P.FatherId.ToStruct(this.Parent.Identifier);

            if (DelegateProxy.Delegate.ExportModifyGridPlane(ref P) > 0)
            {
                r = true;
            }
            return r;
        }

        internal virtual void ToStruct(ref dotGridPlane_t dotPlane)
        {
            base.ToStruct(ref dotPlane.ModelObject);
            // Booleans are sent as 1 or 0 through Convert.ToInt32.
            dotPlane.aLabel = Convert.ToString(Label);
            dotPlane.IsMagnetic = Convert.ToInt32(IsMagnetic);
            dotPlane.ExtensionLeft = Convert.ToDouble(ExtensionLeft);
            dotPlane.ExtensionRight = Convert.ToDouble(ExtensionRight);
            dotPlane.ExtensionBelow = Convert.ToDouble(ExtensionBelow);
            dotPlane.ExtensionAbove = Convert.ToDouble(ExtensionAbove);
            dotPlane.DrawingVisibility = Convert.ToInt32(DrawingVisibility);
            dotPlane.IsManual = Convert.ToInt32(IsManual);
        }

        internal virtual void FromStruct(ref dotGridPlane_t dotPlane)
        {
            base.FromStruct(ref dotPlane.ModelObject);
            Identifier FatherId = new Identifier();
            dotPlane.FatherId.FromStruct(FatherId);
            // Rebuilds Parent by selecting the father through a new Model; if the selected object
            // is not a GridBase, the as cast leaves Parent null.
            Parent = new Model().SelectModelObject(FatherId) as GridBase;
            Label = dotPlane.aLabel;
            // Any nonzero flag reads back as true.
            IsMagnetic = Convert.ToBoolean(dotPlane.IsMagnetic);
            ExtensionLeft = Convert.ToDouble(dotPlane.ExtensionLeft);
            ExtensionRight = Convert.ToDouble(dotPlane.ExtensionRight);
            ExtensionBelow = Convert.ToDouble(dotPlane.ExtensionBelow);
            ExtensionAbove = Convert.ToDouble(dotPlane.ExtensionAbove);
            DrawingVisibility = Convert.ToBoolean(dotPlane.DrawingVisibility);
            IsManual = Convert.ToBoolean(dotPlane.IsManual);
        }
    }
}
