/*
 * Loads the ids of drawing objects from the host database when the enumerator is built, then hands
 * them out through the IEnumerator protocol. The constructors call GetAllFromDB, which fills a
 * dotEnumerator_t from the given identifiers, exports the type filter, and then either takes one
 * snapshot (AutoFetch) or pages through results into _ObjectIDs and _ObjectTypes. MoveNext and
 * Reset only move CurrentItem and clear CurrentSelected. Subclasses implement GetCurrent to turn
 * the current id into an object, caching it in CurrentSelected.
 */
using GarlaDor.DrawingInternal;

namespace GarlaDor.Drawing;

using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using System;

[Serializable()]
#pragma warning disable CS0618 // Type or member is obsolete
[ClassInterface(ClassInterfaceType.AutoDual)]
#pragma warning restore CS0618 // Type or member is obsolete
[GuidAttribute("AE222A86-26E0-434B-8742-8B54E55C3F86")]
public abstract class DrawingEnumeratorBase : IEnumerator
{
    /// <summary>
    /// Starting capacity of both id lists; the paged path raises it when a page reports more
    /// objects.
    /// </summary>
    internal static readonly int ENUM_DEFAULT_SIZE = 100;

    /// <summary>
    /// Passed with the sub type to the dotEnumerator_t constructor to choose what the query
    /// enumerates.
    /// </summary>
    internal enum EnumeratorTypeEnum
    {
        ALL_SELECTED = 1,
        ALL_OBJECTS = 2,
        PICKED_OBJECTS = 6,
        ALL_RELATED_OBJECTS = 8,
        OBJECTS_BASED_ON_MODELIDENTIFIER = 18,
        ANNOTATION_OBJECTS = 24,
        ALL_ANNOTATION_SELECTED = 32
    }

    internal enum EnumeratorSubTypeEnum
    {
        ALL_CHILDREN = 0,
        ALL_GRAND_CHILDREN = 1
    }

    /// <summary>
    /// Ids in retrieval order; in the paged path _ObjectTypes holds the type for the same index,
    /// and both are indexed by CurrentItem.
    /// </summary>
    internal ArrayList _ObjectIDs = new ArrayList(ENUM_DEFAULT_SIZE);
    internal ArrayList _ObjectTypes = new ArrayList(ENUM_DEFAULT_SIZE);
    /// <summary>
    /// -1 means before the first item, so the first MoveNext moves to index 0.
    /// </summary>
    internal int CurrentItem = -1;
    /// <summary>
    /// Cache of the object built for CurrentItem; cleared by MoveNext and Reset so the next Current
    /// read builds the new item.
    /// </summary>
    internal object CurrentSelected = null;
    /// <summary>
    /// These stay null unless the AutoFetch snapshot succeeds, and subclasses use that null to
    /// decide whether to build objects from ids.
    /// </summary>
    internal List<DrawingObject> SerializedObjects = null;
    internal List<Drawing> SerializedDrawings = null;
    /// <summary>
    /// Passed to the snapshot export and read by subclasses before calling Select; the snapshot
    /// path sets it false when no father and no drawing id are given.
    /// </summary>
    public bool SelectInstances = true;

    /// <summary>
    /// Indicates if automatic polling should be performed for the enumerator.
    /// </summary>
    public static bool AutoFetch { get; set; } = false;

    /// <summary>
    /// The whole fetch runs inside the constructor, so a built enumerator already holds its
    /// complete id list.
    /// </summary>
    internal DrawingEnumeratorBase(EnumeratorTypeEnum Type, EnumeratorSubTypeEnum SubType, Identifier FatherIdentifier, Identifier DrawingIdentifier, Type[] types)
    {
        this.GetAllFromDB(Type, SubType, FatherIdentifier, DrawingIdentifier, null, types);
    }

    internal DrawingEnumeratorBase(EnumeratorTypeEnum Type, EnumeratorSubTypeEnum SubType, Identifier FatherIdentifier, Identifier DrawingIdentifier, Identifier ModelObjectIdentifier, Type[] types)
    {
        this.GetAllFromDB(Type, SubType, FatherIdentifier, DrawingIdentifier, ModelObjectIdentifier, types);
    }

