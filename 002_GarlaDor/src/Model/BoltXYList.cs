/*
 * Bolt group whose X and Y coordinates live in two lists, each capped at MAX_NR_OF_BOLT_DIST.
 * Insert and the split insert share CreateInstance, which checks the licence and the group
 * parameters. Both calls pass the lists to the host by reference. Modify sends the current lists.
 * Select replaces both lists with the ones the host returns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GarlaDor.ModelInternal;

namespace GarlaDor.Model
{
    /// <summary>
    /// Bolt group whose bolts are given one by one as X and Y coordinates in the group's own
    /// coordinate system.
    /// </summary>
    [Serializable]
    public sealed class BoltXYList : BoltGroup
    {
        private List<double> _BoltPositionX;
        private List<double> _BoltPositionY;

        public BoltXYList()
        {
            Shape = BoltShapeEnum.SHAPE_XYLIST;
            _BoltPositionX = new List<double>();
            _BoltPositionY = new List<double>();
        }

        /// <summary>Adds an X coordinate; throws past MAX_NR_OF_BOLT_DIST entries.</summary>
        public bool AddBoltDistX(double DistX)
        {
            // With the limit at N, the list holds at most N values. Once Count reaches N, the next
            // call throws and leaves the list unchanged.
            if (_BoltPositionX.Count >= MAX_NR_OF_BOLT_DIST)
            {
                throw new OverflowException("You cannot add more X Distances for the BoltXYList");
            }
            _BoltPositionX.Add(DistX);
            return true;
        }

        /// <summary>Adds a Y coordinate; throws past MAX_NR_OF_BOLT_DIST entries.</summary>
        public bool AddBoltDistY(double DistY)
        {
            if (_BoltPositionY.Count >= MAX_NR_OF_BOLT_DIST)
            {
                throw new OverflowException("You cannot add more Y Distances for the BoltXYList");
            }
            _BoltPositionY.Add(DistY);
            return true;
        }

        public int GetBoltDistXCount() { return _BoltPositionX.Count; }
        public int GetBoltDistYCount() { return _BoltPositionY.Count; }
        /// <summary>
        /// Both getters use the List indexer, so an index outside 0..count-1 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public double GetBoltDistX(int Index) { return _BoltPositionX[Index]; }
        public double GetBoltDistY(int Index) { return _BoltPositionY[Index]; }

        public override bool Insert()
        {
            // A missing value throws instead of returning false.
            if (PartToBoltTo == null || PartToBeBolted == null || Position == null || FirstPosition == null || SecondPosition == null)
            {
                throw new ArgumentException("BoltXYList is not valid for insert, required info missing");
            }
            // If the bolted part has no valid identifier, the method returns false without
            // contacting the host.
            return PartToBeBolted.Identifier.IsValid() && CreateInstance(false);
        }

        internal override bool InsertSplitBolt()
        {
            if (PartToBoltTo == null || PartToBeBolted == null || Position == null || FirstPosition == null || SecondPosition == null)
            {
                throw new ArgumentException("BoltXYList is not valid for insert, required info missing");
            }
            return PartToBeBolted.Identifier.IsValid() && CreateInstance(true);
        }

        public override bool Select()
        {
            if (!Identifier.IsValid())
            {
                throw new ArgumentException("Identifier not valid");
            }
            double numberOfBolts = 0.0;
            double diameter = 0.0;
            dotBoltGroup_t boltGroup = new dotBoltGroup_t();
            ToStruct(ref boltGroup);
            List<double> positionsX = new List<double>();
            List<double> positionsY = new List<double>();
            ArrayList boltPositions = new ArrayList();
            // On success the lists are swapped for the freshly filled ones, dropping any
            // coordinates added locally since the last call.
            if (DelegateProxy.Delegate.ExportSelectBoltGroup(ref numberOfBolts, ref diameter, ref boltGroup, ref positionsX, ref positionsY, ref boltPositions) > 0)
            {
                FromStruct(ref boltGroup, ref boltPositions);
                _BoltPositionX = positionsX;
                _BoltPositionY = positionsY;
                return true;
            }
            return false;
        }

        public override bool Modify()
        {
            // Unlike insert, PartToBeBolted is not required here.
            if (PartToBoltTo == null || Position == null || FirstPosition == null || SecondPosition == null)
            {
                throw new ArgumentException("BoltXYList is not valid for modify, required info missing");
            }
            if (!Identifier.IsValid())
            {
                throw new ArgumentException("Identifier not valid");
            }
            // The licence check comes before the parameter check. A failed parameter check returns
            // false without calling the host.
            ModuleManager.CheckModules(ModelObjectEnum.BOLT_XYLIST);
            if (!BoltGroupParametersCheck())
            {
                return false;
            }
            dotBoltGroup_t boltGroup = new dotBoltGroup_t();
            ToStruct(ref boltGroup);
            return DelegateProxy.Delegate.ExportModifyBoltGroup(0.0, 0.0, ref boltGroup, ref _BoltPositionX, ref _BoltPositionY) > 0;
        }

        public override bool Delete()
        {
            return Identifier.IsValid() && DeleteInstance();
        }

        private bool CreateInstance(bool split)
        {
            ModuleManager.CheckModules(ModelObjectEnum.BOLT_XYLIST);
            if (!BoltGroupParametersCheck())
            {
                return false;
            }
            dotBoltGroup_t boltGroup = new dotBoltGroup_t();
            ToStruct(ref boltGroup);
            // split picks the split-bolt host call. Both calls share the same arguments.
            int result = split
                ? DelegateProxy.Delegate.ExportCreateSplitBoltGroup(0.0, 0.0, ref boltGroup, ref _BoltPositionX, ref _BoltPositionY)
                : DelegateProxy.Delegate.ExportCreateBoltGroup(0.0, 0.0, ref boltGroup, ref _BoltPositionX, ref _BoltPositionY);
            if (result > 0)
            {
                // On success the struct's identifier is handed to this object's Identifier.
                boltGroup.ModelObject.Object.Identifier.FromStruct(Identifier);
                return true;
            }
            return false;
        }

        internal override void ToStruct(ref dotBoltGroup_t BoltGroup)
        {
            // The primary type is set before the base fills the rest of the struct.
            BoltGroup.ModelObject.Type.PrimaryType = ModelObjectEnum.BOLT_XYLIST;
            base.ToStruct(ref BoltGroup);
        }
    }
}
