/*
 * Fitting and CutPlane each hold a father part and a plane, and hand insert, select and modify to
 * FittingOrCutPlane with their own enum value, which is the only thing that tells the two apart
 * there. The helper packs self, father and plane into one dotFittingOrCutPlane_t and calls the
 * matching host export. A return above zero counts as success, and Select then reads the struct
 * back into the object and its father.
 */
using System;
using GarlaDor.Internal;
using GarlaDor.ModelInternal;

namespace GarlaDor.Model
{
    /// <summary>
    /// Fitting of a part's end to a plane: the part is cut or extended to the plane.
    /// </summary>
    [Serializable]
    public sealed class Fitting : ModelObject
    {
        /// <summary>The part fitted.</summary>
        public ModelObject Father { get; set; }
        /// <summary>The plane the part is fitted to.</summary>
        public Plane Plane { get; set; }

        public Fitting()
        {
            // Plane starts non-null because ToStruct calls plane.ToStruct without a null check;
            // Father has no default and stays null until it is set.
            Plane = new Plane();
        }

        public override bool Insert() { return FittingOrCutPlane.Insert(this, Father, Plane, ModelObjectEnum.FITTING); }
        public override bool Select()
        {
            // A property cannot be passed by ref, so Father goes through a local and is written
            // back. After a successful select it is the part the host reports, which may be null.
            ModelObject father = Father;
            bool result = FittingOrCutPlane.Select(this, ref father, Plane, ModelObjectEnum.FITTING);
            Father = father;
            return result;
        }
        public override bool Modify() { return FittingOrCutPlane.Modify(this, Father, Plane, ModelObjectEnum.FITTING); }
        /// <summary>
        /// Unlike Select and Modify, an invalid identifier gives false here instead of an
        /// exception.
        /// </summary>
        public override bool Delete() { return Identifier.IsValid() && DeleteInstance(); }
    }

    /// <summary>
    /// Cut of a part by a plane.
    /// </summary>
    [Serializable]
    public sealed class CutPlane : ModelObject
    {
        /// <summary>The part cut.</summary>
        public ModelObject Father { get; set; }
        /// <summary>The plane the part is cut with.</summary>
        public Plane Plane { get; set; }

        public CutPlane()
        {
            Plane = new Plane();
        }

        public override bool Insert() { return FittingOrCutPlane.Insert(this, Father, Plane, ModelObjectEnum.CUTPLANE); }
        public override bool Select()
        {
            ModelObject father = Father;
            bool result = FittingOrCutPlane.Select(this, ref father, Plane, ModelObjectEnum.CUTPLANE);
            Father = father;
            return result;
        }
        public override bool Modify() { return FittingOrCutPlane.Modify(this, Father, Plane, ModelObjectEnum.CUTPLANE); }
        public override bool Delete() { return Identifier.IsValid() && DeleteInstance(); }
    }

    /// <summary>
    /// Fittings and cut planes share one struct and one set of host calls, told apart by their type.
    /// </summary>
    internal static class FittingOrCutPlane
    {
        private static void ToStruct(ModelObject self, ModelObject father, Plane plane, ModelObject.ModelObjectEnum type, ref dotFittingOrCutPlane_t f)
        {
            // self.ToStruct fills the common fields first. PrimaryType is then overwritten, so the
            // struct's type always matches the type argument whatever self wrote.
            self.ToStruct(ref f.Boolean.ModelObject);
            f.Boolean.ModelObject.Type.PrimaryType = type;
            // With no father, the Father struct stays at its default value; only Insert rejects a
            // null father.
            if (father != null)
            {
                father.ToStruct(ref f.Boolean.Father);
            }
            plane.ToStruct(ref f.Plane);
            // The same type also goes into the struct's own Type field, as an int.
            f.Type = (int)type;
        }

        internal static bool Insert(ModelObject self, ModelObject father, Plane plane, ModelObject.ModelObjectEnum type)
        {
            if (father == null || plane == null)
            {
                // Only Insert requires both; Select and Modify require just a valid identifier.
                throw new ArgumentException("Father and Plane are required for insert");
            }
            // Modify runs the same module check before building the struct, but Select does not.
            ModuleManager.CheckModules(type);
            dotFittingOrCutPlane_t f = new dotFittingOrCutPlane_t();
            ToStruct(self, father, plane, type, ref f);
            // Only a result above zero counts as success; otherwise false is returned and self is
            // left as it was.
            if (DelegateProxy.Delegate.ExportCreateFittingOrCutPlane(ref f) > 0)
            {
                // The identifier in the filled struct is passed to self.Identifier's FromStruct.
                // Select, Modify and Delete later require that identifier to be valid.
                f.Boolean.ModelObject.Object.Identifier.FromStruct(self.Identifier);
                return true;
            }
            return false;
        }

        internal static bool Select(ModelObject self, ref ModelObject father, Plane plane, ModelObject.ModelObjectEnum type)
        {
            if (!self.Identifier.IsValid())
            {
                throw new ArgumentException("Identifier not valid");
            }
            dotFittingOrCutPlane_t f = new dotFittingOrCutPlane_t();
            ToStruct(self, father, plane, type, ref f);
            if (DelegateProxy.Delegate.ExportSelectFittingOrCutPlane(ref f) > 0)
            {
                self.FromStruct(ref f.Boolean.ModelObject);
                // The plane is filled in place, so the caller's Plane object is updated rather
                // than replaced.
                plane.FromStruct(ref f.Plane);
                // The father is selected again by the identifier the host returned, as an instance
                // of its own class. SelectModelObject gives null when nothing selects, and that
                // null replaces the caller's father.
                father = new Model().SelectModelObject(f.Boolean.Father.Object.Identifier.FromStruct());
                return true;
            }
            return false;
        }

        internal static bool Modify(ModelObject self, ModelObject father, Plane plane, ModelObject.ModelObjectEnum type)
        {
            if (!self.Identifier.IsValid())
            {
                throw new ArgumentException("Identifier not valid");
            }
            ModuleManager.CheckModules(type);
            dotFittingOrCutPlane_t f = new dotFittingOrCutPlane_t();
            ToStruct(self, father, plane, type, ref f);
            return DelegateProxy.Delegate.ExportModifyFittingOrCutPlane(ref f) > 0;
        }
    }
}