    /// <summary>
    /// Fetches a full snapshot in one call and keeps the deserialized objects. Ids and objects are
    /// added in the same order, so SerializedObjects[i] and SerializedDrawings[i] match
    /// _ObjectIDs[i], the list of the other kind holding null there. Items that are neither
    /// Drawing nor DrawingObject are dropped from all lists.
    /// </summary>
    private bool GetAllFromDB_FAST(ref dotEnumerator_t Enumerator)
    {
        bool ReturnValue = false;
        Enumerator.ClientId = dotClientId_t.GetClientId();

        List<object> Outlist = new List<object>();
        if (Enumerator.FatherId.ID == 0 && Enumerator.DrawingId.ID == 0)
        {
            // Instances will be selected before being deserialized
            SelectInstances = false;
        }
        // A result above 0 counts as success; on failure Outlist is ignored and the serialized
        // lists stay null.
        if (DelegateProxy.Delegate.ExportGetSnapshotFromDatabase(ref Enumerator, ref Outlist, SelectInstances) > 0)
        {
            // Created only after a successful export, so a failed snapshot leaves subclasses on
            // the id-based path.
            if (SerializedObjects == null)
                SerializedObjects = new List<DrawingObject>();
            if (SerializedDrawings == null)
                SerializedDrawings = new List<Drawing>();

            foreach (object o in Outlist)
            {
                if (o is Drawing)
                {
                    this.SerializedDrawings.Add(o as Drawing);
                    this.SerializedObjects.Add(null);
                    this._ObjectIDs.Add((o as Drawing).Identifier.ID);
                }
                else if (o is DrawingObject)
                {
                    this.SerializedDrawings.Add(null);
                    this.SerializedObjects.Add(o as DrawingObject);
                    this._ObjectIDs.Add((o as DrawingObject).Identifier.ID);
                }
            }
            ReturnValue = true;
        }

        return ReturnValue;
    }

    private bool GetAllFromDB(ref dotEnumerator_t Enumerator, Type[] TypeFilter)
    {
        bool ReturnValue = false;

        // The type filter is exported before either path runs; only the paged path reads it back,
        // at the end.
        ListExporter.ExportIntList(TypeMapper.MapTypesToIntList(TypeFilter));

        if (AutoFetch)
        {
            ReturnValue = GetAllFromDB_FAST(ref Enumerator);
        }
        else
        {
            // Each call returns one page of nObjects ids and types. The loop ends when the export
            // returns 0 or less, or after the page whose MoreObjectsLeft is 0 or less. If a page
            // of 100 reports MoreObjectsLeft 1, nObjectToStart ends at 100 and the next call
            // resumes there.
            while ((DelegateProxy.Delegate.ExportEnumerateObjects(ref Enumerator) > 0) && (!ReturnValue))
            {
                if (this._ObjectIDs.Capacity < Enumerator.nObjects)
                {
                    this._ObjectIDs.Capacity = Enumerator.nObjects;
                    this._ObjectTypes.Capacity = Enumerator.nObjects;
                }
                for (int i = 0; i < Enumerator.nObjects; i++)
                {
                    this._ObjectIDs.Add(Enumerator.aObjectIDs[i]);
                    this._ObjectTypes.Add(Enumerator.aObjectTypes[i]);
                    // Advanced per copied item so the next export call starts after the last id
                    // received.
                    Enumerator.nObjectToStart++;
                }
                if (Enumerator.MoreObjectsLeft <= 0)
                {
                    ReturnValue = true;
                }
            }

            // Reads the exported filter back and discards the result, pairing the export made
            // above.
            ListExporter.ImportIntList();
        }
        return ReturnValue;
    }

    private bool GetAllFromDB(EnumeratorTypeEnum Type, EnumeratorSubTypeEnum SubType, Identifier FatherId, Identifier DrawingIdentifier, Identifier ModelObjectIdentifier, Type[] types)
    {
        dotEnumerator_t Enumerator = new dotEnumerator_t(Type, SubType);
        if (FatherId != null)
            Enumerator.FatherId.ToStruct(FatherId);
        if (DrawingIdentifier != null)
            Enumerator.DrawingId.ToStruct(DrawingIdentifier);
        // A model object id is passed only when it is given and valid.
        if (ModelObjectIdentifier != null && ModelObjectIdentifier.IsValid())
            Enumerator.ModelObjectId.ToStruct(ModelObjectIdentifier);

        return this.GetAllFromDB(ref Enumerator, types);
    }

    /// <summary>
    /// With 3 ids, the calls return true, true, true, false while CurrentItem goes 0, 1, 2, 3; it
    /// stays past the end until Reset.
    /// </summary>
    public bool MoveNext()
    {
        bool ReturnValue = true;
        CurrentItem++;
        CurrentSelected = null;
        if (CurrentItem >= _ObjectIDs.Count)
            ReturnValue = false;
        return ReturnValue;
    }

    public void Reset()
    {
        CurrentSelected = null;
        CurrentItem = -1;
    }

    public int GetSize()
    {
        return _ObjectIDs.Count;
    }

    /// <summary>
    /// Returns the enumerator itself, so a second foreach continues from the current position
    /// unless Reset is called first.
    /// </summary>
    public IEnumerator GetEnumerator()
    {
        return this;
    }

    /// <summary>
    /// Delegates to GetCurrent so each subclass can offer its own typed Current.
    /// </summary>
    object IEnumerator.Current
    {
        get
        {
            return GetCurrent();
        }
    }

    protected internal abstract Object GetCurrent();
}
