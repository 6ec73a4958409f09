// Stand-in for the CAD application's model history and model events: modification stamps, the objects changed after a stamp, object phases, and the events it raises to the API's registered clients.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Xml;
using GarlaDor.Internal;
using GarlaDor.Model;
using GarlaDor.ModelInternal;

namespace GarlaDorHost
{
    /// <summary>dotExportGetCommitData: out the changed object's identifier, type, subtype, commit type and source type.</summary>
    public delegate int CommitDataEntry(IntPtr identifier, IntPtr type, IntPtr subType, IntPtr commitType, IntPtr sourceType);

    /// <summary>What a change did to an object; the first three are the API's commit types (ChangeData.ChangeTypeEnum).</summary>
    public enum ChangeKind
    {
        Insert = 1,
        Modify,
        Delete,
        Attribute,
        Phase,
    }

    /// <summary>A change to an object at a modification stamp, and its time (seconds since 1970, UTC).</summary>
    [DataContract]
    public sealed class Change
    {
        [DataMember]
        public int Stamp;

        [DataMember]
        public int Id;

        [DataMember]
        public string Guid;

        [DataMember]
        public ModelObject.ModelObjectEnum Type;

        [DataMember]
        public ChangeKind Kind;

        [DataMember]
        public long Time;
    }

    /// <summary>
    /// The model's history, kept in history.xml in the model folder (written on commit and save):
    /// the modification stamp (one a change), the save stamp and the stamp saved at, the stamps kept
    /// by name, the changes, the objects' phases and the tasks' objects.
    /// </summary>
    [DataContract]
    public sealed class ChangeHistory
    {
        public const string FileName = "history.xml";

        [DataMember]
        public int ModificationStamp;

        [DataMember]
        public int SaveStamp;

        /// <summary>The modification stamp at the last save (the model as written out).</summary>
        [DataMember]
        public int SavedAtStamp;

        /// <summary>Stamps that clients keep under a name (their GUID strings).</summary>
        [DataMember]
        public Dictionary<string, string> NamedStamps = new Dictionary<string, string>();

        [DataMember]
        public List<Change> Changes = new List<Change>();

        /// <summary>Phase numbers by object ID; an object without one is in the model's current phase.</summary>
        [DataMember]
        public Dictionary<int, int> Phases = new Dictionary<int, int>();

        /// <summary>The IDs of the objects attached to a task, by the task's ID.</summary>
        [DataMember]
        public Dictionary<int, List<int>> TaskObjects = new Dictionary<int, List<int>>();

        public static ChangeHistory Open(string folder)
        {
            string file = Path.Combine(folder, FileName);
            if (!File.Exists(file))
            {
                return new ChangeHistory();
            }
            using (XmlReader reader = XmlReader.Create(file))
            {
                return (ChangeHistory)new DataContractSerializer(typeof(ChangeHistory)).ReadObject(reader);
            }
        }

        public void Save(string folder)
        {
            using (XmlWriter writer = XmlWriter.Create(Path.Combine(folder, FileName), new XmlWriterSettings { Indent = true }))
            {
                new DataContractSerializer(typeof(ChangeHistory)).WriteObject(writer, this);
            }
        }
    }

    public sealed partial class Application
    {
        /// <summary>The user's selection in the model views: identifiers in this file of the model folder; a change to it is a selection change.</summary>
        private const string SelectionFile = "selection.txt";

        /// <summary>The name the API's event callback is registered under (DotNetKit.Callback).</summary>
        private const string EventCallback = "GarlaDor.ModelInternal.EventHandler.OnEvent";

        private ChangeHistory history;

        /// <summary>Changes not yet reported to the clients, reported on commit (the events' thread takes them; also the lock of the events' order).</summary>
        private readonly Queue<Change> uncommitted = new Queue<Change>();

        private MethodInfo onEvent;
        private System.Threading.Tasks.Task lastEvent = System.Threading.Tasks.Task.FromResult(0);
        private FileSystemWatcher selection;

