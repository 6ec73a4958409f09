/*
 * Converts an end-detail modifier for rebars to and from the native dotRebarEndDetailStrip_t
 * struct, and sends its create, modify and select requests through DelegateProxy.Delegate.
 * CreateInstance and ModifyInstance fill a struct with ToStruct before exporting it.
 * SelectInstance fills this object with FromStruct after a successful export. Each optional value
 * travels in two parts: the number itself, or int.MinValue when null, and a bit in
 * RebarStrip.Flags that marks it as set. FromStruct uses those bits to turn unset fields back into
 * null, so ToStruct and FromStruct must keep the same mapping from field to bit.
 */
using GarlaDor.ModelInternal;
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Model
{
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("3301BD2A-AD61-47CB-84E4-EF14218283D4")]
    public class RebarEndDetailModifier : BaseRebarModifier
    {
        /// <summary>
        /// Stored in the struct's EndType as its int value; a null EndType property is sent as
        /// Int32.MinValue instead.
        /// </summary>
        public enum EndTypeEnum
        {
            HOOK = 0,
            CRANKING = 1,
        };

        /// <summary>
        /// Each member is a distinct power-of-two bit, so several can be ORed into
        /// RebarStrip.Flags. For example, EndType plus a hook Angle gives 1024 | 2 = 1026. A new
        /// field needs an unused bit and matching lines in both ToStruct and FromStruct.
        /// </summary>
        [Flags]
        private enum EndDetailModifierFlags
        {
            Shape = 1,
            Angle = 2,
            Radius = 4,
            Length = 8,
            ThreadingType = 16,
            ThreadingLength = 32,
            ThreadingExtraFabLength = 64,
            Rotation = 128,
            LengthAdjustmentType = 256,
            LengthAdjustmentLength = 512,
            EndType = 1024,
            CrankingType = 2048,
            CrankRotation = 4096,
            CrankStraightLength = 8192,
            CrankedLengthType = 16384,
            CrankedRatio = 32768,
            CrankedDistance = 65536,
            CrankedOffset = 131072
        }
        /// <summary>
        /// Every sub-object starts empty with all of its values null, and EndType is null, so
        /// ToStruct on a fresh modifier sets no flag bit.
        /// </summary>
        public RebarEndDetailModifier() : base()
        {
            RebarHook = new RebarHookDataNullable();
            RebarThreading = new RebarThreadingDataNullable();
            RebarLengthAdjustment = new RebarLengthAdjustmentDataNullable();
            RebarCranking = new RebarCrankingNullable();
            EndType = null;
        }
        public RebarHookDataNullable RebarHook { get;set; }
        public RebarThreadingDataNullable RebarThreading { get; set; }
        public RebarLengthAdjustmentDataNullable RebarLengthAdjustment { get; set; }
        public RebarCrankingNullable RebarCranking { get; set; }
        public EndTypeEnum? EndType { get; set; }

        /// <summary>
        /// The chosen end is passed to the enumerator as the enum member's name string, not its
        /// number, together with this modifier as the parent.
        /// </summary>
        public ModelObjectEnumerator GetAffectedBars(AffectedRebarEnum whichEnd)
        {
            string endNumber = whichEnd.ToString();
            return new ModelObjectEnumerator(
                ModelObjectEnumerator.EnumeratorTypeEnum.MODELOBJECT_CHILDREN,
                ModelObjectEnumerator.EnumeratorSubTypeEnum.CONNECTED_REBARS,
                endNumber,
                this);

        }
        protected override bool CreateInstance()
        {
            // throws exception if module not initialized
            ModuleManager.CheckModules(ModelObject.ModelObjectEnum.REBAR_END_DETAIL_MODIFIER);
            dotRebarEndDetailStrip_t dotStrip = new dotRebarEndDetailStrip_t();
            ToStruct(ref dotStrip);
            bool success = DelegateProxy.Delegate.ExportCreateRebarEndDetailStrip(ref dotStrip) > 0;
            if (success)
            {
                // The identifier assigned by the native side is copied into Identifier only on
                // success; on failure Identifier keeps its old value.
                dotStrip.RebarStrip.ModelObject.Object.Identifier.FromStruct(Identifier);
            }

            return success;
        }
        /// <summary>
        /// Sends the whole current state after the same module check as create; fields left null
        /// carry no flag bit. A return above zero counts as success.
        /// </summary>
        protected override bool ModifyInstance()
        {
            ModuleManager.CheckModules(ModelObject.ModelObjectEnum.REBAR_END_DETAIL_MODIFIER);
            dotRebarEndDetailStrip_t dotStrip = new dotRebarEndDetailStrip_t();
            ToStruct(ref dotStrip);
            return DelegateProxy.Delegate.ExportModifyRebarEndDetailStrip(ref dotStrip) > 0;
        }
        /// <summary>
        /// Only the ID goes into the request, and no module check is made here. On success
        /// FromStruct overwrites every property; on failure this object is left as it was.
        /// </summary>
        protected override bool SelectInstance()
        {
            dotRebarEndDetailStrip_t dotStrip = new dotRebarEndDetailStrip_t();
            dotStrip.RebarStrip.ModelObject.Object.Identifier.ID = Identifier.ID;
            bool success = DelegateProxy.Delegate.ExportSelectRebarEndDetailStrip(ref dotStrip) > 0;
            if (success)
            {
                FromStruct(ref dotStrip);
            }
            return success;
        }
        private void ToStruct(ref dotRebarEndDetailStrip_t dotStrip)
        {
            // The base class fills the shared strip part first. PrimaryType and Flags are assigned
            // further down, so whatever the base wrote to those two fields is replaced.
            base.ToStruct(ref dotStrip.RebarStrip);

            dotStrip.EndType = EndType == null ? System.Int32.MinValue : (int)EndType;

            // A null sub-object is skipped entirely, so its part of the struct keeps its default
            // and none of its flag bits are set below.
            if (RebarHook != null)
            {
                RebarHook.ToStruct(ref dotStrip.RebarHookData);
                // The hook struct carries no rotation, so it is sent separately in HookRotation,
                // with null becoming int.MinValue.
                dotStrip.HookRotation = RebarHook.Rotation ?? int.MinValue;
            }
            if (RebarThreading != null)
            {
                RebarThreading.ToStruct(ref dotStrip.RebarThreading);
            }
            if (RebarLengthAdjustment != null)
            {
                RebarLengthAdjustment.ToStruct(ref dotStrip.RebarLengthAdjustment);
            }
            if(RebarCranking != null)
            {
                RebarCranking.ToStruct(ref dotStrip.RebarCranking);
            }
            dotStrip.RebarStrip.ModelObject.Type.PrimaryType = ModelObject.ModelObjectEnum.REBAR_END_DETAIL_MODIFIER;
            // Flags are rebuilt from zero, with one bit for each value that is not null. For
            // example, a hook with only Shape and Radius set yields 1 | 4 = 5.
            dotStrip.RebarStrip.Flags = (int)0;
            if (EndType != null)
                dotStrip.RebarStrip.Flags |= (int)EndDetailModifierFlags.EndType;
            if (RebarHook != null)
            {
                if (RebarHook.Shape != null)
                    dotStrip.RebarStrip.Flags |= (int)EndDetailModifierFlags.Shape;
                if (RebarHook.Angle != null)
                    dotStrip.RebarStrip.Flags |= (int)EndDetailModifierFlags.Angle;
                if (RebarHook.Radius != null)
                    dotStrip.RebarStrip.Flags |= (int)EndDetailModifierFlags.Radius;
                if (RebarHook.Length != null)
                    dotStrip.RebarStrip.Flags |= (int)EndDetailModifierFlags.Length;
                if (RebarHook.Rotation != null)
                    dotStrip.RebarStrip.Flags |= (int)EndDetailModifierFlags.Rotation;
            }
            if (RebarThreading != null)
            {
                if (RebarThreading.ThreadingType != null)
                    dotStrip.RebarStrip.Flags |= (int)EndDetailModifierFlags.ThreadingType;
                if (RebarThreading.Length != null)
                    dotStrip.RebarStrip.Flags |= (int)EndDetailModifierFlags.ThreadingLength;
                if (RebarThreading.ExtraFabricationLength != null)
                    dotStrip.RebarStrip.Flags |= (int)EndDetailModifierFlags.ThreadingExtraFabLength;
            }
            if (RebarLengthAdjustment != null)
            {
                if (RebarLengthAdjustment.AdjustmentType != null)
                    dotStrip.RebarStrip.Flags |= (int)EndDetailModifierFlags.LengthAdjustmentType;
                if (RebarLengthAdjustment.AdjustmentLength != null)
                    dotStrip.RebarStrip.Flags |= (int)EndDetailModifierFlags.LengthAdjustmentLength;
            }
            if (RebarCranking != null)
            {
                if(RebarCranking.CrankingType != null)
                    dotStrip.RebarStrip.Flags |= (int)EndDetailModifierFlags.CrankingType;
                if (RebarCranking.CrankRotation != null)
                    dotStrip.RebarStrip.Flags |= (int)EndDetailModifierFlags.CrankRotation;
                if (RebarCranking.CrankStraightLength != null)
                    dotStrip.RebarStrip.Flags |= (int)EndDetailModifierFlags.CrankStraightLength;
                if (RebarCranking.CrankedLengthType != null)
                    dotStrip.RebarStrip.Flags |= (int)EndDetailModifierFlags.CrankedLengthType;
                if (RebarCranking.CrankedRatio != null)
                    dotStrip.RebarStrip.Flags |= (int)EndDetailModifierFlags.CrankedRatio;
                if (RebarCranking.CrankedDistance != null)
                    dotStrip.RebarStrip.Flags |= (int)EndDetailModifierFlags.CrankedDistance;
                if (RebarCranking.CrankedOffset != null)
                    dotStrip.RebarStrip.Flags |= (int)EndDetailModifierFlags.CrankedOffset;
            }
        }

        /// <summary>
        /// RebarHook, RebarThreading, RebarLengthAdjustment and RebarCranking are recreated empty
        /// when null, then filled from the struct.
        /// </summary>
        private void FromStruct(ref dotRebarEndDetailStrip_t dotStrip)
        {
            base.FromStruct(ref dotStrip.RebarStrip);
            // Any sub-object that is null is replaced here so the assignments and nulling below
            // have an object to write to.
            RebarHook = RebarHook ?? new RebarHookDataNullable();
            RebarThreading = RebarThreading ?? new RebarThreadingDataNullable();
            RebarLengthAdjustment = RebarLengthAdjustment ?? new RebarLengthAdjustmentDataNullable();
            RebarCranking = RebarCranking ?? new RebarCrankingNullable();
            // Each sub-object copies the raw struct values, sentinels included; the flag checks
            // below are what return unset values to null.
            RebarHook.FromStruct(ref dotStrip.RebarHookData);
            RebarThreading.FromStruct(ref dotStrip.RebarThreading);
            RebarLengthAdjustment.FromStruct(ref dotStrip.RebarLengthAdjustment);
            RebarCranking.FromStruct(ref dotStrip.RebarCranking);

            // The cast is made whatever the struct holds; the EndType flag check below sets it
            // back to null when the bit is clear.
            EndType = (RebarEndDetailModifier.EndTypeEnum)dotStrip.EndType;
            // Rotation is read from HookRotation because the hook struct does not carry it.
            RebarHook.Rotation = dotStrip.HookRotation;

            // A clear bit means the value was not set, so the property becomes null whatever
            // number the struct holds. With Flags 1026, only EndType and the hook Angle keep their
            // values.
            if ((dotStrip.RebarStrip.Flags & (int)EndDetailModifierFlags.EndType) == (int)0)
                EndType = null;
            if ((dotStrip.RebarStrip.Flags & (int)EndDetailModifierFlags.Shape) == (int)0)
                RebarHook.Shape = null;
            if ((dotStrip.RebarStrip.Flags & (int)EndDetailModifierFlags.Angle) == (int)0)
                RebarHook.Angle = null;
            if ((dotStrip.RebarStrip.Flags & (int)EndDetailModifierFlags.Radius) == (int)0)
                RebarHook.Radius = null;
            if ((dotStrip.RebarStrip.Flags & (int)EndDetailModifierFlags.Length) == (int)0)
                RebarHook.Length = null;
            if ((dotStrip.RebarStrip.Flags & (int)EndDetailModifierFlags.Rotation) == (int)0)
                RebarHook.Rotation = null;
            if ((dotStrip.RebarStrip.Flags & (int)EndDetailModifierFlags.ThreadingType) == (int)0)
                RebarThreading.ThreadingType = null;
            if ((dotStrip.RebarStrip.Flags & (int)EndDetailModifierFlags.ThreadingLength) == (int)0)
                RebarThreading.Length = null;
            if ((dotStrip.RebarStrip.Flags & (int)EndDetailModifierFlags.ThreadingExtraFabLength) == (int)0)
                RebarThreading.ExtraFabricationLength = null;
            if ((dotStrip.RebarStrip.Flags & (int)EndDetailModifierFlags.LengthAdjustmentType) == (int)0)
                RebarLengthAdjustment.AdjustmentType = null;
            if ((dotStrip.RebarStrip.Flags & (int)EndDetailModifierFlags.LengthAdjustmentLength) == (int)0)
                RebarLengthAdjustment.AdjustmentLength = null;
            if ((dotStrip.RebarStrip.Flags & (int)EndDetailModifierFlags.CrankingType) == (int)0)
                RebarCranking.CrankingType = null;
            if ((dotStrip.RebarStrip.Flags & (int)EndDetailModifierFlags.CrankRotation) == (int)0)
                RebarCranking.CrankRotation = null;
            if ((dotStrip.RebarStrip.Flags & (int)EndDetailModifierFlags.CrankStraightLength) == (int)0)
                RebarCranking.CrankStraightLength = null;
            if ((dotStrip.RebarStrip.Flags & (int)EndDetailModifierFlags.CrankedLengthType) == (int)0)
                RebarCranking.CrankedLengthType = null;
            if ((dotStrip.RebarStrip.Flags & (int)EndDetailModifierFlags.CrankedRatio) == (int)0)
                RebarCranking.CrankedRatio = null;
            if ((dotStrip.RebarStrip.Flags & (int)EndDetailModifierFlags.CrankedDistance) == (int)0)
                RebarCranking.CrankedDistance = null;
            if ((dotStrip.RebarStrip.Flags & (int)EndDetailModifierFlags.CrankedOffset) == (int)0)
                RebarCranking.CrankedOffset = null;
        }
    }
}
