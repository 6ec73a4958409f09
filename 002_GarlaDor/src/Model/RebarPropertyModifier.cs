/*
 * Stores a property override for reinforcing bars and moves it to and from the native model
 * through one flat strip structure. The structure cannot hold nulls, so ToStruct sets one bit in
 * the strip's Flags for every nullable property that has a value. FromStruct turns back to null
 * every property whose bit is absent, so a "not overridden" state survives a round trip.
 * CreateInstance and ModifyInstance build the strip and the exact spacing element list through
 * ToStruct before calling the native export. SelectInstance sends only the Identifier ID and
 * rebuilds the object through FromStruct when the call succeeds.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Model
{
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("37D7BA9B-41AA-4CE2-A0C2-050ABC59036A")]
    public class RebarPropertyModifier : BaseRebarModifier
    {
        #region Constructors
        /// <summary>
        /// Starts with an empty nullable property set, so ToStruct always has one to fill and flag,
        /// and with no grouping override and no father part.
        /// </summary>
        public RebarPropertyModifier()
        {
            RebarProperties = new RebarPropertiesNullable();
            GroupingType = null;
            FatherPart = null;
        }
        #endregion

        #region Enums
        /// <summary>
        /// Sent to the native side as its integer value (AUTOMATIC 0, MANUAL 1, NO_GROUPING 2) only
        /// when GroupingType has a value.
        /// </summary>
        public enum GroupingTypeEnum
        {
            AUTOMATIC = 0,
            MANUAL,
            NO_GROUPING
        }

        /// <summary>
        /// One bit per optional field of the strip's Flags word, where a set bit means the field
        /// carries a value. Example: Name and Size set with GroupingType MANUAL gives 1 | 8 | 256 =
        /// 265.
        /// </summary>
        [Flags]
        private enum PropertyModifierFlags
        {
            Name = 1 << 0,
            Class = 1 << 1,
            Grade = 1 << 2,
            Size = 1 << 3,
            BendingRadius = 1 << 4,
            Finish = 1 << 5,
            Prefix = 1 << 6,
            StartNumber = 1 << 7,
            GroupingType = 1 << 8
        }
        #endregion

        #region Properties
        public bool AffectsWholeBarPlane { get; set; }
        public RebarPropertiesNullable RebarProperties { get; set; }
        /// <summary>
        /// Null means no grouping override. It is then written as Int32.MinValue with the
        /// GroupingType flag left clear.
        /// </summary>
        public GroupingTypeEnum? GroupingType { get; set; }
        public RebarSpacing SpacingOverride { get; set; }
        /// <summary>
        /// A null father is written as a new Identifier. On select, an ID of 0 maps back to null.
        /// </summary>
        public Part FatherPart { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Lists the rebars connected to this modifier as its model children.
        /// </summary>
        public ModelObjectEnumerator GetAffectedBars()
        {
            return new ModelObjectEnumerator(ModelObjectEnumerator.EnumeratorTypeEnum.MODELOBJECT_CHILDREN,
                ModelObjectEnumerator.EnumeratorSubTypeEnum.CONNECTED_REBARS, "EITHER", this);
        }
        #endregion

        #region ModelObject Abstracts
        protected override bool CreateInstance()
        {
            ModuleManager.CheckModules(ModelObjectEnum.REBAR_PROPERTY_MODIFIER);
            ModelInternal.dotRebarPropertyStrip_t dotStrip = new ModelInternal.dotRebarPropertyStrip_t();
            var dotSpacingElementList = new System.Collections.Generic.List<ModelInternal.dotSpacingElement_t>();
            // Fills the strip and appends any exact spacing elements to the list, which the export
            // then receives by reference.
            ToStruct(ref dotStrip, dotSpacingElementList);
            // The native call reports success as a positive return value.
            bool success = (ModelInternal.DelegateProxy.Delegate.ExportCreateRebarPropertyStrip(ref dotStrip,
                                                                                            ref dotSpacingElementList) > 0);
            if (success)
            {
                // Copies the identifier returned in the struct into this object, so later Modify,
                // Select or Delete calls address the created instance.
                dotStrip.RebarStrip.ModelObject.Object.Identifier.FromStruct(Identifier);
            }

            return success;
        }

        protected override bool ModifyInstance()
        {
            ModuleManager.CheckModules(ModelObjectEnum.REBAR_PROPERTY_MODIFIER);
            ModelInternal.dotRebarPropertyStrip_t dotStrip = new ModelInternal.dotRebarPropertyStrip_t();
            var SpacingElementList = new System.Collections.Generic.List<ModelInternal.dotSpacingElement_t>();
            ToStruct(ref dotStrip, SpacingElementList);
            // Unlike CreateInstance, this method does not read the identifier back.
            return (ModelInternal.DelegateProxy.Delegate.ExportModifyRebarPropertyStrip(ref dotStrip,
                                                                                   ref SpacingElementList) > 0);
        }

        protected override bool SelectInstance()
        {
            ModelInternal.dotRebarPropertyStrip_t dotStrip = new ModelInternal.dotRebarPropertyStrip_t();
            // Only the ID is filled in. The native call supplies every other field and the spacing
            // element list.
            dotStrip.RebarStrip.ModelObject.Object.Identifier.ID = Identifier.ID;
            var SpacingElementList = new System.Collections.Generic.List<ModelInternal.dotSpacingElement_t>();
            var success = (ModelInternal.DelegateProxy.Delegate.ExportSelectRebarPropertyStrip(ref dotStrip, ref SpacingElementList) > 0);
            if (success)
            {
                // A failed select leaves every property as it was.
                FromStruct(ref dotStrip, SpacingElementList);
            }
            return success;
        }
        #endregion

        #region Implementation
        private void ToStruct(ref ModelInternal.dotRebarPropertyStrip_t dotStrip, System.Collections.Generic.List<ModelInternal.dotSpacingElement_t> dotSpacingElementList)
        {
            ToStruct(ref dotStrip.RebarStrip);
            // Tags the strip as a property modifier after the base fill.
            dotStrip.RebarStrip.ModelObject.Type.PrimaryType = ModelObjectEnum.REBAR_PROPERTY_MODIFIER;
            // Cleared so that the strip carries only the bits computed below, whatever value was
            // there before.
            dotStrip.RebarStrip.Flags = 0;
            // Int32.MinValue only marks an absent value. The flag bit below is what FromStruct
            // checks.
            dotStrip.GroupingType = GroupingType.HasValue ? (int)GroupingType.Value : Int32.MinValue;
            dotStrip.AffectsWholeBarPlane = (AffectsWholeBarPlane) ? 1 : 0;
            if (GroupingType.HasValue)
            {
                dotStrip.RebarStrip.Flags |= (int)PropertyModifierFlags.GroupingType;
            }
            // With RebarProperties null, no property bits are set, so a reader with its own
            // property set nulls every property.
            if (RebarProperties != null)
            {
                RebarProperties.ToStruct(ref dotStrip.RebarProperties);
                AddFlags(ref dotStrip.RebarStrip.Flags);
            }
            // Without an override, the spacing counts are zeroed and both inherit switches are
            // off.
            if (SpacingOverride == null)
            {
                dotStrip.Spacing.NumberElements = 0;
                dotStrip.Spacing.NumberZones = 0;
                dotStrip.Spacing.InheritFromPrimary = 0;
                dotStrip.Spacing.InheritOffsetsFromPrimary = 0;
            }
            else
            {
                // Only the exact element list is passed on to the native call. The zone list given
                // here is local to this call.
                SpacingOverride.ToStructs(ref dotStrip.Spacing,
                                          new System.Collections.Generic.List<ModelInternal.dotSpacingZone_t>(),
                                          dotSpacingElementList);
            }
            dotStrip.FatherPartId.ToStruct(FatherPart != null ? FatherPart.Identifier : new Identifier());
        }

        /// <summary>
        /// Reads NumberingSeries through RebarProperties, so it is only called after ToStruct has
        /// checked RebarProperties for null.
        /// </summary>
        private void AddFlags(ref int flags)
        {
            if (RebarProperties.Name != null)
                flags |= (int)PropertyModifierFlags.Name;
            if (RebarProperties.Class != null)
                flags |= (int)PropertyModifierFlags.Class;
            if (RebarProperties.Grade != null)
                flags |= (int)PropertyModifierFlags.Grade;
            if (RebarProperties.Size != null)
                flags |= (int)PropertyModifierFlags.Size;
            if (RebarProperties.BendingRadius != null)
                flags |= (int)PropertyModifierFlags.BendingRadius;
            if (RebarProperties.Finish != null)
                flags |= (int)PropertyModifierFlags.Finish;
            if (RebarProperties.NumberingSeries.Prefix != null)
                flags |= (int)PropertyModifierFlags.Prefix;
            if (RebarProperties.NumberingSeries.StartNumber != null)
                flags |= (int)PropertyModifierFlags.StartNumber;
        }

        private void FromStruct(ref ModelInternal.dotRebarPropertyStrip_t dotStrip, System.Collections.Generic.List<ModelInternal.dotSpacingElement_t> dotSpacingElementList)
        {
            FromStruct(ref dotStrip.RebarStrip);
            // The cast is always done, then undone below when the flag is absent. This covers the
            // Int32.MinValue case, which matches no enum member.
            GroupingType = (GroupingTypeEnum)dotStrip.GroupingType;
            AffectsWholeBarPlane = (dotStrip.AffectsWholeBarPlane > 0);
            if ((dotStrip.RebarStrip.Flags & (int)PropertyModifierFlags.GroupingType) == 0)
            {
                GroupingType = null;
            }
            // When RebarProperties is null, both filling and nulling are skipped, so the property
            // data in the strip is dropped.
            if (RebarProperties != null)
            {
                RebarProperties.FromStruct(ref dotStrip.RebarProperties);
                SetNullProperties(dotStrip.RebarStrip.Flags);
            }
            // Replaced on every select with whatever RebarSpacing rebuilds from the returned
            // spacing and elements.
            SpacingOverride = RebarSpacing.FromStructs(ref dotStrip.Spacing,
                                                     new System.Collections.Generic.List<ModelInternal.dotSpacingZone_t>(),
                                                     dotSpacingElementList);
            var fatherPartId = new Identifier();
            dotStrip.FatherPartId.FromStruct(fatherPartId);
            // Looks up the father through a new Model. A result that is not a Part also gives
            // null.
            FatherPart = (fatherPartId.ID == 0) ? null : new Model().SelectModelObject(fatherPartId) as Part;
        }

        /// <summary>
        /// Inverse of AddFlags: every field whose bit is clear becomes null, even if the struct
        /// held a value for it.
        /// </summary>
        private void SetNullProperties(int flags)
        {
            if ((flags & (int)PropertyModifierFlags.Name) == 0)
                RebarProperties.Name = null;
            if ((flags & (int)PropertyModifierFlags.Class) == 0)
                RebarProperties.Class = null;
            if ((flags & (int)PropertyModifierFlags.Grade) == 0)
                RebarProperties.Grade = null;
            if ((flags & (int)PropertyModifierFlags.Size) == 0)
                RebarProperties.Size = null;
            if ((flags & (int)PropertyModifierFlags.BendingRadius) == 0)
                RebarProperties.BendingRadius = null;
            if ((flags & (int)PropertyModifierFlags.Finish) == 0)
                RebarProperties.Finish = null;
            if ((flags & (int)PropertyModifierFlags.Prefix) == 0)
                RebarProperties.NumberingSeries.Prefix = null;
            if ((flags & (int)PropertyModifierFlags.StartNumber) == 0)
                RebarProperties.NumberingSeries.StartNumber = null;
        }
        #endregion
    }
}
