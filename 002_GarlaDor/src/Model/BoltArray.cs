using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using GarlaDor.Geometry3d;
using GarlaDor.ModelInternal;

namespace GarlaDor.Model
{
    /// <summary>
    /// This class represents a bolt array between parts in the actual model. The
    /// class contains the properties and methods to create, select, modify and delete
    /// bolt arrays.
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("75157F10-3D13-4E16-A802-54221805D933")]
    public sealed class BoltArray : BoltGroup
    {

        /// <summary>
        /// X and Y spacings. AddBoltDistX and AddBoltDistY cap each list at MAX_NR_OF_BOLT_DIST,
        /// and both lists are passed to the model by reference on create and modify.
        /// </summary>
        private List<double> _BoltDistX;
        private List<double> _BoltDistY;

        /// <summary>
        /// The BoltArray constructor initializes a new instance of the BoltArray class
        /// </summary>
        /// <example>
        /// Sample: How to create a new BoltArray instance.
        /// <code escaped="true">
        /// // Create a new instance of the BoltArray class.
        ///            BoltArray boltInstance1 = new BoltArray();
        ///            // Specify the properties to be used when inserting the bolt array
        ///            boltInstance1.PartToBeBolted = BeamInstance1;
        ///            boltInstance1.PartToBoltTo = BeamInstance2;
        ///            boltInstance1.FirstPosition = new GarlaDor.Geometry3d.Point(500, 150, 100);
        ///            boltInstance1.SecondPosition = new GarlaDor.Geometry3d.Point(1500, 150, 100);
        ///            boltInstance1.Bolt = true;
        ///            boltInstance1.Tolerance = 2;
        ///            boltInstance1.BoltStandard = "M20";
        ///            boltInstance1.BoltSize = 20;
        ///            boltInstance1.AddBoltDistX(100);
        ///            boltInstance1.AddBoltDistY(50);
        ///            // Insert the bolt in the model
        ///            if (boltInstance1.Insert())
        ///                MessageBox.Show("The new bolt's Identifier is " + boltInstance1.Identifier.ToString());
        ///            else
        ///                MessageBox.Show("Oops, something went wrong... the bolt cannot be created");
        /// </code>
        /// </example>
        public BoltArray()
        {
            // The shape marks this group as an array, and both distance lists start empty.
            Shape = BoltShapeEnum.SHAPE_ARRAY;
            _BoltDistX = new List<double>();
            _BoltDistY = new List<double>();
        }

        /// <summary>
        /// This method adds a new distance for the BoltArray in the X-direction.
        /// </summary>
        /// <param name="DistX">Distance in the X-direction for the BoltArray</param>
        /// <returns>
        /// true - The distance was added to the set of distances.
        /// An exception is thrown if no more distances can be added. </returns>
        public bool AddBoltDistX(double DistX)
        {
            // The count must be below MAX_NR_OF_BOLT_DIST before adding, so this method lets the
            // list hold at most that many entries. One call past the cap throws OverflowException
            // instead of returning false.
            if (_BoltDistX.Count < MAX_NR_OF_BOLT_DIST)
            {
                _BoltDistX.Add(DistX);
            }
            else
            {
                throw new OverflowException("You cannot add more X Distances for the BoltArray");
            }
            return true;
        }

        /// <summary>
        /// This method adds a new distance for the BoltArray in the Y-direction.
        /// </summary>
        /// <param name="DistY">Distance in the Y-direction for the BoltArray</param>
        /// <returns>
        /// true - The distance was added to the set of distances.
        /// An exception is thrown if no more distances can be added. </returns>
        public bool AddBoltDistY(double DistY)
        {
            // Same cap as AddBoltDistX, for the Y list.
            if (_BoltDistY.Count < MAX_NR_OF_BOLT_DIST)
            {
                _BoltDistY.Add(DistY);
            }
            else
            {
                throw new OverflowException("You cannot add more Y Distances for the BoltArray");
            }
            return true;
        }

        /// <summary>
        /// This method removes a specified distance for the BoltArray in the X-direction.
        /// </summary>
        /// <param name="Index">Index for the distance to remove</param>
        /// <returns>
        /// true - The distance was removed on specified index from the set of distances.
        /// An exception is thrown if the index is out of range. </returns>
        public bool RemoveBoltDistX(int Index)
        {
            // Valid indices run from 0 to count minus one, so an empty list rejects every index.
            if (Index < 0 || Index >= _BoltDistX.Count || Index > MAX_NR_OF_BOLT_DIST)
            {
                throw new IndexOutOfRangeException("Index for bolt distance is out of range");
            }
            _BoltDistX.RemoveAt(Index);
            return true;
        }

        /// <summary>
        /// This method removes a specified distance for the BoltArray in the Y-direction.
        /// </summary>
        /// <param name="Index">Index for the distance to remove</param>
        /// <returns>
        /// true - The distance was removed on specified index from the set of distances.
        /// An exception is thrown if the index is out of range. </returns>
        public bool RemoveBoltDistY(int Index)
        {
            if (Index < 0 || Index >= _BoltDistY.Count || Index > MAX_NR_OF_BOLT_DIST)
            {
                throw new IndexOutOfRangeException("Index for bolt distance is out of range");
            }
            _BoltDistY.RemoveAt(Index);
            return true;
        }

        /// <summary>
        /// This method returns the number of X Distances defined for the BoltArray.
        /// </summary>
        /// <returns>The number of X distances defined for the BoltArray</returns>
        public int GetBoltDistXCount()
        {
            return _BoltDistX.Count;
        }

        /// <summary>
        /// This method returns the number of Y Distances defined for the BoltArray.
        /// </summary>
        /// <returns>The number of Y distances defined for the BoltArray</returns>
        public int GetBoltDistYCount()
        {
            return _BoltDistY.Count;
        }

        /// <summary>
        /// This method returns the distance in the X-direction for a specified index.
        /// </summary>
        /// <param name="Index">Index of X-direction to get distance from</param>
        /// <returns>The distance for the specified index</returns>
        public double GetBoltDistX(int Index)
        {
            // Out-of-range indices throw rather than returning a default value.
            if (Index >= 0 && Index < _BoltDistX.Count)
            {
                return _BoltDistX[Index];
            }
            else
            {
                throw new IndexOutOfRangeException("Index for bolt distance is out of range");
            }
        }

        /// <summary>
        /// This method returns the distance in the Y-direction for a specified index.
        /// </summary>
        /// <param name="Index">Index of Y-direction to get distance from</param>
        /// <returns>The distance for the specified index</returns>
        public double GetBoltDistY(int Index)
        {
            if (Index >= 0 && Index < _BoltDistY.Count)
            {
                return _BoltDistY[Index];
            }
            else
            {
                throw new IndexOutOfRangeException("Index for bolt distance is out of range");
            }
        }

        /// <summary>
        /// This method inserts the distance in the X-direction at a specified index.
        /// </summary>
        /// <param name="Index">Index of X-direction to set distance</param>
        /// <param name="DistX">X-direction Distance</param>
        /// <returns>
        /// true - The distance was inserted on specified index in the set of distances.
        /// An exception is thrown if the index is out of range. </returns>
        public bool SetBoltDistX(int Index, double DistX)
        {
            // Inserts rather than overwrites: entries from Index on shift up by one. Index may
            // equal the count, which appends. For example, distances [100, 200] with
            // SetBoltDistX(1, 50) become [100, 50, 200].
            if (Index < 0 || Index > _BoltDistX.Count || Index > MAX_NR_OF_BOLT_DIST)
            {
                throw new IndexOutOfRangeException("Index for bolt distance is out of range");
            }
            _BoltDistX.Insert(Index, DistX);
            return true;
        }

        /// <summary>
        /// This method inserts the distance in the Y-direction at a specified index.
        /// </summary>
        /// <param name="Index">Index of Y-direction to set distance</param>
        /// <param name="DistY">Y-direction Distance</param>
        /// <returns>
        /// true - The distance was inserted on specified index in the set of distances.
        /// An exception is thrown if the index is out of range. </returns>
        public bool SetBoltDistY(int Index, double DistY)
        {
            // Same insertion rule as SetBoltDistX, for the Y list.
            if (Index < 0 || Index > _BoltDistY.Count || Index > MAX_NR_OF_BOLT_DIST)
            {
                throw new IndexOutOfRangeException("Index for bolt distance is out of range");
            }
            _BoltDistY.Insert(Index, DistY);
            return true;
        }

        /// <summary>
        /// The Insert method creates a new BoltArray in the GarlaDor model,
        /// based on the properties of this BoltArray instance.
        /// </summary>
        /// <returns>
        /// true - The BoltArray has been created successfully 
        /// false - There was problems creating the BoltArray </returns>
        public override bool Insert()
        {
            bool resultOk = false;
            // Missing references throw. A PartToBeBolted with an invalid identifier instead
            // returns false, with no model call. PartToBoltTo's identifier is not checked here.
            if (PartToBoltTo != null && PartToBeBolted != null && Position != null && FirstPosition != null &&
                SecondPosition != null)
            {
                if (!(PartToBeBolted.Identifier.IsValid() == false))
                {
                    resultOk = CreateInstance();
                }
            }
            else
            {
                throw new System.ArgumentException("BoltArray is not valid for insert, required info missing");
            }
            return resultOk;
        }

        /// <summary>
        /// The Select method selects an existing BoltArray based on the Identifier of the BoltArray.
        /// </summary>
        /// <returns>
        /// true - The BoltArray data has been returned in this BoltArray Instance. 
        /// false - There was problems selecting the BoltArray </returns>
        public override bool Select()
        {
            // Unlike Delete, an invalid identifier throws instead of returning false.
            bool resultOk = false;
            if (Identifier.IsValid())
            {
                resultOk = SelectInstance();
            }
            else
            {
                throw new System.ArgumentException("Identifier not valid");
            }
            return resultOk;
        }

        /// <summary>
        /// The Modify method modifies an existing BoltArray to new properties, based on the
        /// Identifier of this BoltArray instance.
        /// </summary>
        /// <returns>
        /// true - The BoltArray has been modified successfully 
        /// false - There was problems modifying the BoltArray </returns>
        public override bool Modify()
        {
            bool resultOk = false;
            // Unlike insert, modify does not require PartToBeBolted.
            if (PartToBoltTo != null && Position != null && FirstPosition != null && SecondPosition != null)
            {
                if (Identifier.IsValid())
                {
                    resultOk = ModifyInstance();
                }
                else
                {
                    throw new System.ArgumentException("Identifier not valid");
                }
            }
            else
            {
                throw new System.ArgumentException("BoltArray is not valid for modify, required info missing");
            }
            return resultOk;
        }

        /// <summary>
        /// The Delete method deletes an existing BoltArray, based on the Identifier
        /// of this BoltArray instance.
        /// </summary>
        /// <returns>
        /// true - The BoltArray has been deleted successfully 
        /// false - There was problems deleting the bolt </returns>
        public override bool Delete()
        {
            bool resultOk = false;
            if (Identifier.IsValid())
            {
                resultOk = DeleteInstance();
            }
            return resultOk;
        }

        /// <summary>
        /// This method reverses the order of the bolt distances in the Y-direction.
        /// </summary>
        internal void FlipBoltDistanceInY()
        {
            // Reverses the Y distances in place. The X distances are left as they are.
            _BoltDistY.Reverse();
        }

        #region split bolt modelobject

        /// <summary>
        /// Same checks and exceptions as Insert, but creates a split bolt.
        /// </summary>
        internal override bool InsertSplitBolt()
        {
            bool resultOk = false;
            if (PartToBoltTo != null && PartToBeBolted != null && Position != null && FirstPosition != null &&
                SecondPosition != null)
            {
                if (!(PartToBeBolted.Identifier.IsValid() == false))
                {
                    resultOk = CreateSplitBoltInstance();
                }
            }
            else
            {
                throw new System.ArgumentException("BoltArray is not valid for insert, required info missing");
            }
            return resultOk;
        }

        #endregion

        #region private methods
        bool CreateInstance()
        {
            bool resultOk = false;

            // The module check runs on every create, before the parameters are checked.
            ModuleManager.CheckModules(ModelObjectEnum.BOLT_ARRAY);

            // If the parameter check fails, false is returned before anything is sent to the
            // model.
            if (!BoltGroupParametersCheck())
            {
                return false;
            }

            dotBoltGroup_t boltGroup = new dotBoltGroup_t();
            ToStruct(ref boltGroup);
            // The distance lists are passed to the model by reference. On success only the new
            // identifier is copied back into this instance, and other properties are not
            // refreshed.
            if (DelegateProxy.Delegate.ExportCreateBoltGroup(0.0, 0.0, ref boltGroup, ref _BoltDistX, ref _BoltDistY) > 0)
            {
                resultOk = true;
                boltGroup.ModelObject.Object.Identifier.FromStruct(Identifier);

            }
            return resultOk;
        }

        #region split bolt modelobject
        bool CreateSplitBoltInstance()
        {
            bool resultOk = false;

            ModuleManager.CheckModules(ModelObjectEnum.BOLT_ARRAY);

            if (!BoltGroupParametersCheck())
            {
                return false;
            }

            dotBoltGroup_t boltGroup = new dotBoltGroup_t();
            ToStruct(ref boltGroup);
            // Same flow as CreateInstance, but through the split bolt call.
            if (DelegateProxy.Delegate.ExportCreateSplitBoltGroup(0.0, 0.0, ref boltGroup, ref _BoltDistX, ref _BoltDistY) > 0)
            {
                resultOk = true;
                boltGroup.ModelObject.Object.Identifier.FromStruct(Identifier);

            }
            return resultOk;
        }
        #endregion
        bool SelectInstance()
        {
            bool resultOk = false;
            double TempDistX = 0.0;
            double TempDistY = 0.0;
            dotBoltGroup_t boltGroup = new dotBoltGroup_t();
            ToStruct(ref boltGroup);
            // Distances are read into fresh lists and assigned only on success, so a failed select
            // leaves the current distances unchanged.
            List<double> tempBoltDistX = new List<double>();
            List<double> tempBoltDistY = new List<double>();
            ArrayList tempArray = new ArrayList();
            if (DelegateProxy.Delegate.ExportSelectBoltGroup(ref TempDistX,
                                                    ref TempDistY,
                                                    ref boltGroup,
                                                    ref tempBoltDistX,
                                                    ref tempBoltDistY,
                                                    ref tempArray) > 0)
            {
                resultOk = true;
                FromStruct(ref boltGroup, ref tempArray);
                // The lists the model filled replace the ones this instance held, rather than
                // being copied into them.
                _BoltDistX = tempBoltDistX;
                _BoltDistY = tempBoltDistY;

            }
            return resultOk;
        }

        bool ModifyInstance()
        {
            bool resultOk = false;

            ModuleManager.CheckModules(ModelObjectEnum.BOLT_ARRAY);

            if (!BoltGroupParametersCheck())
            {
                return false;
            }

            dotBoltGroup_t boltGroup = new dotBoltGroup_t();
            ToStruct(ref boltGroup);
            // On success nothing is read back, and the identifier stays as it was.
            if (DelegateProxy.Delegate.ExportModifyBoltGroup(0.0, 0.0, ref boltGroup, ref _BoltDistX, ref _BoltDistY) > 0)
            {
                resultOk = true;
            }
            return resultOk;
        }
        #endregion

        #region new struct conversion (dot.NET --> dot)
        internal override void ToStruct(ref dotBoltGroup_t BoltGroup)
        {
            // Marks the record as a bolt array before the base class fills in the shared bolt
            // group fields.
            BoltGroup.ModelObject.Type.PrimaryType = ModelObjectEnum.BOLT_ARRAY;

            base.ToStruct(ref BoltGroup);
        }

        #endregion
    }
}