        private void RegisterHistory()
        {
            history = ChangeHistory.Open(ModelFolder);
            onEvent = typeof(GarlaDor.Model.Model).Assembly.GetTypes().SelectMany(type => type.GetMethods(BindingFlags.Public | BindingFlags.Static))
                .First(method => method.GetCustomAttribute<DotNetKit.CallbackAttribute>()?.Name == EventCallback);
            Register("dotExportGetModificationStamp", Struct((ref dotModificationStamp_t stamp) =>
            {
                stamp.CurrentModStamp = history.ModificationStamp;
                stamp.CurrentSaveStamp = history.SaveStamp;
                return 1;
            }));
            Register("dotExportGetModificationStampGuid", (buffer, unused) => WriteString(buffer, 1024, new GarlaDor.Model.History.ModificationStamp(history.ModificationStamp, history.SaveStamp).Guid));
            Register("dotExportGetWriteOutStampGuid", (buffer, unused) => WriteString(buffer, 1024, new GarlaDor.Model.History.ModificationStamp(history.SavedAtStamp, history.SaveStamp).Guid));
            Register("dotExportGetSetModstamp", Struct((ref dotModStamp_t stamp) =>
            {
                if (stamp.Direction == dotModStamp_t.ActionEnum.WRITE)
                {
                    history.NamedStamps[stamp.aName] = stamp.aValue;
                }
                else
                {
                    stamp.aValue = history.NamedStamps.TryGetValue(stamp.aName, out string value) ? value : string.Empty;
                }
                return 1;
            }));
            RegisterWithMoreArguments("dotExportGetCommitData", new CommitDataEntry((identifier, type, subType, commitType, sourceType) =>
            {
                Change change;
                lock (uncommitted)
                {
                    if (uncommitted.Count == 0)
                    {
                        return 0;
                    }
                    change = uncommitted.Dequeue();
                }
                Marshal.StructureToPtr(new dotIdentifier_t { ID = change.Id, aGUID = change.Guid }, identifier, false);
                Marshal.WriteInt32(type, (int)change.Type);
                Marshal.WriteInt32(subType, 0);
                Marshal.WriteInt32(commitType, (int)(change.Kind > ChangeKind.Delete ? ChangeKind.Modify : change.Kind));
                Marshal.WriteInt32(sourceType, (int)ChangeData.ChangeSourceTypeEnum.LOCAL);
                return 1;
            }));
            RegisterWithMoreArguments("dotExportGetObjectLastModified", new Entry3((identifier, time, locallyModified) =>
            {
                StoredObject stored = Find(Marshal.PtrToStructure<dotIdentifier_t>(identifier));
                if (stored == null)
                {
                    return 0;
                }
                // The time of the object's last change (none before its first), locally modified while that change is unsaved.
                Change last = history.Changes.LastOrDefault(change => change.Id == stored.Id);
                Marshal.WriteInt32(time, (int)(last?.Time ?? 0));
                Marshal.WriteInt32(locallyModified, last?.Stamp > history.SavedAtStamp ? 1 : 0);
                return 1;
            }));
            selection = new FileSystemWatcher(ModelFolder, SelectionFile) { EnableRaisingEvents = true };
            selection.Changed += (sender, arguments) => RaiseEvent("OnSelectionChange");
            selection.Created += (sender, arguments) => RaiseEvent("OnSelectionChange");
        }

        /// <summary>Records a change to the object at the next modification stamp; the commit data takes those of model objects (the project info has no type: the clients hear of its change at once).</summary>
        private void Changed(StoredObject stored, ChangeKind kind)
        {
            var change = new Change { Stamp = ++history.ModificationStamp, Id = stored.Id, Guid = stored.Guid, Type = stored.Type.PrimaryType, Kind = kind, Time = DateTimeOffset.UtcNow.ToUnixTimeSeconds() };
            history.Changes.Add(change);
            if (change.Type == ModelObject.ModelObjectEnum.UNKNOWN)
            {
                RaiseEvent("OnProjectInfoChanged");
                return;
            }
            lock (uncommitted)
            {
                uncommitted.Enqueue(change);
            }
        }

        /// <summary>Deletes the object, a change of its own; false when there is none.</summary>
        private bool Deleted(StoredObject stored)
        {
            if (stored == null)
            {
                return false;
            }
            Changed(stored, ChangeKind.Delete);
            history.Phases.Remove(stored.Id);
            history.TaskObjects.Remove(stored.Id);
            return model.Objects.Remove(stored);
        }

        /// <summary>On commit: the history is kept, and the clients hear of the changed objects, then of the commit.</summary>
        private void Committed()
        {
            history.Save(ModelFolder);
            if (uncommitted.Count > 0)
            {
                RaiseEvent("OnModelObjectChanged");
            }
            RaiseEvent("OnDbCommit");
        }

