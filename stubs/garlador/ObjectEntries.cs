// Stand-in for the CAD application's answers to the entry points that insert, select, modify, delete, enumerate and report the model's objects.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using GarlaDor.Internal;
using GarlaDor.Model;
using GarlaDor.ModelInternal;

namespace GarlaDorHost
{
    public sealed partial class Application
    {
        /// <summary>Report properties that every object answers; other names read its user properties.</summary>
        private const string ReportId = "ID", ReportGuid = "GUID";

        private void RegisterObjects()
        {
            RegisterObjects<dotGrid_t>("Grid");
            RegisterObjects<dotGridPlane_t>("GridPlane");
            RegisterObjects<dotControlObject_t>("ControlPlane");
            RegisterObjects<dotFittingOrCutPlane_t>("FittingOrCutPlane");
            Register("dotExportGetDotType", Struct((ref dotModelObject_t header) =>
            {
                // The project info, held for its user properties, is no model object: it has no type.
                StoredObject stored = Find(header.Object.Identifier);
                if (stored == null || stored.Type.PrimaryType == ModelObject.ModelObjectEnum.UNKNOWN)
                {
                    return 0;
                }
                header.Type = stored.Type;
                return 1;
            }));
            Register("dotExportDeleteObject", Struct((ref dotIdentifier_t identifier) => Deleted(Find(identifier)) ? 1 : 0));
            Register("dotExportEnumerateObjects", Struct<dotEnumerator_t>(Enumerate));
            Register("dotExportGetProperties", Struct<dotGetProperties_t>(GetProperties));
            Register("dotExportSetProperty", Struct((ref dotSetProperty_t property) =>
            {
                StoredObject stored = Find(property.FatherId);
                if (stored == null)
                {
                    return 0;
                }
                stored.UserProperties[property.aName] = property.Type == 0 ? property.IntValue : property.Type == 1 ? (object)property.DoubleValue : property.aStringValue;
                Changed(stored, ChangeKind.Attribute);
                return 1;
            }));
        }

        /// <summary>
        /// The Create, Select and Modify entries of one struct type. Every object struct of the API
        /// begins with the model object header (dotModelObject_t), read and written here in place.
        /// </summary>
        private void RegisterObjects<T>(string type)
        {
            Register("dotExportCreate" + type, (pointer, unused) =>
            {
                NewObject(pointer).Data = Marshal.PtrToStructure<T>(pointer);
                return 1;
            });
            Register("dotExportSelect" + type, (pointer, unused) =>
            {
                StoredObject stored = Find(Marshal.PtrToStructure<dotModelObject_t>(pointer).Object.Identifier);
                if (!(stored?.Data is T))
                {
                    return 0;
                }
                Marshal.StructureToPtr((T)stored.Data, pointer, false);
                return 1;
            });
            Register("dotExportModify" + type, (pointer, unused) =>
            {
                StoredObject stored = Find(Marshal.PtrToStructure<dotModelObject_t>(pointer).Object.Identifier);
                if (!(stored?.Data is T))
                {
                    return 0;
                }
                stored.Data = Modified<T>(pointer, stored);
                return 1;
            });
        }

        /// <summary>A new object of the model for the struct at the pointer: the next ID and a new GUID, written into its header, and its type from there.</summary>
        private StoredObject NewObject(IntPtr pointer)
        {
            var stored = new StoredObject { Id = ++model.LastId, Guid = Guid.NewGuid().ToString().ToUpperInvariant() };
            stored.Type = SetIdentifier(pointer, stored).Type;
            model.Objects.Add(stored);
            Changed(stored, ChangeKind.Insert);
            return stored;
        }

        /// <summary>The struct at the pointer as the object's new data: it keeps its identifier, GUID and type (written into the struct's header).</summary>
        private T Modified<T>(IntPtr pointer, StoredObject stored)
        {
            dotModelObject_t header = SetIdentifier(pointer, stored);
            header.Type = stored.Type;
            Marshal.StructureToPtr(header, pointer, false);
            Changed(stored, ChangeKind.Modify);
            return Marshal.PtrToStructure<T>(pointer);
        }

        private static dotModelObject_t SetIdentifier(IntPtr pointer, StoredObject stored)
        {
            dotModelObject_t header = Marshal.PtrToStructure<dotModelObject_t>(pointer);
            header.Object.Identifier = new dotIdentifier_t { ID = stored.Id, aGUID = stored.Guid };
            Marshal.StructureToPtr(header, pointer, false);
            return header;
        }

