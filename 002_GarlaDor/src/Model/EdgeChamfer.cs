/*
 * Inserts, reads, changes and deletes an edge chamfer in the host model. ToStruct packs the
 * Father, the Chamfer, both end points and each end's type and bevel dimension into one
 * dotEdgeChamfer_t, with the model object data under its Boolean member. FromStruct unpacks the
 * host's answer into the same objects. Insert needs Father. Select and Modify need a valid
 * Identifier and throw ArgumentException otherwise.
 */
using System;
using GarlaDor.Geometry3d;
using GarlaDor.Internal;
using GarlaDor.ModelInternal;

namespace GarlaDor.Model
{
    /// <summary>
    /// Chamfer along an edge of a part, between two points of the edge.
    /// </summary>
    [Serializable]
    public sealed class EdgeChamfer : ModelObject
    {
        /// <summary>How a chamfer end is finished.</summary>
        public enum ChamferEndTypeEnum { FULL, STRAIGHT, BEVELLED }

        public ModelObject Father { get; set; }
        public Chamfer Chamfer { get; set; }
        public Point FirstEnd { get; set; }
        public Point SecondEnd { get; set; }
        public ChamferEndTypeEnum FirstChamferEndType { get; set; }
        public double FirstBevelDimension { get; set; }
        public ChamferEndTypeEnum SecondChamferEndType { get; set; }
        public double SecondBevelDimension { get; set; }
        public string Name { get; set; }

        /// <summary>
        /// Chamfer and both ends start as objects rather than null, so ToStruct and FromStruct can
        /// use them directly. The new Chamfer has type CHAMFER_NONE.
        /// </summary>
        public EdgeChamfer()
        {
            Chamfer = new Chamfer();
            FirstEnd = new Point();
            SecondEnd = new Point();
            Name = string.Empty;
        }

        /// <summary>
        /// The given points are stored as they are, replacing the defaults; they are not copied.
        /// </summary>
        public EdgeChamfer(Point FirstEnd, Point SecondEnd) : this()
        {
            this.FirstEnd = FirstEnd;
            this.SecondEnd = SecondEnd;
        }

        public override bool Insert()
        {
            // Only Insert requires Father; without it, Insert throws instead of calling the host.
            if (Father == null)
            {
                throw new ArgumentException("EdgeChamfer is not valid for insert, required info missing");
            }
            // Insert and Modify both run this check before building the struct; Select does not.
            ModuleManager.CheckModules(ModelObjectEnum.EDGE_CHAMFER);
            dotEdgeChamfer_t e = new dotEdgeChamfer_t();
            ToStruct(ref e);
            if (DelegateProxy.Delegate.ExportCreateEdgeChamfer(ref e) > 0)
            {
                // The identifier the host gave the new chamfer is copied into Identifier.
                e.Boolean.ModelObject.Object.Identifier.FromStruct(Identifier);
                return true;
            }
            return false;
        }

        public override bool Select()
        {
            // Delete returns false on an invalid identifier, while Select and Modify throw.
            if (!Identifier.IsValid())
            {
                throw new ArgumentException("Identifier not valid");
            }
            dotEdgeChamfer_t e = new dotEdgeChamfer_t();
            ToStruct(ref e);
            if (DelegateProxy.Delegate.ExportSelectEdgeChamfer(ref e) > 0)
            {
                FromStruct(ref e);
                return true;
            }
            return false;
        }

        public override bool Modify()
        {
            if (!Identifier.IsValid())
            {
                throw new ArgumentException("Identifier not valid");
            }
            ModuleManager.CheckModules(ModelObjectEnum.EDGE_CHAMFER);
            dotEdgeChamfer_t e = new dotEdgeChamfer_t();
            ToStruct(ref e);
            return DelegateProxy.Delegate.ExportModifyEdgeChamfer(ref e) > 0;
        }

        public override bool Delete()
        {
            return Identifier.IsValid() && DeleteInstance();
        }

        internal void ToStruct(ref dotEdgeChamfer_t e)
        {
            base.ToStruct(ref e.Boolean.ModelObject);
            e.Boolean.ModelObject.Type.PrimaryType = ModelObjectEnum.EDGE_CHAMFER;
            // Father is optional here, so Select and Modify work without it and leave the Father
            // part of the struct at its default.
            if (Father != null)
            {
                Father.ToStruct(ref e.Boolean.Father);
            }
            Chamfer.ToStruct(ref e.Chamfer);
            e.FirstEnd.ToStruct(FirstEnd);
            e.SecondEnd.ToStruct(SecondEnd);
            // End types are sent as their enum positions: FULL is 0, STRAIGHT is 1 and BEVELLED is
            // 2.
            e.FirstChamferEndType = (int)FirstChamferEndType;
            e.FirstBevelDimension = FirstBevelDimension;
            e.SecondChamferEndType = (int)SecondChamferEndType;
            e.SecondBevelDimension = SecondBevelDimension;
            e.aName = Name;
        }

        internal void FromStruct(ref dotEdgeChamfer_t e)
        {
            base.FromStruct(ref e.Boolean.ModelObject);
            Chamfer.FromStruct(ref e.Chamfer);
            // The ends are filled in place, so Point objects the caller holds as FirstEnd and
            // SecondEnd see the new coordinates.
            e.FirstEnd.FromStruct(FirstEnd);
            e.SecondEnd.FromStruct(SecondEnd);
            FirstChamferEndType = (ChamferEndTypeEnum)e.FirstChamferEndType;
            FirstBevelDimension = e.FirstBevelDimension;
            SecondChamferEndType = (ChamferEndTypeEnum)e.SecondChamferEndType;
            SecondBevelDimension = e.SecondBevelDimension;
            Name = e.aName;
            // Father is replaced with an object newly selected by the father identifier from the
            // host, not the instance set before.
            Father = new Model().SelectModelObject(e.Boolean.Father.Object.Identifier.FromStruct());
        }
    }
}
