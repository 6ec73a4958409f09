// Stand-in for the CAD application's hierarchies: hierarchic definitions and objects with their members, and the building hierarchy (sites, buildings, storeys, spaces).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using GarlaDor.Internal;
using GarlaDor.Model;
using GarlaDor.ModelInternal;

namespace GarlaDorHost
{
    /// <summary>
    /// A hierarchic definition or object as model.xml keeps it: its record (dotHierarchicDefinition_t
    /// or dotHierarchicObject_t, naming its definition, father and children by ID) and the
    /// identifiers of the objects added to it.
    /// </summary>
    [DataContract]
    [KnownType(typeof(dotHierarchicDefinition_t))]
    [KnownType(typeof(dotHierarchicObject_t))]
    public sealed class StoredHierarchic
    {
        [DataMember]
        public object Record;

        [DataMember]
        public List<dotIdentifier_t> Members = new List<dotIdentifier_t>();
    }

    public sealed partial class Application
    {
        /// <summary>Operations of a hierarchic record or list, as 002 numbers them (dotGraphicExportOperationEnum_t).</summary>
        private const int HierarchicCreate = 0, HierarchicSelect = 1, HierarchicModify = 2, HierarchicDelete = 3;

        /// <summary>Operations of a building hierarchy record, as 002 numbers them (dotBuildingObjectOperationsEnum).</summary>
        private const int BuildingCreate = 0, BuildingModify = 1, BuildingSelect = 2, BuildingDelete = 3;

        partial void RegisterHierarchies()
        {
            Register("dotExportHierarchicDefinition", Hierarchic<dotHierarchicDefinition_t>());
            Register("dotExportHierarchicObject", Hierarchic<dotHierarchicObject_t>());
            Register("dotExportHierarchicObjectChildrenOperation", Struct((ref dotHierarchicList_t list) =>
            {
                StoredObject father = Find(list.ModelFatherObject.Object.Identifier);
                if (!(father?.Data is StoredHierarchic held) || (list.OperationType != HierarchicCreate && list.OperationType != HierarchicDelete))
                {
                    return 0;
                }
                List<int> batch = list.aObjects.Take(list.nObjects).ToList();
                held.Members.RemoveAll(member => batch.Contains(member.ID));
                if (list.OperationType == HierarchicCreate)
                {
                    held.Members.AddRange(model.Objects.Where(stored => batch.Contains(stored.Id)).Select(stored => new dotIdentifier_t { ID = stored.Id, aGUID = stored.Guid }));
                }
                Changed(father, ChangeKind.Modify);
                return 1;
            }));
            Register("dotExportBuildingHierarchySiteOperation", Building<dotBuildingHierarchySiteOperation_t>(ModelObject.ModelObjectEnum.BUILDING_SITE));
            Register("dotExportBuildingHierarchyBuildingOperation", Building<dotBuildingHierarchyBuildingOperation_t>(ModelObject.ModelObjectEnum.BUILDING));
            Register("dotExportBuildingHierarchyStoreyOperation", Building<dotBuildingHierarchyStoreyOperation_t>(ModelObject.ModelObjectEnum.STOREY));
            Register("dotExportBuildingSpacesOperation", Building<dotBuildingSpacesSpaceOperation_t>(ModelObject.ModelObjectEnum.SPACE));
        }

        /// <summary>
        /// A hierarchic definition's or object's entry, the operation in its record: create keeps the
        /// record under a new identifier, select gives back the record held (its children as it
        /// carries them), modify replaces the record; the members added stay.
        /// </summary>
        private Entry Hierarchic<T>()
        {
            return (pointer, unused) =>
            {
                StoredObject stored = Find(Marshal.PtrToStructure<dotModelObject_t>(pointer).Object.Identifier);
                StoredHierarchic held = stored?.Data as StoredHierarchic;
                switch (Marshal.ReadInt32(pointer, (int)Marshal.OffsetOf<T>("OperationType")))
                {
                    case HierarchicCreate:
                        NewObject(pointer).Data = held = new StoredHierarchic();
                        break;
                    case HierarchicSelect when held?.Record is T:
                        Marshal.StructureToPtr((T)held.Record, pointer, false);
                        return 1;
                    case HierarchicModify when held?.Record is T:
                        SetIdentifier(pointer, stored);
                        Changed(stored, ChangeKind.Modify);
                        break;
                    default:
                        return 0;
                }
                held.Record = Marshal.PtrToStructure<T>(pointer);
                return 1;
            };
        }

        /// <summary>
        /// A site's, building's, storey's or space's entry, the operation in its record (with its
        /// id and aGuid): create keeps the record under a new identifier, select gives back the
        /// record held (found by its id, or its GUID when the id is 0), modify replaces it keeping
        /// the identifier, delete removes it.
        /// </summary>
        private Entry Building<T>(ModelObject.ModelObjectEnum type)
        {
            FieldInfo id = typeof(T).GetField("id"), guid = typeof(T).GetField("aGuid");
            return (pointer, unused) =>
            {
                object record = Marshal.PtrToStructure<T>(pointer);
                StoredObject stored = Find(new dotIdentifier_t { ID = (int)id.GetValue(record), aGUID = (string)guid.GetValue(record) });
                int operation = (int)typeof(T).GetField("OperationType").GetValue(record);
                if (operation == BuildingCreate)
                {
                    stored = new StoredObject { Id = ++model.LastId, Guid = Guid.NewGuid().ToString().ToUpperInvariant(), Type = new dotModelObjectType_t { PrimaryType = type } };
                    model.Objects.Add(stored);
                    Changed(stored, ChangeKind.Insert);
                }
                else if (!(stored?.Data is T) || operation > BuildingDelete)
                {
                    return 0;
                }
                else if (operation == BuildingDelete)
                {
                    return Deleted(stored) ? 1 : 0;
                }
                else if (operation == BuildingModify)
                {
                    Changed(stored, ChangeKind.Modify);
                }
                if (operation != BuildingSelect)
                {
                    id.SetValue(record, stored.Id);
                    guid.SetValue(record, stored.Guid);
                    stored.Data = record;
                }
                Marshal.StructureToPtr(stored.Data, pointer, false);
                return 1;
            };
        }
    }
}
