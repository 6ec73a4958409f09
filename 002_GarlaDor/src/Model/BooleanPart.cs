/*
 * Adds an operative part to, or cuts it from, a father object through the host. Insert, Select and
 * Modify all build a dotBooleanPart_t with ToStruct and pass it to one host call. Select then
 * rebuilds the father and operative part by selecting them again from the model by identifier.
 * Insert and Modify run the licence check first.
 */
using System;
using GarlaDor.Internal;
using GarlaDor.ModelInternal;

namespace GarlaDor.Model
{
    /// <summary>
    /// Boolean operation of an operative part on its father part: the operative part is added to
    /// or cut from the father.
    /// </summary>
    [Serializable]
    public sealed class BooleanPart : ModelObject
    {
        /// <summary>Kind of the operation.</summary>
        public enum BooleanTypeEnum { BOOLEAN_ADD = 1, BOOLEAN_CUT, BOOLEAN_WELDPREP }

        /// <summary>The part the operation changes.</summary>
        public ModelObject Father { get; set; }
        /// <summary>The part that is added or cut.</summary>
        public Part OperativePart { get; set; }
        /// <summary>Kind of the operation.</summary>
        public BooleanTypeEnum Type { get; set; }

        /// <summary>
        /// A new operation is a cut unless Type is changed.
        /// </summary>
        public BooleanPart()
        {
            Type = BooleanTypeEnum.BOOLEAN_CUT;
        }

        /// <summary>Sets the operative part; its class is kept as given.</summary>
        public bool SetOperativePart(Part Part)
        {
            // Stores the value even when it is null. A null part makes this return false and makes
            // a later Insert throw.
            OperativePart = Part;
            return Part != null;
        }

        public override bool Insert()
        {
            // Both ends are required, so a missing one throws instead of returning false.
            if (Father == null || OperativePart == null)
            {
                throw new ArgumentException("BooleanPart is not valid for insert, required info missing");
            }
            ModuleManager.CheckModules(ModelObjectEnum.BOOLEANPART);
            dotBooleanPart_t b = new dotBooleanPart_t();
            ToStruct(ref b);
            if (DelegateProxy.Delegate.ExportCreateBooleanPart(ref b) > 0)
            {
                // On success the struct's identifier is passed to Identifier.
                b.Boolean.ModelObject.Object.Identifier.FromStruct(Identifier);
                return true;
            }
            return false;
        }

        public override bool Select()
        {
            if (!Identifier.IsValid())
            {
                throw new ArgumentException("Identifier not valid");
            }
            dotBooleanPart_t b = new dotBooleanPart_t();
            ToStruct(ref b);
            if (DelegateProxy.Delegate.ExportSelectBooleanPart(ref b) > 0)
            {
                FromStruct(ref b);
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
            ModuleManager.CheckModules(ModelObjectEnum.BOOLEANPART);
            dotBooleanPart_t b = new dotBooleanPart_t();
            ToStruct(ref b);
            return DelegateProxy.Delegate.ExportModifyBooleanPart(ref b) > 0;
        }

        public override bool Delete()
        {
            return Identifier.IsValid() && DeleteInstance();
        }

        internal void ToStruct(ref dotBooleanPart_t b)
        {
            base.ToStruct(ref b.Boolean.ModelObject);
            b.Boolean.ModelObject.Type.PrimaryType = ModelObjectEnum.BOOLEANPART;
            // These guards let Select run with only a valid Identifier, before Father or
            // OperativePart are set.
            if (Father != null)
            {
                Father.ToStruct(ref b.Boolean.Father);
            }
            b.Type = (int)Type;
            if (OperativePart != null)
            {
                OperativePart.ToStruct(ref b.OperativePart);
            }
        }

        internal void FromStruct(ref dotBooleanPart_t b)
        {
            base.FromStruct(ref b.Boolean.ModelObject);
            // The integer is cast without a range check, so an unknown value becomes an unnamed
            // enum value.
            Type = (BooleanTypeEnum)b.Type;
            Model model = new Model();
            Father = model.SelectModelObject(b.Boolean.Father.Object.Identifier.FromStruct());
            // The `as` cast leaves OperativePart null when the selected object is not a Part.
            OperativePart = model.SelectModelObject(b.OperativePart.ModelObject.Object.Identifier.FromStruct()) as Part;
        }
    }
}