        /// <summary>The object with the identifier's ID, or with its GUID when the ID is 0.</summary>
        private StoredObject Find(dotIdentifier_t identifier)
        {
            return model.Objects.Append(model.ProjectInfoObject).FirstOrDefault(stored => identifier.ID > 0 ? stored.Id == identifier.ID : string.Equals(stored.Guid, identifier.aGUID, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// All objects, those of the types listed (up to the first UNKNOWN), or those the named
        /// filter passes (of the SubFilter type, for FILTERED_OBJECTS_WITH_TYPE; the model keeps no
        /// modification stamps), a page of at most the struct's slots at a time from nObjectToStart.
        /// </summary>
        private int Enumerate(ref dotEnumerator_t enumerator)
        {
            List<StoredObject> found;
            switch (enumerator.Filter)
            {
                case ModelObjectEnumerator.EnumeratorTypeEnum.ALL_OBJECTS:
                    found = model.Objects;
                    break;
                case ModelObjectEnumerator.EnumeratorTypeEnum.BY_MODEL_OBJECT_TYPE:
                case ModelObjectEnumerator.EnumeratorTypeEnum.ALL_OBJECTS_WITH_TYPE:
                    var types = enumerator.aObjectTypes.TakeWhile(type => type != ModelObject.ModelObjectEnum.UNKNOWN).ToList();
                    found = model.Objects.Where(stored => types.Contains(stored.Type.PrimaryType)).ToList();
                    break;
                case ModelObjectEnumerator.EnumeratorTypeEnum.BY_FILTER_NAME:
                case ModelObjectEnumerator.EnumeratorTypeEnum.MODIFIED_OBJECTS_BY_FILTER_NAME when string.IsNullOrEmpty(enumerator.ModificationStamp):
                case ModelObjectEnumerator.EnumeratorTypeEnum.FILTERED_OBJECTS_WITH_TYPE:
                    ObjectFilter filter = ObjectFilter.Open(ModelFolder, enumerator.aFilterName ?? string.Empty);
                    if (filter == null)
                    {
                        return 0;
                    }
                    var type = (ModelObject.ModelObjectEnum)enumerator.SubFilter;
                    bool anyType = enumerator.Filter != ModelObjectEnumerator.EnumeratorTypeEnum.FILTERED_OBJECTS_WITH_TYPE;
                    found = model.Objects.Where(stored => (anyType || stored.Type.PrimaryType == type) && filter.Matches(stored)).ToList();
                    break;
                case ModelObjectEnumerator.EnumeratorTypeEnum.MODELOBJECT_CHILDREN when IsTask(enumerator.AdditionalId):
                    found = EnumerateRelated(ref enumerator);
                    break;
                case ModelObjectEnumerator.EnumeratorTypeEnum.MODELOBJECT_CHILDREN:
                    found = Children(enumerator.AdditionalId, enumerator.SubFilter);
                    if (found == null)
                    {
                        return 0;
                    }
                    break;
                case ModelObjectEnumerator.EnumeratorTypeEnum.MODELOBJECT_FATHERS:
                case ModelObjectEnumerator.EnumeratorTypeEnum.TASKS_OF_SELECTED_OBJECTS:
                case ModelObjectEnumerator.EnumeratorTypeEnum.BY_BOUNDING_BOX:
                    found = EnumerateRelated(ref enumerator);
                    break;
                case ModelObjectEnumerator.EnumeratorTypeEnum.MODIFIED_OBJECTS_AFTER_STAMP:
                case ModelObjectEnumerator.EnumeratorTypeEnum.MODIFIED_OBJECTS_BY_FILTER_NAME:
                case ModelObjectEnumerator.EnumeratorTypeEnum.CREATED_OBJECTS_AFTER_STAMP:
                case ModelObjectEnumerator.EnumeratorTypeEnum.DELETED_OBJECTS_AFTER_STAMP:
                case ModelObjectEnumerator.EnumeratorTypeEnum.ATTRIBUTE_MODIFIED_OBJECTS_AFTER_STAMP:
                case ModelObjectEnumerator.EnumeratorTypeEnum.NUMBERING_MODIFIED_OBJECTS_AFTER_STAMP:
                case ModelObjectEnumerator.EnumeratorTypeEnum.PHASE_MODIFIED_OBJECTS_AFTER_STAMP:
                case ModelObjectEnumerator.EnumeratorTypeEnum.OBJECTS_WITH_ANY_MODIFICATION_AFTER_STAMP:
                    found = EnumerateModified(ref enumerator);
                    break;
                default:
                    return 0;
            }
            List<StoredObject> page = found.Skip(enumerator.nObjectToStart).Take(enumerator.aObjects.Length).ToList();
            for (int i = 0; i < page.Count; i++)
            {
                enumerator.aObjects[i] = new dotIdentifier_t { ID = page[i].Id, aGUID = page[i].Guid };
                enumerator.aObjectTypes[i] = page[i].Type.PrimaryType;
            }
            enumerator.nObjects = page.Count;
            enumerator.MoreObjectsLeft = found.Count - enumerator.nObjectToStart - page.Count;
            return 1;
        }

        /// <summary>
        /// Reads the named properties (aName0..aName9) of the type asked for (0 int, 1 double,
        /// 2 string): user properties (Source 0), or report properties (Source 1): the object's ID
        /// and GUID, then its user properties. aSuccess tells which names answered.
        /// </summary>
        private int GetProperties(ref dotGetProperties_t properties)
        {
            StoredObject stored = Find(properties.FatherId);
            if (stored == null)
            {
                return 0;
            }
            object boxed = properties;
            for (int i = 0; i < properties.nProperties; i++)
            {
                string name = (string)Slot("aName", i).GetValue(boxed);
                object value = properties.Source == 1 && name == ReportId ? stored.Id
                    : properties.Source == 1 && name == ReportGuid ? stored.Guid
                    : properties.Source == 1 && PartReportProperty(stored, name, out object report) ? report
                    : stored.UserProperties.TryGetValue(name, out object user) ? user : null;
                if (properties.Type == 0 && value is int integer)
                {
                    properties.aIntValues[i] = integer;
                }
                else if (properties.Type == 1 && value is double number)
                {
                    properties.aDoubleValues[i] = number;
                }
                else if (properties.Type == 2 && value is string text)
                {
                    Slot("aStringValue", i).SetValue(boxed, text);
                }
                else
                {
                    continue;
                }
                properties.aSuccess[i] = 1;
            }
            properties = (dotGetProperties_t)boxed;
            return 1;
        }

        private static FieldInfo Slot(string name, int index)
        {
            return typeof(dotGetProperties_t).GetField(name + index);
        }
    }
}