        /// <summary>On save: the save stamp goes up and the history is kept.</summary>
        private void Saved()
        {
            history.SaveStamp++;
            history.SavedAtStamp = history.ModificationStamp;
            history.Save(ModelFolder);
        }

        /// <summary>
        /// Calls the API's event callback with the event's name, as the application does, after the
        /// entry that caused it has answered; events go out one at a time in order.
        /// </summary>
        private void RaiseEvent(string name)
        {
            lock (uncommitted)
            {
                lastEvent = lastEvent.ContinueWith(previous => onEvent.Invoke(null, new object[] { name }));
            }
        }

        /// <summary>
        /// The objects changed after the enumerator's stamp (all changes for no stamp), of the types
        /// listed (up to the first UNKNOWN; any type for none): modified (created or modified),
        /// created, deleted (not those created after the stamp, unless asked), with attributes or
        /// phase changed, or changed in any way; by filter name, the modified ones the filter passes.
        /// The model numbers nothing, so no object has its numbering changed.
        /// </summary>
        private List<StoredObject> EnumerateModified(ref dotEnumerator_t enumerator)
        {
            string hex = (enumerator.ModificationStamp ?? string.Empty).Replace("-", string.Empty);
            int stamp = hex.Length == 32 ? int.Parse(hex.Substring(24), NumberStyles.HexNumber, CultureInfo.InvariantCulture) : 0;
            var types = (enumerator.aObjectTypes ?? new ModelObject.ModelObjectEnum[0]).TakeWhile(type => type != ModelObject.ModelObjectEnum.UNKNOWN).ToList();
            var kinds = new List<ChangeKind>();
            switch (enumerator.Filter)
            {
                case ModelObjectEnumerator.EnumeratorTypeEnum.MODIFIED_OBJECTS_AFTER_STAMP:
                case ModelObjectEnumerator.EnumeratorTypeEnum.MODIFIED_OBJECTS_BY_FILTER_NAME:
                    kinds.AddRange(new[] { ChangeKind.Insert, ChangeKind.Modify });
                    break;
                case ModelObjectEnumerator.EnumeratorTypeEnum.CREATED_OBJECTS_AFTER_STAMP:
                    kinds.Add(ChangeKind.Insert);
                    break;
                case ModelObjectEnumerator.EnumeratorTypeEnum.DELETED_OBJECTS_AFTER_STAMP:
                    kinds.Add(ChangeKind.Delete);
                    break;
                case ModelObjectEnumerator.EnumeratorTypeEnum.ATTRIBUTE_MODIFIED_OBJECTS_AFTER_STAMP:
                    kinds.Add(ChangeKind.Attribute);
                    break;
                case ModelObjectEnumerator.EnumeratorTypeEnum.PHASE_MODIFIED_OBJECTS_AFTER_STAMP:
                    kinds.Add(ChangeKind.Phase);
                    break;
                case ModelObjectEnumerator.EnumeratorTypeEnum.OBJECTS_WITH_ANY_MODIFICATION_AFTER_STAMP:
                    kinds.AddRange(new[] { ChangeKind.Insert, ChangeKind.Modify, ChangeKind.Attribute, ChangeKind.Phase });
                    break;
            }
            List<Change> after = history.Changes.Where(change => change.Stamp > stamp && (types.Count == 0 || types.Contains(change.Type))).ToList();
            if (enumerator.Filter == ModelObjectEnumerator.EnumeratorTypeEnum.DELETED_OBJECTS_AFTER_STAMP)
            {
                bool createdToo = enumerator.ReturnAlsoIfObjectIsCreatedAndDeletedAfterEvent;
                return after.Where(change => change.Kind == ChangeKind.Delete && (createdToo || !after.Any(created => created.Id == change.Id && created.Kind == ChangeKind.Insert)))
                    .Select(change => new StoredObject { Id = change.Id, Guid = change.Guid, Type = new dotModelObjectType_t { PrimaryType = change.Type } }).ToList();
            }
            ObjectFilter filter = enumerator.Filter == ModelObjectEnumerator.EnumeratorTypeEnum.MODIFIED_OBJECTS_BY_FILTER_NAME ? ObjectFilter.Open(ModelFolder, enumerator.aFilterName ?? string.Empty) : null;
            var changed = new HashSet<int>(after.Where(change => kinds.Contains(change.Kind)).Select(change => change.Id));
            return model.Objects.Where(stored => changed.Contains(stored.Id) && (filter == null || filter.Matches(stored))).ToList();
        }
    }
}
