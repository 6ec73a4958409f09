/*
 * Lists model objects chosen by one of several query kinds and hands them out one at a time
 * through IEnumerator. Each constructor checks that its query kind suits its arguments, fills a
 * dotEnumerator_t request and passes it to GetAllFromDatabase, which collects every identifier and
 * type code before the constructor returns. Retrieval takes one of two paths, fixed at
 * construction by the static AutoFetch: batched calls through ExportEnumerateObjects, or a single
 * ExportGetSnapshotFromDatabase call that returns ready objects. Current then builds each object
 * lazily, either from the snapshot list or by SelectObject, and caches it until MoveNext or Reset.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using GarlaDor.Internal;
using GarlaDor.ModelInternal;
using GarlaDor.Model.History;
using GarlaDor.Geometry3d;

namespace GarlaDor.Model
{
    [Guid("7C040660-70A3-4762-8850-048EDFE823C2"), ClassInterface(ClassInterfaceType.AutoDual)]
    [Serializable]
    public sealed class ModelObjectEnumerator : IEnumerator
    {
        #region Nested Classes

        /// <summary>
        /// Each value is copied into dotEnumerator_t.Filter as the query kind, so the explicit
        /// numbers are what the request carries; 24 is not assigned.
        /// </summary>
        public enum EnumeratorTypeEnum
        {
            ALL_SELECTED = 1,
            ALL_OBJECTS = 2,
            MODELOBJECT_CHILDREN = 3,
            BY_FILTER_NAME = 4,
            CONNECTED_COMPONENTS = 5,
            BY_BOUNDING_BOX = 6,
            ALL_OBJECTS_WITH_TYPE = 7,
            REFERENCE_MODEL_OBJECTS = 8,
            MODELOBJECT_FATHERS = 9,
            CONNECTED_DEPENDENCIES = 10,
            TASKS_OF_SELECTED_OBJECTS = 11,
            MODIFIED_OBJECTS_AFTER_STAMP = 12,
            FILTERED_OBJECTS_WITH_TYPE = 13,
            DELETED_OBJECTS_AFTER_STAMP = 14,
            ALL_PRESELECTED = 15,
            BY_BOUNDING_BOX_AND_VIEW = 16,
            CONVERTED_FROM_REFERENCE_MODEL = 17,
            ATTRIBUTE_MODIFIED_OBJECTS_AFTER_STAMP = 18,
            NUMBERING_MODIFIED_OBJECTS_AFTER_STAMP = 19,
            CREATED_OBJECTS_AFTER_STAMP = 20,
            MODIFIED_OBJECTS_BY_FILTER_NAME = 21,
            PHASE_MODIFIED_OBJECTS_AFTER_STAMP = 22,
            OBJECTS_WITH_ANY_MODIFICATION_AFTER_STAMP = 23,
            BY_MODEL_OBJECT_TYPE = 25,
        }

        /// <summary>
        /// Cast to int for dotEnumerator_t.SubFilter, so the implicit numbering counts:
        /// ALL_CHILDREN is 0 and OBJECTS_RELATED_TO_POUR is 13. OBJECTS_RELATED_TO_POUR_UNIT shares
        /// 13, and the members after it continue from there, so POUR_OBJECT_ASSOCIATED_TO is 14 and
        /// REBARSET_LEG_SURFACES is 17.
        /// </summary>
        internal enum EnumeratorSubTypeEnum
        {
            ALL_CHILDREN,
            CONNECTED_BOOLEANS,
            CONNECTED_BOLTS,
            CONNECTED_WELDS,
            CONNECTED_REBARS,
            CONNECTED_SURFACINGS,
            SELECTED_CHILDREN,
            CONNECTED_HIERARCHIES,
            PARTS_RELATED_TO_POUR,
            POURS_PART_BELONGS_TO,
            REBARSET_ADDITIONS,
            REBARSET_MODIFIERS,
            CONNECTED_SURFACEOBJECTS,
            OBJECTS_RELATED_TO_POUR,
            OBJECTS_RELATED_TO_POUR_UNIT = OBJECTS_RELATED_TO_POUR,
            POUR_OBJECT_ASSOCIATED_TO,
            POUR_OBJECT_RELATED_TO_POUR_UNIT,
            POUR_UNIT_ASSOCIATED_TO,
            REBARSET_LEG_SURFACES
        }
        #endregion

        #region Static

        /// <summary>
        /// Defaults to true and decides how SelectObject builds objects. In AutoFetch mode it is
        /// read once, during construction, and passed to the snapshot call, so changing it later
        /// has no effect on an enumerator filled that way.
        /// </summary>
        public bool SelectInstances
        {
            get { return _selectInstances; }
            set { _selectInstances = value; }
        }

        /// <summary>
        /// Static and read in GetAllFromDatabase, so it applies to every enumerator constructed
        /// after it is set; enumerators that are already filled keep the path they used.
        /// </summary>
        public static bool AutoFetch { get; set; }
        #endregion
        
        #region NonStatic

        /// <summary>
        /// Runs parallel to _objectTypes: index i in both lists describes the same object. In
        /// snapshot mode only this list is filled.
        /// </summary>
        private readonly ArrayList _objectIdentifiers = new ArrayList(EnumDefaultSize);
        private readonly ArrayList _objectTypes = new ArrayList(EnumDefaultSize);

        private const int DefaultEnumObjectTypesArraySize = 500;

        /// <summary>
        /// -1 places the cursor before the first element, so Current returns null until the first
        /// MoveNext.
        /// </summary>
        private int _currentItem = -1;
        private bool _selectInstances = true;
        internal const int EnumDefaultSize = 100;

        #endregion
        #region Constructors

        internal ModelObjectEnumerator()
        {
        }

        /// <summary>
        /// Throws ArgumentException for a null object or for any type outside the five listed
        /// below. The object's identifier is sent as AdditionalId, the object whose relations are
        /// enumerated.
        /// </summary>
        internal ModelObjectEnumerator(EnumeratorTypeEnum type, EnumeratorSubTypeEnum subType, ModelObject Object)
        {
            if (Object == null)
                throw new System.ArgumentException("Invalid argument type");

            _enumeratorType = type;

            switch (type)
            {
                case EnumeratorTypeEnum.MODELOBJECT_CHILDREN:
                case EnumeratorTypeEnum.CONNECTED_COMPONENTS:
                case EnumeratorTypeEnum.MODELOBJECT_FATHERS:
                case EnumeratorTypeEnum.CONNECTED_DEPENDENCIES:
                case EnumeratorTypeEnum.CONVERTED_FROM_REFERENCE_MODEL:
                    GetAllFromDatabase(new dotEnumerator_t() { Filter = type, SubFilter = (int)subType, nObjectToStart = 0, AdditionalId = new dotIdentifier_t(Object.Identifier) });
                    break;
                default:
                    throw new System.ArgumentException("Invalid argument type");
            }
        }

        /// <summary>
        /// Same as the overload above, but also sends parameter as aFilterName.
        /// </summary>
        internal ModelObjectEnumerator(EnumeratorTypeEnum type, EnumeratorSubTypeEnum subType, string parameter, ModelObject Object)
        {
            if (Object == null)
                throw new System.ArgumentException("Invalid argument type");

            _enumeratorType = type;
       
            switch(type)
            {
                case EnumeratorTypeEnum.MODELOBJECT_CHILDREN :
                case EnumeratorTypeEnum.CONNECTED_COMPONENTS :
                case EnumeratorTypeEnum.MODELOBJECT_FATHERS :
                case EnumeratorTypeEnum.CONNECTED_DEPENDENCIES :
                case EnumeratorTypeEnum.CONVERTED_FROM_REFERENCE_MODEL :
                    GetAllFromDatabase(new dotEnumerator_t() { Filter = type, SubFilter = (int)subType, nObjectToStart = 0, AdditionalId = new dotIdentifier_t(Object.Identifier), aFilterName = parameter });
                    break;
                default :
                    throw new System.ArgumentException("Invalid argument type");
            }
        }

        /// <summary>
        /// Accepts only MODIFIED_OBJECTS_BY_FILTER_NAME. The stamp goes into the request as given
        /// and may be null, as when ModelObjectSelector.GetObjectsByFilterName calls this.
        /// </summary>
        internal ModelObjectEnumerator(EnumeratorTypeEnum type, string filterName, string modificationStamp)
        {
            if (type != EnumeratorTypeEnum.MODIFIED_OBJECTS_BY_FILTER_NAME)
            {
                throw new System.ArgumentException("Enumerator type must be MODIFIED_OBJECTS_BY_FILTER_NAME");
            }

            GetAllFromDatabase(new dotEnumerator_t() { Filter = type, nObjectToStart = 0, aFilterName = filterName, ModificationStamp = modificationStamp });
        }

        /// <summary>
        /// Only BY_BOUNDING_BOX is accepted. Both corners are converted to dotPoint_t before
        /// sending.
        /// </summary>
        internal ModelObjectEnumerator(EnumeratorTypeEnum type, Point minPoint, Point maxPoint)
        {
            _enumeratorType = type;

            if(type == EnumeratorTypeEnum.BY_BOUNDING_BOX)
            {
                GetAllFromDatabase(new dotEnumerator_t() {Filter = type, nObjectToStart = 0, MinPoint = dotPointFromPoint(minPoint), MaxPoint = dotPointFromPoint(maxPoint)});
            }
            else
                throw new System.ArgumentException("Invalid argument type");
        }

        /// <summary>
        /// Only BY_BOUNDING_BOX_AND_VIEW is accepted, and the view identifier is sent as ViewId.
        /// </summary>
        internal ModelObjectEnumerator(EnumeratorTypeEnum type, Point minPoint, Point maxPoint, int viewIdentifier)
        {
            _enumeratorType = type;

            if(type == EnumeratorTypeEnum.BY_BOUNDING_BOX_AND_VIEW)
            {
                GetAllFromDatabase(new dotEnumerator_t() {Filter = type, nObjectToStart = 0, MinPoint = dotPointFromPoint(minPoint), MaxPoint = dotPointFromPoint(maxPoint), ViewId = viewIdentifier});
            }
            else
                throw new System.ArgumentException("Invalid argument type");
        }

        /// <summary>
        /// Only the three query kinds that need no further argument are accepted; any other type
        /// throws ArgumentException.
        /// </summary>
        internal ModelObjectEnumerator(EnumeratorTypeEnum type)
        {
            _enumeratorType = type;
            if ((type == EnumeratorTypeEnum.ALL_SELECTED)
                || (type == EnumeratorTypeEnum.ALL_OBJECTS)
                || (type == EnumeratorTypeEnum.TASKS_OF_SELECTED_OBJECTS))
            {
                GetAllFromDatabase(new dotEnumerator_t() {Filter = type, nObjectToStart = 0});
            }
            else
                throw new System.ArgumentException("Invalid enumerator type");
        }

        internal ModelObjectEnumerator(EnumeratorTypeEnum type, ModelObject.ModelObjectEnum objectType)
        {
            _enumeratorType = type;
            switch (type)
            {
                case EnumeratorTypeEnum.BY_MODEL_OBJECT_TYPE:
                case EnumeratorTypeEnum.ALL_OBJECTS_WITH_TYPE:
                    // The single type is wrapped in a one-element array so it shares the array
                    // path used by the Type[] overload.
                    var enumArray = new[] { objectType };
                    GetAllFromDatabaseByObjectTypeArray(type, enumArray);
                    break;
                default:
                    throw new System.ArgumentException("Invalid enumerator type");
            }
        }

        /// <summary>
        /// The enumerator type is passed on without a check here. The CLR types are mapped to model
        /// object type codes before the request is built.
        /// </summary>
        internal ModelObjectEnumerator(EnumeratorTypeEnum type, Type[] typeFilter)
        {
            _enumeratorType = type;
            var objectTypesEnumArray = TypeMapper.MapTypesToIntList(typeFilter);
            GetAllFromDatabaseByObjectTypeArray(type, objectTypesEnumArray);
        }

        private void GetAllFromDatabaseByObjectTypeArray(EnumeratorTypeEnum type,
            ModelObject.ModelObjectEnum[] objectTypesArray)
        {
            var enumerator = new dotEnumerator_t { Filter = type, nObjectToStart = 0, aObjectTypes = MakeObjectEnumArray(objectTypesArray) };
            GetAllFromDatabase(enumerator);
        }

        /// <summary>
        /// Only FILTERED_OBJECTS_WITH_TYPE is accepted. The object type is sent in SubFilter rather
        /// than in aObjectTypes, together with the filter name.
        /// </summary>
        internal ModelObjectEnumerator(EnumeratorTypeEnum type, ModelObject.ModelObjectEnum objectType, string Parameter)
        {
            _enumeratorType = type;
            if(type == EnumeratorTypeEnum.FILTERED_OBJECTS_WITH_TYPE)
            {
                GetAllFromDatabase(new dotEnumerator_t() { Filter = type, SubFilter = (int)objectType, nObjectToStart = 0, aFilterName = Parameter });
            }
            else
                throw new System.ArgumentException("Invalid argument type");        
        }

        /// <summary>
        /// Chains with null, which keeps SelectInstances at its default, and false for the
        /// created-and-deleted flag.
        /// </summary>
        internal ModelObjectEnumerator(EnumeratorTypeEnum type, IEnumerable<ModelObject.ModelObjectEnum> objectTypes, string Parameter)
            : this(type, objectTypes, Parameter, null, false)
        {

        }

        internal ModelObjectEnumerator(EnumeratorTypeEnum type, IEnumerable<ModelObject.ModelObjectEnum> objectTypes, string Parameter, bool? selectInstancesDefault, bool returnAlsoIfObjectIsCreatedAndDeletedAfterEvent)
        {
            // SelectInstances is set before GetAllFromDatabase runs, because in AutoFetch mode its
            // value is read during that call.
            if (selectInstancesDefault != null)
            {
                SelectInstances = selectInstancesDefault.Value;
            }

            _enumeratorType = type;
            switch(type)
            {
                case EnumeratorTypeEnum.MODIFIED_OBJECTS_AFTER_STAMP :
                case EnumeratorTypeEnum.DELETED_OBJECTS_AFTER_STAMP :
                case EnumeratorTypeEnum.ATTRIBUTE_MODIFIED_OBJECTS_AFTER_STAMP :
                case EnumeratorTypeEnum.NUMBERING_MODIFIED_OBJECTS_AFTER_STAMP :
                case EnumeratorTypeEnum.CREATED_OBJECTS_AFTER_STAMP :
                case EnumeratorTypeEnum.PHASE_MODIFIED_OBJECTS_AFTER_STAMP :
                case EnumeratorTypeEnum.OBJECTS_WITH_ANY_MODIFICATION_AFTER_STAMP :
                    // Parameter is the modification stamp string. A null objectTypes leaves
                    // aObjectTypes null, so the request carries no type restriction.
                    GetAllFromDatabase(new dotEnumerator_t() { Filter = type, nObjectToStart = 0, ModificationStamp = Parameter, ReturnAlsoIfObjectIsCreatedAndDeletedAfterEvent = returnAlsoIfObjectIsCreatedAndDeletedAfterEvent, aObjectTypes = MakeObjectEnumArray(objectTypes) });
                    break;
                default :
                    throw new System.ArgumentException("Invalid argument type");
            }
        }

        /// <summary>
        /// The two integer stamps are turned into the string form through
        /// ModificationStamp(...).Guid. No type filter is sent.
        /// </summary>
        internal ModelObjectEnumerator(EnumeratorTypeEnum type, int modStamp, int saveStamp)
        {
            _enumeratorType = type;
            switch(type)
            {
                case EnumeratorTypeEnum.MODIFIED_OBJECTS_AFTER_STAMP :
                case EnumeratorTypeEnum.DELETED_OBJECTS_AFTER_STAMP :
                case EnumeratorTypeEnum.ATTRIBUTE_MODIFIED_OBJECTS_AFTER_STAMP :
                case EnumeratorTypeEnum.NUMBERING_MODIFIED_OBJECTS_AFTER_STAMP :
                case EnumeratorTypeEnum.CREATED_OBJECTS_AFTER_STAMP :
                case EnumeratorTypeEnum.PHASE_MODIFIED_OBJECTS_AFTER_STAMP :
                case EnumeratorTypeEnum.OBJECTS_WITH_ANY_MODIFICATION_AFTER_STAMP :
                    GetAllFromDatabase(new dotEnumerator_t() { Filter = type, nObjectToStart = 0, ModificationStamp = new ModificationStamp(modStamp, saveStamp).Guid });
                    break;
                default :
                    throw new System.ArgumentException("Invalid enumerator type");
            }
        }

        /// <summary>
        /// Unlike the overload above, PHASE_MODIFIED_OBJECTS_AFTER_STAMP is not in this list and
        /// throws.
        /// </summary>
        internal ModelObjectEnumerator(EnumeratorTypeEnum type, IEnumerable<ModelObject.ModelObjectEnum> objectTypes, int modStamp, int saveStamp)
        {
            _enumeratorType = type;
            switch(type)
            {
                case EnumeratorTypeEnum.MODIFIED_OBJECTS_AFTER_STAMP :
                case EnumeratorTypeEnum.DELETED_OBJECTS_AFTER_STAMP :
                case EnumeratorTypeEnum.ATTRIBUTE_MODIFIED_OBJECTS_AFTER_STAMP :
                case EnumeratorTypeEnum.NUMBERING_MODIFIED_OBJECTS_AFTER_STAMP :
                case EnumeratorTypeEnum.CREATED_OBJECTS_AFTER_STAMP :
                case EnumeratorTypeEnum.OBJECTS_WITH_ANY_MODIFICATION_AFTER_STAMP : 
                    GetAllFromDatabase(new dotEnumerator_t() { Filter = type, nObjectToStart = 0, ModificationStamp = new ModificationStamp(modStamp, saveStamp).Guid, aObjectTypes = MakeObjectEnumArray(objectTypes) });
                    break;
                default :
                    throw new System.ArgumentException("Invalid enumerator type");
            }
        }

        /// <summary>
        /// Uses the given lists directly instead of copying them, so later changes the caller makes
        /// to them show through this enumerator. It expects identifiers to hold Identifier
        /// instances and types to hold ModelObjectEnum values at the same indices.
        /// </summary>
        internal ModelObjectEnumerator(ArrayList identifiers, ArrayList types)
        {
            _objectIdentifiers = identifiers;
            _objectTypes = types;
        }
        #endregion

        /// <summary>
        /// Returns null for null input. Otherwise it copies the types into a 500-slot array and
        /// leaves the unused slots at the enum's default value. More than 500 types makes
        /// Array.Copy throw ArgumentException.
        /// </summary>
        private static ModelObject.ModelObjectEnum[] MakeObjectEnumArray(IEnumerable<ModelObject.ModelObjectEnum> types)
        {
            if(types == null)
                return null;

            ModelObject.ModelObjectEnum[] enumsArray = new ModelObject.ModelObjectEnum[DefaultEnumObjectTypesArraySize];
            var compatibleSizedArray = types.ToArray();
            Array.Copy(compatibleSizedArray, enumsArray, compatibleSizedArray.Length);

            return enumsArray;
        }

        /// <summary>
        /// Creates a new Model on each call. In DELETED_OBJECTS_AFTER_STAMP mode it also passes the
        /// type recorded at that index. SelectInstances chooses between model.SelectModelObject and
        /// ModelObjectFactory.GetCorrectInstance.
        /// </summary>
        private ModelObject SelectObject(int index)
        {
            ModelObject tmpObject;
            Model model = new Model();

            if (SelectInstances)
            {
                tmpObject = _enumeratorType == EnumeratorTypeEnum.DELETED_OBJECTS_AFTER_STAMP ? model.SelectModelObject((Identifier)_objectIdentifiers[index], (ModelObject.ModelObjectEnum)_objectTypes[index]) : model.SelectModelObject((Identifier)_objectIdentifiers[index]);
            }
            else
            {
                tmpObject = _enumeratorType == EnumeratorTypeEnum.DELETED_OBJECTS_AFTER_STAMP ? ModelObjectFactory.GetCorrectInstance(model, (Identifier)_objectIdentifiers[index], (ModelObject.ModelObjectEnum)_objectTypes[index], 0) : ModelObjectFactory.GetCorrectInstance(model, (Identifier)_objectIdentifiers[index]);
            }

            return tmpObject;
        }

        /// <summary>
        /// Appends every matching object to the two parallel lists, in the order the calls return
        /// them.
        /// </summary>
        private void GetAllFromDatabase(dotEnumerator_t enumerator)
        {
            if(AutoFetch)
            {
                GetAllFromDB_FAST(ref enumerator);
                return;
            }

            // The client id is set once, before the loop, and stays on the request for every batch
            // call.
            enumerator.ClientId = dotClientId_t.GetClientId();

            ICDelegate del = DelegateProxy.Delegate;
            // Each call returns one batch. Incrementing nObjectToStart per copied object makes the
            // next call resume after it: for example, a first batch of 100 leaves nObjectToStart
            // at 100, so the second call starts at the 101st object.
            while (del.ExportEnumerateObjects(ref enumerator) > 0)
            {
                for (int i = 0; i < enumerator.nObjects; ++i)
                {
                    dotIdentifier_t objId = enumerator.aObjects[i];
                    Identifier id = new Identifier();
                    objId.FromStruct(id);
                    _objectIdentifiers.Add(id);
                    _objectTypes.Add(enumerator.aObjectTypes[i]);
                    ++enumerator.nObjectToStart;
                }

                // Stops once no objects remain, even if the call itself still returned a positive
                // value.
                if (0 >= enumerator.MoreObjectsLeft)
                    break;
            }
        }


        /// <summary>
        /// Fetches all matching objects as ready instances in one call. It records only their
        /// identifier IDs, so GetSize and MoveNext use the snapshot's count.
        /// </summary>
        private void GetAllFromDB_FAST(ref dotEnumerator_t enumerator)
        {
            enumerator.ClientId = dotClientId_t.GetClientId();
            ICDelegate del = DelegateProxy.Delegate;

            Tekla.Technology.Serialization.Serializable<List<ModelObject>> serializableWrapper = del.ExportGetSnapshotFromDatabase(ref enumerator, SelectInstances);

            // Casting to object makes this a reference comparison, which bypasses any == overload
            // on the wrapper type. A null wrapper leaves both lists empty.
            if ((object)serializableWrapper != null)
            {
                // A non-null _serializedObjects is what makes Current read from the snapshot
                // instead of calling SelectObject.
                if (_serializedObjects == null)
                {
                    _serializedObjects = new List<ModelObject>();
                }

                var modelObjects = serializableWrapper.Value;
                if(modelObjects != null)
                {
                    _serializedObjects.AddRange(modelObjects);
                    foreach (ModelObject modelObject in modelObjects)
                    {
                        _objectIdentifiers.Add(modelObject.Identifier.ID);
                    }
                }
            }
        }

        private static dotPoint_t dotPointFromPoint(Point p)
        {
            dotPoint_t tmp = new dotPoint_t();
            tmp.ToStruct(p);
            return tmp;
        }

        #region Enumeration
        /// <summary>
        /// Always advances, even past the end. It returns false once the index reaches the count:
        /// with two objects the calls return true, true, false. Clearing the cache makes the next
        /// Current build the new element.
        /// </summary>
        public bool MoveNext()
        {
            bool retval = true;
            _currentItem++;
            _currentSelected = null;
            if (_currentItem >= _objectIdentifiers.Count) retval = false;
            return retval;
        }

        /// <summary>
        /// Only rewinds the cursor; the fetched lists are kept and are not queried again.
        /// </summary>
        public void Reset()
        {
            _currentSelected = null;
            _currentItem = -1;
        }

        public int GetSize()
        {
            return _objectIdentifiers.Count;
        }

        private List<ModelObject> _serializedObjects;
        private readonly EnumeratorTypeEnum _enumeratorType;
        private ModelObject _currentSelected = null;

        /// <summary>
        /// Gets the current element in the collection.
        /// </summary>
        public ModelObject Current
        {
            get
            {
                // Out of range, or before the first MoveNext, this returns null. Otherwise the
                // object is built on the first read and the same instance is returned until the
                // cursor moves.
                if (_currentItem >= 0 && _currentItem < _objectIdentifiers.Count && _currentSelected == null)
                {
                    _currentSelected = _serializedObjects == null ? SelectObject(_currentItem) : _serializedObjects[_currentItem];
                }

                return _currentSelected;
            }
        }

        object IEnumerator.Current
        {
            get { return (object)Current; }
        }

        /// <summary>
        /// Returns this instance, so the position is shared. A second foreach over the same
        /// enumerator continues from where the first one stopped unless Reset is called.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return (IEnumerator)this;
        }

        #endregion

    }
}
