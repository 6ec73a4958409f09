using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using GarlaDor.Datatype;

namespace GarlaDor.Model
{
    /// <summary>
    /// Class represents an assembly for parts, interact with GarlaDor. 
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("2F51F814-3F38-4E4C-B7F7-CB790FC4A4FA")]
    public sealed class Assembly : ModelObject
    {
         /// <summary>
        ///                              enumerator AssemblyTypeEnum
        ///			            -----------------------------------------------
        ///      TYPES OF ASSEMBLY               DESCRIPTION
        ///			            -----------------------------------------------
        /// STEEL_ASSEMBLY            Assembly for steel material
        /// PRECAST_ASSEMBLY          Assembly for precast material
        /// IN_SITU_ASSEMBLY          Assembly for in-situ material
        /// TIMBER_ASSEMBLY           Assembly for timber material
        /// UNKNOWN_ASSEMBLY          Assembly of unknown type
        /// REBAR_ASSEMBLY            Assembly for rebar material
        /// </summary>
        public enum AssemblyTypeEnum
        {
            /// <summary>
            /// Assembly for steel material.
            /// </summary>
            STEEL_ASSEMBLY,
            
            /// <summary>
            /// Assembly for precast material.
            /// </summary>
            PRECAST_ASSEMBLY,

            /// <summary>
            /// Assembly for cast-in-place material.
            /// </summary>
            IN_SITU_ASSEMBLY,
            
            /// <summary>
            /// Assembly for timber material.
            /// </summary>
            TIMBER_ASSEMBLY,

            /// <summary>
            /// Assembly of unknown type.
            /// </summary>
            UNKNOWN_ASSEMBLY,
            
            /// <summary>
            /// Assembly for rebar material.
            /// </summary>
            REBAR_ASSEMBLY
        }

         /// <summary>
        /// Name of the Assembly when creating an instance.
        /// Default: ""
        /// </summary>
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
            }
        }

         /// <summary>
        /// Numbering of the Assembly.
        /// </summary>
        public NumberingSeries AssemblyNumber
        {
            get
            {
                return _AssemblyNumber;
            }
            set
            {
                _AssemblyNumber = value;
            }
        }


        ModelObject _MainPart = null;

        string _Name = "";

        Identifier _MainAssemblyId = null;
        ArrayList _OtherObjects = new ArrayList();
        ArrayList _SubAssemblies = new ArrayList();
        NumberingSeries _AssemblyNumber = new NumberingSeries("", 0);
        /// <summary>
        /// Starts as STEEL_ASSEMBLY, the first enum value, until FromStruct reads the type from the
        /// model. There is no setter.
        /// </summary>
        AssemblyTypeEnum _Type;

        /// <summary>
        /// Constructor for Assembly class, initializes new instance of this class.
        /// Use Assembly.SetMainPart() to set the Part for the assembly. Use Add(Object)
        /// to add Objects in to the assembly. Use Insert() to create the assembly.
        /// </summary>
        public Assembly()
        {

        }

        /// <summary>
        /// Returns the main ModelObject of this assembly.
        /// </summary>
        /// <returns>Object. If method fails null is returned.
        /// Note! Deleted ModelObjects are replaced with a default object.
        /// </returns>
        public ModelObject GetMainObject()
        {
            // Re-selects the main part from the model, then returns the instance held by this
            // assembly.
            return GetMainPart(true);
        }

        /// <summary>
        /// Gets the main part for the assembly. 
        /// </summary>
        /// <returns>Part. If method fails null is returned.
        /// Note! Deleted ModelObjects are replaced with a default object.
        /// </returns>
        public ModelObject GetMainPart()
        {
            return GetMainPart(true);
        }

        /// <summary>
        /// Sets the main object for the assembly.
        /// </summary>
        /// <param name="mainObject">Object to be the main object</param>
        /// <returns>Returns true. An exception is thrown if the object is not valid.</returns>
        public bool SetMainObject(ModelObject mainObject)
        {
            // Only a Part, Reinforcement or RebarSet with a valid identifier is accepted, and
            // anything else throws. The method therefore returns true whenever it returns.
            if (mainObject != null && mainObject.Identifier.IsValid() && ((mainObject is Part) || (mainObject is Reinforcement) || (mainObject is RebarSet)))
            {
                _MainPart = mainObject;
            }
            else
            {
                throw new System.ArgumentException("Object instance is not valid");
            }
            return true;
        }
        /// <summary>
        /// Sets the main part for the assembly.
        /// </summary>
        /// <returns>Returns true. An exception is thrown if the part is not valid.</returns>
        public bool SetMainPart(Part Part)
        {
            // Same rule as SetMainObject, limited to parts. The return value is always true.
            if (Part != null && Part.Identifier.IsValid())
            {
                _MainPart = Part;
            }
            else
            {
                throw new System.ArgumentException("Part instance is not valid");
            }
            return true;
        }

        /// <summary>
        /// Returns an ArrayList with all of the secondaries assigned to the assembly.
        /// </summary>
        /// <returns>ArrayList. If method fails this will return null.
        /// Note! Deleted ModelObjects are replaced with a default object.
        /// </returns>
        public ArrayList GetSecondaries()
        {
            return GetSecondaries(true);
        }

        /// <summary>
        /// This method adds an Object to the Assembly.
        /// </summary>
        /// <param name="Object">Object to be added to the Assembly</param>
        /// <returns>bool. If method fails false is returned.</returns>
        public bool Add(IAssemblable Object)
        {
            bool resultOk = false;

            // Null or an invalid identifier throws. An object already present as main part or
            // secondary returns false without throwing. The cast requires the IAssemblable to be a
            // ModelObject.
            if (Object != null && ((ModelObject)Object).Identifier.IsValid())
            {
                if (IsPartOfAssembly(Object) == false)
                {
                    _OtherObjects.Add(Object);
                    resultOk = true;
                }
            }
            else
            {
                throw new System.ArgumentException("Assemblable is not valid");
            }
            return resultOk;
        }

        /// <summary>
        /// Adds an array of assemblables to the Assembly.
        /// </summary>
        /// <param name="Assemblables">Assemblables array to be added to Assembly</param>
        /// <returns>true or false based on if the method was successful or not.</returns>
        public bool Add(ArrayList Assemblables)
        {
            bool resultOk = false;			

            // A null or empty list returns false. Otherwise the result is true even when every
            // element was already present. Elements are not checked for a valid identifier, and an
            // element that is not IAssemblable fails at the cast. A repeat inside the list is
            // added once, because the next IsPartOfAssembly call sees each item already added.
            if (Assemblables != null && Assemblables.Count > 0)
            {
                for (int ii = 0; ii < Assemblables.Count; ii++)
                {
                    IAssemblable assemblable = (IAssemblable)Assemblables[ii];
                    if (IsPartOfAssembly(assemblable) == false)
                    {
                        _OtherObjects.Add(assemblable);
                    }
                }
                resultOk = true;
            }			
            return resultOk;
        }

        /// <summary>
        /// This method remove only the other Object of an Assembly.
        /// </summary>
        /// <param name="Object">ModelObject to be removed from Assembly</param>
        /// <returns>bool. If method fails false is returned.</returns>
        public bool Remove(ModelObject Object)
        {
            bool result = false;
            if (Object != null && Object.Identifier.IsValid())
            {
                if (_OtherObjects != null)
                {
                    // Object as Part passes null for anything that is not a Part, and a null part
                    // is always removable. A Part held to another member by a workshop bolt or
                    // shop weld stays in the secondaries. The search then goes on to the
                    // sub-assemblies by ID.
                    if (CheckIfPartCanBeRemovedFromAssembly(Object as Part))
                    {
                        // The loop ends at the first match, so only one entry with that ID is
                        // removed.
                        for (int ii = 0; ii < _OtherObjects.Count && result == false; ii++)
                        {
                            if (((ModelObject)_OtherObjects[ii]).Identifier.ID == Object.Identifier.ID)
                            {
                                result = true;
                                _OtherObjects.RemoveAt(ii);
                            }
                        }
                    }
                }
                // Sub-assemblies are searched only when no secondary was removed. This method
                // never removes the main part.
                if (result == false && _SubAssemblies != null)
                {
                    for (int ii = 0; ii < _SubAssemblies.Count && result == false; ii++)
                    {
                        if (((Assembly)_SubAssemblies[ii]).Identifier.ID == Object.Identifier.ID)
                        {
                            result = true;
                            _SubAssemblies.RemoveAt(ii);
                        }
                    }
                }
            }
            return result;
        }

        //This method insert an assembly back into the database.
        /// <summary>
        /// This method insert an assembly back into the database.
        /// </summary>
        /// <returns>bool. If method fails false is returned.</returns>
        public override bool Insert()
        {
            // Only assemblies led by reinforcement are created here. The main object must be a
            // Reinforcement or RebarSet with a valid identifier. If no main object is set, at
            // least one secondary must be one of those. A Part as main object makes Insert return
            // false without calling the model. Because && binds tighter than ||, the two cases are
            // tested as separate groups.
            if (((_MainPart != null) && _MainPart.Identifier.IsValid()) && ((_MainPart is Reinforcement) || (_MainPart is RebarSet)) ||
                (_MainPart == null && _OtherObjects!=null && _OtherObjects.ToArray().Any(o=> o is Reinforcement || o is RebarSet)))
            {
                return CreateInstance();
            }

            return false;
        }

        //This method select an assembly from the database.
        /// <summary>
        /// This method select an assembly from the database.
        /// </summary>
        /// <returns>Assembly select. If method fails false is returned.
        /// </returns>
        public override bool Select()
        {
            bool resultOk = false;
            if (Identifier.IsValid())
            {
                resultOk = SelectInstance(null);
            }
            return resultOk;
        }

        /// <summary>
        /// This method is used to modify an assembly in the database.
        /// </summary>
        /// <returns>bool. If method fails false is return.</returns>
        public override bool Modify()
        {
            bool resultOk = false;
            if (Identifier.IsValid())
            {
                resultOk = ModifyInstance();
            }
            return resultOk;
        }

        /// <summary>
        /// The method removes an Assembly from the database.
        /// </summary>
        /// <returns>bool. If method fails false is returned.</returns>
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
        /// Adds a sub-Assembly to this instance of Assembly.
        /// </summary>
        /// <param name="Assembly">sub-Assembly</param>
        /// <returns>Returns false if the sub-Assembly was not added</returns>
        public bool Add(Assembly Assembly)
        {
            bool resultOk = false;

            // Requires a nonzero ID rather than IsValid(), and rejects an assembly already present
            // by ID. Failure returns false and never throws.
            if (Assembly != null && Assembly.Identifier.ID != 0 && IsAssemblyPartOfAssembly(Assembly) == false)
            {
                _SubAssemblies.Add(Assembly);
                resultOk = true;
            }
            return resultOk;
        }

        /// <summary>
        /// Geta the assembly which this object belongs to.
        /// </summary>
        /// <returns>Assembly. If method fails null is returned.
        /// </returns>
        public Assembly GetAssembly()
        {
            Assembly assembly = null;
            // After FromStruct, _MainAssemblyId is non-null only when the model reported a parent,
            // so a top-level assembly returns null. Each call opens a new Model and selects the
            // parent again.
            if (_MainAssemblyId != null)
            {
                assembly = new Model().SelectModelObject(_MainAssemblyId) as Assembly;
            }
            return assembly;
        }

        /// <summary>
        /// Returns an ArrayList with all the sub-Assemblies inside the Assembly.
        /// </summary>
        /// <returns>ArrayList. If method fails null is returned.
        /// Note! Deleted ModelObjects are replaced with a default object.
        /// </returns>
        public ArrayList GetSubAssemblies()
        {
            return GetSubAssemblies(true);
        }

        /// <summary>
        /// Gets the type of the assembly.
        /// </summary>
        /// <returns>Returns assembly type.</returns>
        public AssemblyTypeEnum GetAssemblyType()
        {
            return _Type;
        }

        /// <summary>
        /// Gets the Pour Object this object belongs to.
        /// </summary>
        /// <returns>PourObject. If method fails null is returned.
        /// </returns>
        public PourObject GetFatherPour()
        {
            PourObject pour = null;
            if (Identifier.IsValid())
            {
                // Only the first father of this kind is taken. If it is of another type, the
                // result is null.
                ModelObjectEnumerator myFathers =
                    new ModelObjectEnumerator(ModelObjectEnumerator.EnumeratorTypeEnum.MODELOBJECT_FATHERS,
                            ModelObjectEnumerator.EnumeratorSubTypeEnum.POUR_OBJECT_ASSOCIATED_TO, this);
                if (myFathers.MoveNext())
                {
                    pour = myFathers.Current as PourObject;
                }
            }
            return pour;
        }


        /// <summary>
        /// Gets the Pour Unit this object belongs to.
        /// </summary>
        /// <returns>PourObject. If method fails null is returned.
        /// </returns>
        public PourUnit GetFatherPourUnit()
        {
            PourUnit pourUnit = null;
            if (Identifier.IsValid())
            {
                ModelObjectEnumerator myFathers =
                    new ModelObjectEnumerator(ModelObjectEnumerator.EnumeratorTypeEnum.MODELOBJECT_FATHERS,
                            ModelObjectEnumerator.EnumeratorSubTypeEnum.POUR_UNIT_ASSOCIATED_TO, this);
                if (myFathers.MoveNext())
                {
                    pourUnit = myFathers.Current as PourUnit;
                }
            }
            return pourUnit;
        }

        /// <summary>
        /// Method for setting the user defined coordinate system of the assembly.
        /// Setting the coordinate system will overwrite the old user defined one.
        /// </summary>
        /// <param name="coordinateSystem">New user defined coordinate system for the Assembly.</param>
        /// <returns>True if operation succeed. Otherwise false.</returns>
        public bool SetUserDefinedCoordSys(GarlaDor.Geometry3d.CoordinateSystem coordinateSystem)
        {
            // Coordinate system calls apply only to rebar assemblies. _Type is set only by
            // FromStruct. An instance that has not yet been selected, inserted or modified still
            // holds STEEL_ASSEMBLY, and these methods return false for it.
            if (Identifier.IsValid() == true && GetAssemblyType() == AssemblyTypeEnum.REBAR_ASSEMBLY)
            {
                GarlaDor.Internal.dotCoordinateSystem_t coordsys = new GarlaDor.Internal.dotCoordinateSystem_t();
                coordsys.ToStruct(coordinateSystem);
                ModelInternal.dotAssembly_t assembly = new ModelInternal.dotAssembly_t();
                ToStruct(ref assembly);
                return ModelInternal.DelegateProxy.Delegate.ExportSetUserDefinedAssemblyCoordSys(ref assembly, ref coordsys) != 0;
            }
            return false;
        }

        /// <summary>
        /// Method for checking whether the Assembly has an user defined coordinate system or not.
        /// </summary>
        /// <returns>True if the Assembly has an user defined coordinate system, otherwise false.</returns>
        public bool HasUserDefinedCoordSys()
        {
            if (Identifier.IsValid() == true && GetAssemblyType() == AssemblyTypeEnum.REBAR_ASSEMBLY)
            {
                ModelInternal.dotAssembly_t assembly = new ModelInternal.dotAssembly_t();
                ToStruct(ref assembly);
                return ModelInternal.DelegateProxy.Delegate.ExportHasUserDefinedAssemblyCoordSys(ref assembly) != 0;
            }
            return false;
        }

        /// <summary>
        /// Method for deleting the user defined coordinate system of the assembly.
        /// </summary>
        /// <returns>True if operation succeed. Otherwise false.</returns>
        public bool DeleteUserDefinedCoordSys()
        {
            if (Identifier.IsValid() == true && GetAssemblyType() == AssemblyTypeEnum.REBAR_ASSEMBLY)
            {
                ModelInternal.dotAssembly_t assembly = new ModelInternal.dotAssembly_t();
                ToStruct(ref assembly);
                return ModelInternal.DelegateProxy.Delegate.ExportDeleteUserDefinedAssemblyCoordSys(ref assembly) != 0;
            }
            return false;
        }


        internal ArrayList GetSubAssemblies(bool selectSubassemblies)
        {
            if (selectSubassemblies)
            {
                // Each sub-assembly is re-selected in place, and failures are ignored. The
                // internal list itself is returned, so changes the caller makes to it are sent by
                // the next Modify. A later create, select or modify replaces the list, and the
                // caller's reference no longer tracks it.
                for (int ii = 0; ii < _SubAssemblies.Count; ii++)
                {
                    ((Assembly)_SubAssemblies[ii]).Select();
                }
            }
          
            return _SubAssemblies;
        }

        internal Identifier GetAssemblyId()
        {
            return _MainAssemblyId;
        }

        internal ArrayList GetSecondaries(bool selectSecondaries)
        {
            if (selectSecondaries)
            {
                // Each secondary is selected in place, results are ignored, and the internal list
                // is returned. The foreach cast requires every entry to be a ModelObject.
                foreach (ModelObject Object in _OtherObjects)
                {
                    Object.Select();
                }
            }
           
            return _OtherObjects;
        }

        internal ModelObject GetMainPart(bool selectMainPart)
        {
            if (selectMainPart)
            {
                if (_MainPart != null)
                {
                    _MainPart.Select();
                }
            }
            return _MainPart;
        }

        /// <summary>
        /// Only the given object's identifier is checked, not this assembly's. That identifier goes
        /// to the model as AssemblableId.
        /// </summary>
        internal bool Select(ModelObject ObjectInAssembly)
        {
            bool resultOk = false;
            if (ObjectInAssembly != null && ObjectInAssembly.Identifier.IsValid())
            {
                resultOk = SelectInstance(ObjectInAssembly);
            }
            return resultOk;
        }

        #region internal methods

        /// <summary>
        /// A part may leave the assembly only if none of its workshop bolts or shop welds joins it
        /// to another member of this assembly, meaning the main part or a secondary. Bolts of other
        /// types and welds with ShopWeld false do not block removal. Returns false at the first
        /// such link.
        /// </summary>
        bool CheckIfPartCanBeRemovedFromAssembly(Part part)
        {
            bool result = true;
            if (part != null)
            {
                ModelObjectEnumerator bolts = part.GetBolts();
                foreach (BoltGroup bolt in bolts)
                {
                    if (bolt.BoltType == BoltGroup.BoltTypeEnum.BOLT_TYPE_WORKSHOP)
                    {
                        if (part.Equals(bolt.PartToBeBolted) == false && IsPartOfAssembly(bolt.PartToBeBolted))
                        {
                            return false;
                        }
                        if (part.Equals(bolt.PartToBoltTo) == false && IsPartOfAssembly(bolt.PartToBoltTo))
                        {
                            return false;
                        }
                        
                        foreach(Part otherPart in bolt.GetOtherPartsToBolt())
                        {
                            if (otherPart != null && part.Equals(otherPart) == false && IsPartOfAssembly(otherPart))
                            {
                                return false;
                            }
                        }
                    }
                }
                ModelObjectEnumerator welds = part.GetWelds();
                foreach (BaseWeld weld in welds)
                {
                    if (weld.ShopWeld)
                    {
                        // Weld ends that are not Parts become null here and count as outside the
                        // assembly.
                        if (part.Equals(weld.MainObject) == false && IsPartOfAssembly(weld.MainObject as Part))
                        {
                            return false;
                        }
                        if (part.Equals(weld.SecondaryObject) == false && IsPartOfAssembly(weld.SecondaryObject as Part))
                        {
                            return false;
                        }
                    }
                }
            }
            return result;
        }

        bool IsAssemblyPartOfAssembly(Assembly Assembly)
        {
            bool resultOk = false;
            if (Assembly != null)
            {
                for (int ii = 0; ii < _SubAssemblies.Count; ii++)
                {
                    if (((Assembly)_SubAssemblies[ii]).Identifier.ID == Assembly.Identifier.ID)
                    {
                        resultOk = true;
                    }
                }
            }
            return resultOk;
        }

        bool IsPartOfAssembly(IAssemblable Assemblable)
        {
            bool resultOk = false;

            if (Assemblable != null)
            {
                // Members are matched by Identifier.ID against the main part and the secondaries
                // only. Sub-assemblies are not searched.
                if (_MainPart != null && _MainPart.Identifier.ID == ((ModelObject)Assemblable).Identifier.ID)
                {
                    resultOk = true;
                }

                if (!resultOk)
                {
                    if (_OtherObjects != null)
                    {
                        for (int ii = 0; ii < _OtherObjects.Count; ii++)
                        {
                            if (((ModelObject)_OtherObjects[ii]).Identifier.ID == ((ModelObject)Assemblable).Identifier.ID)
                            {
                                resultOk = true;
                            }
                        }
                    }
                }
            }
            return resultOk;
        }
        #endregion

        #region CompareTo



        /// <summary>
        /// Compares the current Assembly instance to another Assembly.
        /// </summary>
        /// <param name="AssemblyToCompare">Assembly contains the assembly to compare to</param>
        /// <returns>False if comparison fails, flase also if the assemblies just differ. True is returned if the two assemblies are identical.</returns>
        public bool CompareTo(Assembly AssemblyToCompare)
        {
            bool result = false;
            // Only the other assembly's identifier is checked. This instance's identifier is
            // passed as it is.
            if (AssemblyToCompare.Identifier.IsValid())
            {
                result = CompareToAssembly(AssemblyToCompare.Identifier.ID);
            }
            return result;
        }

        /// <summary>
        /// Compares the current Assembly instance to another Assembly.
        /// </summary>
        /// <param name="AssemblyToCompare">int contains the id of the assembly to compare to</param>
        /// <returns>False if comparison fails, flase also if the assemblies just differ. True is returned if the two assemblies are identical.</returns>
        bool CompareToAssembly(int AssemblyToCompareId)
        {
            bool result = false;
            int value = ModelInternal.DelegateProxy.Delegate.ExportCompareObjects(Identifier.ID, AssemblyToCompareId);
            // Only a positive reply means identical. Zero and negative both give false, so a
            // failed comparison looks the same as a difference.
            if (value > 0)
            {
                result = true;
            }
            return result;
        }
        #endregion

        #region private methods

        /// <summary>
        /// The ID lists go out through the shared list exporter, not the struct. They must be
        /// exported before ExportCreateAssembly runs, and the counts in the struct must match them.
        /// Secondaries use the double list and sub-assemblies the int list. UpdateSecondaries and
        /// UpdateSubAssemblies read the same two channels back, so the pairing must stay the same
        /// on both sides.
        /// </summary>
        bool CreateInstance()
        {
            ModelInternal.dotAssembly_t assembly = new ModelInternal.dotAssembly_t();
            ToStruct(ref assembly);

            // IDs are sent as doubles. Every int fits a double exactly, and
            // GetIntArrayListFromEnumerable converts them back with Convert.ToInt32.
            ExportArrayListToDoubleList(_OtherObjects);
            assembly.nAssemblyOtherParts = _OtherObjects.Count;

            ExportArrayListToIntList(_SubAssemblies);
            assembly.nAssemblySubAssemblies = _SubAssemblies.Count;

            if (ModelInternal.DelegateProxy.Delegate.ExportCreateAssembly(ref assembly) > 0)
            {
                FromStruct(ref assembly);
                UpdateSecondaries(ref assembly);
                UpdateSubAssemblies(ref assembly);
                return true;
            }
            return false;
        }

        bool SelectInstance(Object objectInAssembly)
        {
            bool resultOk = false;
            ModelInternal.dotAssembly_t assembly = new ModelInternal.dotAssembly_t();
            ToStruct(ref assembly);
            // The object's identifier is sent as AssemblableId alongside this assembly's own data.
            if (objectInAssembly != null)
            {
                assembly.AssemblableId = new GarlaDor.Internal.dotIdentifier_t(objectInAssembly.Identifier); 
            }
            if (ModelInternal.DelegateProxy.Delegate.ExportSelectAssembly(ref assembly) > 0)
            {
                resultOk = true;

                FromStruct(ref assembly);
                UpdateSecondaries(ref assembly);
                UpdateSubAssemblies(ref assembly);
            }
            return resultOk;
        }

        void ExportArrayListToIntList(ArrayList arrayList)
        {
            ModelInternal.IntList intList = new ModelInternal.IntList();
            foreach (ModelObject o in arrayList)
            {
                intList.Add(o.Identifier.ID);
            }
            ModelInternal.ListExporter.ExportIntList(intList);
        }

        void ExportArrayListToDoubleList(ArrayList arrayList)
        {
            ModelInternal.DoubleList list = new ModelInternal.DoubleList();
            foreach (ModelObject o in arrayList)
            {
                list.Add(o.Identifier.ID);
            }
            ModelInternal.ListExporter.ExportDoubleList(list);
        }

        bool ModifyInstance()
        {
            bool resultOk = false;
            ModelInternal.dotAssembly_t assembly = new ModelInternal.dotAssembly_t();
            ToStruct(ref assembly);

            ExportArrayListToDoubleList(_OtherObjects);
            assembly.nAssemblyOtherParts = _OtherObjects.Count;

            ExportArrayListToIntList(_SubAssemblies);
            assembly.nAssemblySubAssemblies = _SubAssemblies.Count;

            if (ModelInternal.DelegateProxy.Delegate.ExportModifyAssembly(ref assembly) > 0)
            {
                resultOk = true;
                FromStruct(ref assembly);
                UpdateSecondaries(ref assembly);
                UpdateSubAssemblies(ref assembly);
            }
            return resultOk;
        }

        void UpdateSubAssemblies(ref ModelInternal.dotAssembly_t assembly)
        {
            // The list is replaced, not refilled, so lists handed out earlier stop tracking this
            // assembly.
            _SubAssemblies = GetArrayListFromIntList();
            assembly.nAssemblySubAssemblies = _SubAssemblies.Count;
        }

        void UpdateSecondaries(ref ModelInternal.dotAssembly_t assembly)
        {
            _OtherObjects = GetArrayListFromDoubleList();
            assembly.nAssemblyOtherParts = _OtherObjects.Count;
        }

        ArrayList GetArrayListFromDoubleList()
        {
            ModelInternal.DoubleList list = new ModelInternal.DoubleList();
            ModelInternal.ListExporter.ImportDoubleList(list);
            return GetIntArrayListFromEnumerable(list);
        }

        ArrayList GetArrayListFromIntList()
        {
            ModelInternal.IntList list = new ModelInternal.IntList();
            ModelInternal.ListExporter.ImportIntList(list);
            return GetIntArrayListFromEnumerable(list);
        }

        /// <summary>
        /// Invalid IDs, and IDs the factory returns null for, are dropped. The list can therefore
        /// be shorter than the count the model sent, so callers reset the struct count from the
        /// list afterwards.
        /// </summary>
        ArrayList GetIntArrayListFromEnumerable(ICollection list)
        {
            Model model = new Model();
            ArrayList array = new ArrayList();
            foreach (object o in list)
            {
                Identifier identifier = new Identifier();
                identifier.ID = Convert.ToInt32(o);
                if (identifier.IsValid())
                {
                    ModelObject mo = null;
                    mo = ModelInternal.ModelObjectFactory.GetCorrectInstance(model, identifier);
                    if (mo != null)
                    {
                        array.Add(mo);
                    }
                }
            }
            return array;
        }

        #endregion

        #region internal dot.NET to struct conversion

        /// <summary>
        /// ToStruct changes this instance. A null main part becomes a new Beam, null lists become
        /// empty, and a null parent identifier becomes a new Identifier. After a failed call on an
        /// instance without a main part, _MainPart stays that Beam. A later Insert then no longer
        /// takes the no-main-object branch and returns false.
        /// </summary>
        internal void ToStruct(ref ModelInternal.dotAssembly_t A)
        {
            base.ToStruct(ref A.ModelObject);

            A.ClientID = ModelInternal.dotClientId_t.GetClientId();

            if (_MainPart == null)
            {
                _MainPart = new Beam();
            }
            _MainPart.ToStruct(ref A.MainPart);
            A.Type = (int)_Type;
            if (_SubAssemblies == null)
            {
                _SubAssemblies = new ArrayList();
            }
            if (_OtherObjects == null)
            {
                _OtherObjects = new ArrayList();
            }
            if (_MainAssemblyId == null)
            {
                _MainAssemblyId = new Identifier();
            }
            A.MainAssembly = (uint)_MainAssemblyId.ID;
            AssemblyNumber.ToStruct(ref A.NumberingSeries);
            A.aName = Name;

        }

        internal void FromStruct(ref ModelInternal.dotAssembly_t A)
        {
            Model model = new Model();
            base.FromStruct(ref A.ModelObject);
            Identifier identifier = new Identifier();
            A.MainPart.Object.Identifier.FromStruct(identifier);
            // The main part is rebuilt from the returned identifier, replacing any instance set
            // through SetMainPart or SetMainObject.
            _MainPart = ModelInternal.ModelObjectFactory.GetCorrectInstance(model, identifier); //Extra check to see that a part is zero or a correct part
            _Type = (AssemblyTypeEnum)A.Type;
            // Zero means no parent assembly. The field is then cleared to null, so GetAssembly
            // returns null.
            if (A.MainAssembly > 0)
            {
                Identifier mainAssemblyId = new Identifier();
                mainAssemblyId.ID = (int)A.MainAssembly;
                _MainAssemblyId = mainAssemblyId;
            }
            else
            {
                _MainAssemblyId = null;
            }
            AssemblyNumber.FromStruct(ref A.NumberingSeries);
            Name = A.aName;
        }

        #endregion
    }
}
