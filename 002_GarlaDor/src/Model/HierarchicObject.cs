/*
 * Represents one node in a tree of hierarchic objects: a name, a hierarchic definition, a father
 * node and a list of child nodes, plus links to other model objects. Create, select and modify
 * each pack the node into a dotHierarchicObject_t with ToStruct, set an operation code and pass it
 * to ExportHierarchicObject. Select then unpacks the answer through FromStruct. AddObjects and
 * RemoveObjects share ModifyObjectRelations, which sends the linked objects' IDs in batches
 * through ExportHierarchicObjectChildrenOperation. Father, definition and children travel only as
 * integer IDs, with 0 meaning none.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

using GarlaDor.Model;
using GarlaDor.ModelInternal;
using GarlaDor.Geometry3d;

namespace GarlaDor.Model
{
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("ACD1A001-D459-4E4C-9FC9-E05F3F2D30D9")]
    public sealed class HierarchicObject : ModelObject
    {
        /// <summary>
        /// These sizes set the fixed arrays in the structs. ToStruct allows at most this many
        /// children, and each relation batch array is allocated with this length although at most
        /// 255 slots are filled.
        /// </summary>
        internal static readonly int MAX_HIERARCHIC_CHILDREN = 256;
        internal static readonly int MAX_HIERARCHIC_LIST_OBJECTS = 256;

        private string _Name;
        private HierarchicDefinition _Definition;
        private HierarchicObject _Father;
        /// <summary>
        /// Holds hierarchic objects only, because ToStruct casts every entry to HierarchicObject.
        /// </summary>
        private ArrayList _HierarchicChildren;

        /// <summary>
        /// The name of the hierarchic object
        /// </summary>
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        /// <summary>
        /// The hierarchic definition of the hierarchic object 
        /// </summary>
        public HierarchicDefinition Definition
        {
            get { return _Definition; }
            set { _Definition = value; }
        }

        /// <summary>
        /// The hierarchic object which is the parent of this object in the hierarchy tree.
        /// </summary>
        public HierarchicObject Father
        {
            get { return _Father; }
            set { _Father = value; }
        }

        /// <summary>
        /// The hierarchic objects which are the children of this object in the hierarchy tree.
        /// </summary>
        public ArrayList HierarchicChildren
        {
            // Returns the live list, so items added through it skip the setter's filter. Any entry
            // that is not a HierarchicObject then makes ToStruct throw InvalidCastException.
            get { return _HierarchicChildren; }
            set
            {
                // Always stores a new list. A null value gives an empty list, and null entries,
                // entries without a valid identifier and entries of another type are dropped
                // silently. Elements that are not a ModelObject make the foreach cast throw.
                ArrayList validObjects = new ArrayList();

                if (value != null)
                {
                    foreach (ModelObject hier in value)
                    {
                        // Only hierarchic objects with valid identifiers are accepted.
                        if (hier != null && hier.Identifier.IsValid() && hier.GetType() == typeof(HierarchicObject))
                            validObjects.Add(hier);
                    }
                }

                _HierarchicChildren = validObjects;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public HierarchicObject()
        {
            // Starts with no definition, no father and no children, which ToStruct sends as an
            // empty name and zero IDs.
            _Name = "";
            _Definition = null;
            _Father = null;
            _HierarchicChildren = new ArrayList();
        }

        /// <summary>
        /// Constructs an object with the given identifier.
        /// </summary>
        /// <param name="ID">The identifier of the hierarchic object.</param>
        public HierarchicObject(Identifier ID)
        {
            // Only null is rejected. An identifier that is not valid is accepted, and it makes
            // Select, Modify and Delete return false.
            if (ReferenceEquals(ID, null))
                throw new ArgumentNullException("ID");

            Identifier = ID;

            _Name = "";
            _Definition = null;
            _Father = null;
            _HierarchicChildren = new ArrayList();
        }

        /// <summary>
        /// Create hierarchic object to the active model.
        /// </summary>
        public override bool Insert()
        {
            // Has no identifier check: each successful Insert creates a new object, and the
            // returned identifier replaces this object's one.
            return CreateInstance();
        }

        /// <summary>
        /// Select a hierarchic object in the active model. This method sets member Attributes 
        /// depending on the values in the model.
        /// </summary>
        public override bool Select()
        {
            bool r = false;
            // Returns false instead of throwing when the identifier is not valid.
            if (Identifier.IsValid())
                r = SelectInstance();
            return r;
        }

        /// <summary>
        /// Modify an existing hierarchic object in the active model. 
        /// Use this method, for example to rename a hierarchic object.
        /// </summary>
        public override bool Modify()
        {
            bool r = false;
            if (Identifier.IsValid())
                r = ModifyInstance();
            return r;
        }

        /// <summary>
        /// Delete a hierarchic object in the active model.
        /// </summary>
        public override bool Delete()
        {
            bool r = false;
            if (Identifier.IsValid())
                r = DeleteInstance();
            return r;
        }

        /// <summary>
        /// Adds the tekla structure objects to a hierarchic object.
        /// <remarks>
        ///	Only valid objects that are not hierarchic definitions are added.
        /// </remarks>
        /// </summary>
        public bool AddObjects(ArrayList Objects)
        {
            ArrayList validObjects = new ArrayList();
            // Objects must not be null, since foreach over null throws NullReferenceException.
            // Only objects with a valid identifier that are not hierarchic definitions are kept.
            foreach (ModelObject mo in Objects)
            {
                if (mo != null && mo.Identifier.IsValid() && mo.GetType() != typeof(HierarchicDefinition))
                    validObjects.Add(mo);
            }

            return ModifyObjectRelations(validObjects, dotObjectOperationsEnum.DOT_CREATE_OBJECT);
        }

        /// <summary>
        /// Removes the tekla structure objects from a hierarchic object
        /// <remarks>
        ///	Only valid objects that are not hierarchic definitions are removed.
        /// </remarks>
        /// </summary>
        public bool RemoveObjects(ArrayList Objects)
        {
            ArrayList validObjects = new ArrayList();
            foreach (ModelObject mo in Objects)
            {
                if (mo != null && mo.Identifier.IsValid() && mo.GetType() != typeof(HierarchicDefinition))
                    validObjects.Add(mo);
            }

            return ModifyObjectRelations(validObjects, dotObjectOperationsEnum.DOT_DELETE_OBJECT);
        }

        /// <summary>
        /// Sends the IDs in batches of at most 255. For 600 objects the loop runs with
        /// iterateObjects 0, 1 and 2, sending 255, 255 and 90 IDs that start at indices 0, 255 and
        /// 510. An empty list makes no call and returns false.
        /// </summary>
        private bool ModifyObjectRelations(IList Objects, dotObjectOperationsEnum Action)
        {
            int r = 0;
            dotHierarchicObject_t p = new dotHierarchicObject_t();
            ToStruct(ref p);

            dotHierarchicList_t childList = new dotHierarchicList_t();

            // ModelFatherObject carries this node's ModelObject struct, telling the model which
            // hierarchic object the listed objects belong to.
            childList.ModelFatherObject = p.ModelObject;

            int iterateObjects;

            if (Objects.Count > 0)
            {
                ICDelegate cDelegate = DelegateProxy.Delegate;
                //one time loop if less than 255 objs or loop through  lists of 255
                for (iterateObjects = 0; iterateObjects * 255 < Objects.Count; iterateObjects++)
                {
                    childList = new dotHierarchicList_t();
                    childList.ModelFatherObject = p.ModelObject;
                    switch (Action)
                    {
                        case dotObjectOperationsEnum.DOT_CREATE_OBJECT:
                            childList.OperationType = (int)dotGraphicExportOperationEnum_t.DOT_GEOPERATION_CREATE;
                            break;

                        case dotObjectOperationsEnum.DOT_DELETE_OBJECT:
                            childList.OperationType = (int)dotGraphicExportOperationEnum_t.DOT_GEOPERATION_DELETE;
                            break;
                        // AddObjects and RemoveObjects pass only create or delete; any other
                        // action leaves OperationType at its default value.
                        default:
                            break;
                    }
                    childList.aObjects = new int[MAX_HIERARCHIC_LIST_OBJECTS];
                    // Counts the remaining objects up to 255; with 600 objects and iterateObjects
                    // 2 this gives Math.Min(600 - 510, 255) = 90.
                    childList.nObjects = Math.Min(Objects.Count - iterateObjects * 255, 255);
                    for (int j = 0; j < Objects.Count - iterateObjects * 255 && j < 255; j++)
                    {
                        childList.aObjects[j] = ((ModelObject)Objects[j + iterateObjects * 255]).Identifier.ID;
                    }
                    // Each batch overwrites r, so the returned result reflects only the last
                    // batch.
                    r = cDelegate.ExportHierarchicObjectChildrenOperation(ref childList);
                }
            }
            return r > 0;
        }

        private bool CreateInstance()
        {
            bool r = false;
            dotHierarchicObject_t P = new dotHierarchicObject_t();
            ToStruct(ref P);
            P.OperationType = (int)dotGraphicExportOperationEnum_t.DOT_GEOPERATION_CREATE;

            if (DelegateProxy.Delegate.ExportHierarchicObject(ref P) > 0)
            {
                r = true;
                // Copies the identifier the model assigned into this object, on success only.
                P.ModelObject.Object.Identifier.FromStruct(Identifier);
            }

            return r;
        }

        private bool SelectInstance()
        {
            bool r = false;
            dotHierarchicObject_t P = new dotHierarchicObject_t();
            ToStruct(ref P);
            P.OperationType = (int)dotGraphicExportOperationEnum_t.DOT_GEOPERATION_SELECT;

            if (DelegateProxy.Delegate.ExportHierarchicObject(ref P) > 0)
            {
                // FromStruct runs before r is set, so an OverflowException thrown by it leaves
                // Select.
                FromStruct(ref P);
                r = true;
            }
            return r;
        }

        private bool ModifyInstance()
        {
            bool r = false;
            dotHierarchicObject_t P = new dotHierarchicObject_t();
            ToStruct(ref P);
            // Nothing is read back after the call, so local fields are not refreshed from the
            // model.
            P.OperationType = (int)dotGraphicExportOperationEnum_t.DOT_GEOPERATION_MODIFY;
            if (DelegateProxy.Delegate.ExportHierarchicObject(ref P) > 0)
            {
                r = true;
            }
            return r;
        }

        internal void ToStruct(ref dotHierarchicObject_t P)
        {
            base.ToStruct(ref P.ModelObject);
            P.ModelObject.Type.PrimaryType = ModelObject.ModelObjectEnum.HIERARCHIC_OBJECT;

            P.aName = _Name;

            // Only the IDs of the father and the definition are sent; a missing one is sent as 0.
            if (_Father != null)
                P.Parent = _Father.Identifier.ID;
            else
                P.Parent = 0;

            if (_Definition != null)
                P.Definition = _Definition.Identifier.ID;
            else
                P.Definition = 0;

            // More than 256 children throws OverflowException before the arrays are written;
            // exactly 256 fills the whole array.
            if (_HierarchicChildren.Count > MAX_HIERARCHIC_CHILDREN)
            {
                throw new OverflowException("Number of children of a hierarchic object exceeds the limit.");
            }

            P.nSubHierarchyIds = _HierarchicChildren.Count;
            // The array always has 256 slots, and entries past nSubHierarchyIds stay 0.
            P.aSubHierarchyIds = new int[MAX_HIERARCHIC_CHILDREN];

            for (int i = 0; i < _HierarchicChildren.Count; ++i)
                P.aSubHierarchyIds[i] = ((HierarchicObject)_HierarchicChildren[i]).Identifier.ID;
        }

        internal void FromStruct(ref dotHierarchicObject_t P)
        {
            base.FromStruct(ref P.ModelObject);

            _Name = P.aName;

            // Definition and Father come back holding only the ID; their names and other fields
            // stay at defaults until they are selected separately.
            if (P.Definition != 0)
                _Definition = new HierarchicDefinition() { Identifier = { ID = P.Definition } };
            else
                _Definition = null;

            if (P.Parent != 0)
                _Father = new HierarchicObject() {Identifier = { ID = P.Parent }};
            else
                _Father = null;

            // Clears the list in place, so a reference taken earlier from HierarchicChildren sees
            // the new contents.
            _HierarchicChildren.Clear();
            // A count of 256 or more throws OverflowException here, after the list has already
            // been cleared.
            if (P.nSubHierarchyIds < MAX_HIERARCHIC_CHILDREN)
            {
                for (int i = 0; i < P.nSubHierarchyIds; ++i)
                {
                    HierarchicObject child = new HierarchicObject() {Identifier = { ID = P.aSubHierarchyIds[i] }};
                    // Selecting each child runs its own FromStruct, which loads the whole subtree
                    // below this node. A child whose Select fails is dropped silently.
                    if (child.Select())
                        _HierarchicChildren.Add(child);
                }
            }
            else
            {
                throw new OverflowException("Number of children of a hierarchic object exceeds the limit.");
            }
        }
    }
}
