// Stand-in for the CAD application's answers to the drawing interface's entry points (part 007's CDelegateSynchronized imports): drawings, the active drawing, drawing objects, lists, enumeration, selection, automatic drawings, printing and colours.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using GarlaDor.Drawing;
using GarlaDor.DrawingInternal;
using GarlaDor.Internal;

namespace GarlaDorHost
{
    /// <summary>An entry point as the native library hands it on: its first three arguments.</summary>
    public delegate int Entry3(IntPtr first, IntPtr second, IntPtr third);

    /// <summary>An entry point as the native library hands it on: its first seven arguments.</summary>
    public delegate int Entry7(IntPtr first, IntPtr second, IntPtr third, IntPtr fourth, IntPtr fifth, IntPtr sixth, IntPtr seventh);

    public sealed partial class Application
    {
        /// <summary>What only the application does with drawings (placing views, updating, printing, automatic drawings) is written here, a line each.</summary>
        private const string DrawingLogFile = "drawings.log";

        /// <summary>The user's selection in the drawing list: drawing identifiers, split at white space.</summary>
        private const string DrawingSelectionFile = "drawingselection.txt";

        /// <summary>The drawing API's event callback, called by name as the application calls its callbacks.</summary>
        private const string DrawingEventCallback = "GarlaDor.DrawingInternal.EventHandler.OnEvent";

        /// <summary>The API's DrawingEnumeratorBase.EnumeratorTypeEnum values the enumerator answers.</summary>
        private const int AllSelected = 1, AllObjects = 2;

        /// <summary>Color indices below this are the standard colours (the API's TSDrawingColorHandler.NumberOfStandardColors); user colours follow.</summary>
        private const int StandardColorCount = 256;

        /// <summary>The characters of the buffer the API gives for a plot file name.</summary>
        private const int PlotFileNameLength = 1024;

        /// <summary>The entries that read the result as a drawing operation code although the import returns an int.</summary>
        private static readonly string[] OperationCodeByCallers = { "dotGrExportAngleDimensionHandler", "dotGrExportCurvedDimensionOrthogonalHandler", "dotGrExportCurvedDimensionRadialHandler" };

        private Drawings drawings;
        private readonly List<Type> drawingObjectTypes = new List<Type>();
        private readonly HashSet<string> drawingEntries = new HashSet<string>();
        private readonly List<Delegate> drawingHandlers = new List<Delegate>();

        /// <summary>The lists the API exported last, by list record type (points as X, Y, Z triples); the API imports them back.</summary>
        private readonly Dictionary<Type, List<object>> drawingLists = new Dictionary<Type, List<object>>();

        /// <summary>The list of a type that an import hands back once the current one is all handed back (the values after the names).</summary>
        private readonly Dictionary<Type, List<object>> queuedLists = new Dictionary<Type, List<object>>();
        private readonly HashSet<int> selectedDrawingObjects = new HashSet<int>();
        private int activeDrawing;
        private int viewObjectType, containerViewObjectType;
        private StoredDrawing changedDrawing;
        private Task drawingEvents = Task.FromResult(0);

        [DllImport("garlador_application.dll", EntryPoint = "garlador_register")]
        private static extern int RegisterEntry(string entry, Entry3 handler);

        [DllImport("garlador_application.dll", EntryPoint = "garlador_register")]
        private static extern int RegisterEntry(string entry, Entry7 handler);

        /// <summary>
        /// Answers the drawing entries: every drawing object entry and attributes entry by its
        /// shape, then the specific ones; every other dotGr entry answers failure as its callers read it.
        /// </summary>
        partial void RegisterDrawing()
        {
            Type synchronized = typeof(dotGrDrawingAttributes_t).Assembly.GetType("GarlaDor.DrawingInternal.CDelegateSynchronized");
            List<MethodInfo> imports = synchronized.GetMethods(BindingFlags.Public | BindingFlags.Static).Where(method => (method.Attributes & MethodAttributes.PinvokeImpl) != 0).ToList();
            RegisterDrawingObjects(imports);
            drawings = Drawings.Open(ModelFolder, drawingObjectTypes);

            RegisterDrawingEntry("dotGrExportDrawingHandler", Struct<dotGrDrawingAttributes_t>(DrawingOperation));
            RegisterDrawingEntry("dotGrExportDrawingHandlerHandler", Struct<dotGrDrawingHandler_t>(DrawingHandlerOperation));
            RegisterDrawingEntry("dotGrExportEnumeratorHandler", Struct<dotEnumerator_t>(EnumerateDrawingObjects));
            RegisterDrawingEntry("dotGrExportGetDotType", Struct((ref dotGrDrawingObject_t drawingObject) =>
            {
                int id = drawingObject.DatabaseObject.Identifier.ID;
                StoredDrawingObject stored = drawings.Objects.FirstOrDefault(candidate => candidate.Id == id);
                drawingObject.ObjectType = stored?.Type ?? 0;
                return stored != null ? 1 : 0;
            }));
            RegisterDrawingEntry("dotGrExportGetChangedDrawingForUpdatedEvent", Struct((ref dotGrDrawingAttributes_t attributes) =>
            {
                attributes = changedDrawing?.Data ?? attributes;
                return changedDrawing != null ? 1 : 0;
            }));
            RegisterDrawingEntry("dotGrExportDrawingObjectSelectorHandler", Struct((ref dotDrawingObjectSelector_t selector) =>
            {
                List<object> ids = TakeDrawingList(typeof(dotGrIntList_t));
                if (selector.ExtendSelection == 0)
                {
                    selectedDrawingObjects.Clear();
                }
                selectedDrawingObjects.UnionWith(ids.Cast<int>());
                if (selector.SuppressCallbacks == 0)
                {
                    RaiseDrawingEvent("OnDrawingSelectionChange");
                }
                return (int)ReturnValuesEnum.DOT_GR_OPERATION_OK;
            }));
            RegisterDrawingEntry("dotGrExportAutomationHandler", Struct((ref dotGrAutomation_t automation) =>
            {
                // The API asks for the automatic drawings of its exported model objects with query 300.
                bool done = automation.QueryType == 300;
                if (done)
                {
                    LogDrawing("automatic drawings by " + automation.FileName + " of model objects " + string.Join(" ", TakeDrawingList(typeof(dotGrIntList_t))));
                }
                automation.ReturnValue = (int)(done ? ReturnValuesEnum.DOT_GR_OPERATION_OK : ReturnValuesEnum.DOT_GR_OPERATION_FAILED);
                return 1;
            }));
            RegisterDrawingEntry("dotGrExportPrintDrawing", Struct((ref dotGrPrintDrawing_t print) =>
            {
                bool done = FindDrawing(new dotIdentifier_t { ID = print.DrawingId }) != null;
                if (done)
                {
                    LogDrawing("print drawing " + print.DrawingId + " on " + print.PrintAttributes.aPrinterInstance + " to " + print.PrintAttributes.aFileName);
                }
                print.ReturnValue = (int)(done ? ReturnValuesEnum.DOT_GR_OPERATION_OK : ReturnValuesEnum.DOT_GR_OPERATION_FAILED);
                return done ? 1 : 0;
            }));
            // A drawing's plot file: its name (the drawing's identifier when it has none), in the model's PlotFiles folder when asked for the full name.
            foreach (string entry in new[] { "dotGrExportGetDrawingExportFileName", "dotGrExportGetDrawingExportFileNameExt" })
            {
                RegisterDrawingEntry(entry, (id, name, format, revision, withoutVariables, fullName, fileName) =>
                {
                    string plotName = Marshal.PtrToStringAnsi(name);
                    plotName = string.IsNullOrEmpty(plotName) ? ((int)id).ToString(CultureInfo.InvariantCulture) : plotName;
                    return WriteString(fileName, PlotFileNameLength, (int)fullName != 0 ? Path.Combine(ModelFolder, "PlotFiles", plotName) : plotName);
                });
            }
            RegisterDrawingEntry("dotGrExportUserPropertyHandler", Struct<dotGrUserProperty_t>(DrawingUserProperty));
            RegisterDrawingEntry("dotGrExportModelDatabaseUserPropertyHandler", Struct<dotGrUserProperty_t>(DrawingUserProperty));
            RegisterDrawingLists<dotGrPointList_t>("Point", 3);
            RegisterDrawingLists<dotGrIntList_t>("Int", 1);
            RegisterDrawingLists<dotGrDoubleList_t>("Double", 1);
            RegisterDrawingLists<dotGrNativeStringList_t>("String", 1, item => Marshal.PtrToStringAnsi((IntPtr)item), item => Marshal.StringToCoTaskMemAnsi((string)item));
            RegisterColors();

            foreach (MethodInfo import in imports.Where(import => import.Name.StartsWith("dotGr") && !drawingEntries.Contains(import.Name)))
            {
                bool operationCode = AnswersOperationCode(import);
                RegisterDrawingEntry(import.Name, (pointer, unused, third) => Answer(Refuse(pointer, import), operationCode));
            }
        }

        /// <summary>
        /// The drawing object entries (dotGrExportXHandler, X an object type of the API, taking a
        /// record that begins with the database object header) and the attributes entries.
        /// Attributes come from the attribute files, which the stand-in does not have: the record
        /// keeps its values.
        /// </summary>
        private void RegisterDrawingObjects(List<MethodInfo> imports)
        {
            Type objectTypes = typeof(DrawingObject).GetNestedType("ObjectTypes", BindingFlags.NonPublic);
            viewObjectType = (int)Enum.Parse(objectTypes, "VIEW");
            containerViewObjectType = (int)Enum.Parse(objectTypes, "CONTAINER_VIEW");
            var typeByName = Enum.GetNames(objectTypes).ToDictionary(name => name.Replace("_", string.Empty), name => (int)Enum.Parse(objectTypes, name), StringComparer.OrdinalIgnoreCase);
            foreach (MethodInfo import in imports)
            {
                Match name = Regex.Match(import.Name, "^dotGrExport(\\w+?)(Attributes?)?Handler$");
                Type record = import.GetParameters().FirstOrDefault()?.ParameterType.GetElementType();
                bool operationCode = AnswersOperationCode(import);
                if (name.Success && name.Groups[2].Success)
                {
                    RegisterDrawingEntry(import.Name, (pointer, unused, third) => Answer(true, operationCode));
                }
                else if (name.Success && record != null && BeginsWithDatabaseObject(record) && typeByName.TryGetValue(name.Groups[1].Value, out int type))
                {
                    drawingObjectTypes.Add(record);
                    RegisterDrawingEntry(import.Name, (pointer, unused, third) => Answer(DrawingObjectOperation(pointer, record, type), operationCode));
                }
            }
        }

        private void RegisterDrawingEntry(string entry, Entry handler)
        {
            RegisterDrawingEntry(entry, (first, second, third) => handler(first, second));
        }

        private void RegisterDrawingEntry(string entry, Entry3 handler)
        {
            KeepDrawingEntry(entry, handler, RegisterEntry(entry, handler));
        }

        private void RegisterDrawingEntry(string entry, Entry7 handler)
        {
            KeepDrawingEntry(entry, handler, RegisterEntry(entry, handler));
        }

        /// <summary>Keeps the handler alive while the native library holds it; the library must have the entry.</summary>
        private void KeepDrawingEntry(string entry, Delegate handler, int registered)
        {
            drawingHandlers.Add(handler);
            drawingEntries.Add(entry);
            if (registered == 0)
            {
                throw new EntryPointNotFoundException("The API imports no entry " + entry + ".");
            }
        }

        /// <summary>
        /// Whether the entry's callers read its result as a drawing operation code (0 for success):
        /// the API's interface member returns one, or its callers take the int so; else non-zero is success.
        /// </summary>
        private static bool AnswersOperationCode(MethodInfo import)
        {
            Type api = typeof(dotGrDrawingAttributes_t).Assembly.GetType("GarlaDor.DrawingInternal.ICDelegate");
            MethodInfo wrapper = api.GetMethods().FirstOrDefault(method => "dotGr" + method.Name == import.Name);
            return (wrapper ?? import).ReturnType == typeof(ReturnValuesEnum) || OperationCodeByCallers.Contains(import.Name);
        }

        private static int Answer(bool done, bool operationCode)
        {
            return done == operationCode ? 0 : 1;
        }

        /// <summary>Whether the record begins with the drawing database object header (its first field, nested).</summary>
        private static bool BeginsWithDatabaseObject(Type record)
        {
            for (Type type = record; type.IsValueType && !type.IsPrimitive && !type.IsEnum; type = type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).FirstOrDefault()?.FieldType ?? typeof(int))
            {
                if (type == typeof(dotGrDatabaseObject_t))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>An entry the stand-in does not answer: a record's ReturnValue (its own, or its header's) tells failure too.</summary>
        private static bool Refuse(IntPtr pointer, MethodInfo import)
        {
            Type record = import.GetParameters().FirstOrDefault()?.ParameterType;
            if (pointer == IntPtr.Zero || record == null || !record.IsByRef)
            {
                return false;
            }
            record = record.GetElementType();
            if (BeginsWithDatabaseObject(record))
            {
                dotGrDatabaseObject_t header = Marshal.PtrToStructure<dotGrDatabaseObject_t>(pointer);
                header.ReturnValue = ReturnValuesEnum.DOT_GR_OPERATION_FAILED;
                Marshal.StructureToPtr(header, pointer, false);
            }
            else if (record.GetField("ReturnValue")?.FieldType is Type field && (field == typeof(int) || field == typeof(ReturnValuesEnum)))
            {
                Marshal.WriteInt32(pointer, Marshal.OffsetOf(record, "ReturnValue").ToInt32(), (int)ReturnValuesEnum.DOT_GR_OPERATION_FAILED);
            }
            return false;
        }

        /// <summary>The drawing with the identifier's ID, or with its GUID when the ID is 0.</summary>
        private StoredDrawing FindDrawing(dotIdentifier_t identifier)
        {
            return drawings.Items.FirstOrDefault(stored => identifier.ID > 0 ? stored.Id == identifier.ID : !string.IsNullOrEmpty(identifier.aGUID) && string.Equals(stored.Guid, identifier.aGUID, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Inserts, selects, modifies and deletes a drawing; loading its attribute file keeps the
        /// record as it is; placing views is the application's and is logged. A drawing gets an
        /// identifier, a GUID, a sheet and one view on it; the active drawing cannot be deleted.
        /// </summary>
        private int DrawingOperation(ref dotGrDrawingAttributes_t attributes)
        {
            StoredDrawing stored = FindDrawing(attributes.Identifier);
            int now = (int)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
            bool done = true;
            switch ((QueryTypeEnum)attributes.QueryType)
            {
                case QueryTypeEnum.QUERY_INSERT:
                    // The creation parameters the API exports with an insert.
                    TakeDrawingList(typeof(dotGrIntList_t));
                    stored = new StoredDrawing { Id = ++drawings.LastId, Guid = Guid.NewGuid().ToString().ToUpperInvariant(), SheetId = ++drawings.LastId };
                    attributes.Identifier = new dotIdentifier_t { ID = stored.Id, aGUID = stored.Guid };
                    attributes.Sheet = new dotIdentifier_t { ID = stored.SheetId };
                    attributes.CreationDate = attributes.ModificationDate = now;
                    attributes.UpToDateStatus = (int)DrawingUpToDateStatus.DrawingIsUpToDate;
                    stored.Data = attributes;
                    drawings.Items.Add(stored);
                    // The application places a new drawing's views; the stand-in gives it its sheet and one view on it.
                    var sheet = new dotGrView_t { OriginInSheet = 1 };
                    sheet.DrawingObject.DatabaseObject.Identifier.ID = stored.SheetId;
                    sheet.DrawingObject.DatabaseObject.DrawingIdentifier.ID = stored.Id;
                    sheet.DrawingObject.DatabaseObject.QueryType = QueryTypeEnum.QUERY_INSERT;
                    drawings.Objects.Add(new StoredDrawingObject { Id = stored.SheetId, DrawingId = stored.Id, Type = containerViewObjectType, Data = sheet });
                    var view = new dotGrView_t { ViewName = "View" };
                    view.DrawingObject.DatabaseObject.Identifier.ID = ++drawings.LastId;
                    view.DrawingObject.DatabaseObject.DrawingIdentifier.ID = stored.Id;
                    view.DrawingObject.DatabaseObject.ViewIdentifier.ID = Drawings.SheetId;
                    view.DrawingObject.DatabaseObject.QueryType = QueryTypeEnum.QUERY_INSERT;
                    view.Attributes.Scale = 1;
                    drawings.Objects.Add(new StoredDrawingObject { Id = drawings.LastId, DrawingId = stored.Id, ViewId = Drawings.SheetId, Type = viewObjectType, Data = view });
                    ChangeDrawing(stored, "OnDrawingInserted");
                    break;
                case QueryTypeEnum.QUERY_SELECT when stored != null:
                case QueryTypeEnum.QUERY_CACHED_SELECT when stored != null:
                    attributes = stored.Data;
                    break;
                case QueryTypeEnum.QUERY_UPDATE when stored != null:
                case QueryTypeEnum.QUERY_CACHED_UPDATE when stored != null:
                    // The drawing keeps what only the application sets.
                    dotGrDrawingAttributes_t kept = stored.Data;
                    attributes.Identifier = kept.Identifier;
                    attributes.Sheet = kept.Sheet;
                    attributes.DrawingType = kept.DrawingType;
                    attributes.CreationDate = kept.CreationDate;
                    attributes.IsIssued = kept.IsIssued;
                    attributes.IssuingDate = kept.IssuingDate;
                    attributes.UpToDateStatus = kept.UpToDateStatus;
                    attributes.ModificationDate = now;
                    stored.Data = attributes;
                    ChangeDrawing(stored, "OnDrawingChanged");
                    break;
                case QueryTypeEnum.QUERY_DELETE when stored != null && stored.Id == activeDrawing:
                    attributes.ReturnValue = (int)ReturnValuesEnum.DOT_GR_DRAWING_CANNOT_DELETE_ACTIVE;
                    return 1;
                case QueryTypeEnum.QUERY_DELETE when stored != null:
                    drawings.Items.Remove(stored);
                    drawings.Objects.RemoveAll(drawingObject => drawingObject.DrawingId == stored.Id);
                    ChangeDrawing(stored, "OnDrawingDeleted");
                    break;
                case QueryTypeEnum.ATTRIBUTES_LOAD:
                    break;
                case QueryTypeEnum.DRAWING_PLACE_VIEWS when stored != null:
                    LogDrawing("place views of drawing " + stored.Id);
                    break;
                case QueryTypeEnum.DRAWING_COMMIT_CHANGES when stored != null:
                    SaveDrawings();
                    break;
                default:
                    done = false;
                    break;
            }
            attributes.ReturnValue = (int)(done ? ReturnValuesEnum.DOT_GR_OPERATION_OK : ReturnValuesEnum.DOT_GR_OPERATION_FAILED);
            return 1;
        }

        /// <summary>
        /// The drawing handler's queries: the connection, the active drawing (get, set, save and
        /// close), a drawing's type, and updating, issuing and unissuing a drawing (Parameter1).
        /// Closing without saving gives the drawing back its objects as last saved.
        /// </summary>
        private int DrawingHandlerOperation(ref dotGrDrawingHandler_t handler)
        {
            StoredDrawing drawing = FindDrawing(new dotIdentifier_t { ID = handler.Parameter1 });
            StoredDrawing active = FindDrawing(new dotIdentifier_t { ID = activeDrawing });
            bool done = true;
            switch ((QueryTypeEnum)handler.QueryType)
            {
                case QueryTypeEnum.HANDLER_CHECK_MODEL_STATUS:
                    handler.Parameter2 = 1;
                    break;
                case QueryTypeEnum.HANDLER_GET_ACTIVE_DRAWING_ID:
                    handler.Parameter2 = activeDrawing;
                    break;
                case QueryTypeEnum.HANDLER_GET_ACTIVE_DRAWING_TYPE:
                    handler.Parameter2 = active?.Data.DrawingType ?? 0;
                    break;
                case QueryTypeEnum.HANDLER_GET_DRAWING_TYPE when drawing != null:
                case QueryTypeEnum.HANDLER_GET_CACHED_DRAWING_TYPE when drawing != null:
                    handler.Parameter2 = drawing.Data.DrawingType;
                    break;
                case QueryTypeEnum.HANDLER_SET_ACTIVE_DRAWING when FindDrawing(new dotIdentifier_t { ID = handler.Parameter2 }) != null:
                    activeDrawing = handler.Parameter2;
                    selectedDrawingObjects.Clear();
                    RaiseDrawingEvent("OnDrawingLoaded");
                    break;
                case QueryTypeEnum.HANDLER_SAVE_AND_CLOSE_ACTIVE_DRAWING when active != null:
                    // Parameter1: 0 close, 1 save, 2 save and close.
                    if (handler.Parameter1 != 0)
                    {
                        SaveDrawings();
                    }
                    else
                    {
                        drawings.Objects.RemoveAll(drawingObject => drawingObject.DrawingId == active.Id);
                        drawings.Objects.AddRange(Drawings.Open(ModelFolder, drawingObjectTypes).Objects.Where(drawingObject => drawingObject.DrawingId == active.Id));
                    }
                    if (handler.Parameter1 != 1)
                    {
                        activeDrawing = 0;
                        RaiseDrawingEvent("OnDrawingEditorClose");
                    }
                    break;
                case QueryTypeEnum.DRAWING_UPDATE when drawing != null:
                    LogDrawing("update drawing " + drawing.Id);
                    drawing.Data.UpToDateStatus = (int)DrawingUpToDateStatus.DrawingIsUpToDate;
                    ChangeDrawing(drawing, "OnDrawingStatusChanged");
                    break;
                case QueryTypeEnum.DRAWING_ISSUE when drawing != null:
                case QueryTypeEnum.DRAWING_UNISSUE when drawing != null:
                    bool issue = (QueryTypeEnum)handler.QueryType == QueryTypeEnum.DRAWING_ISSUE;
                    drawing.Data.IsIssued = issue ? 1 : 0;
                    drawing.Data.IssuingDate = issue ? (int)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds : 0;
                    ChangeDrawing(drawing, "OnDrawingStatusChanged");
                    break;
                default:
                    done = false;
                    break;
            }
            handler.ReturnValue = (int)(done ? ReturnValuesEnum.DOT_GR_OPERATION_OK : ReturnValuesEnum.DOT_GR_OPERATION_FAILED);
            return done ? 1 : 0;
        }

        /// <summary>
        /// Inserts (into an existing drawing), selects, modifies and deletes (with what is in it) a
        /// drawing object of the record type, by the record's database object header. The points
        /// the API exported with it are kept with it and handed back on select.
        /// </summary>
        private bool DrawingObjectOperation(IntPtr pointer, Type record, int type)
        {
            dotGrDatabaseObject_t header = Marshal.PtrToStructure<dotGrDatabaseObject_t>(pointer);
            StoredDrawing drawing = FindDrawing(header.DrawingIdentifier);
            // The API names every drawing's sheet by one identifier: it is the drawing's own sheet.
            int id = header.Identifier.ID == Drawings.SheetId && drawing != null ? drawing.SheetId : header.Identifier.ID;
            StoredDrawingObject stored = drawings.Objects.FirstOrDefault(candidate => candidate.Id == id && candidate.Data?.GetType() == record);
            List<object> points = TakeDrawingList(typeof(dotGrPointList_t));
            switch (header.QueryType)
            {
                case QueryTypeEnum.QUERY_INSERT when drawing != null:
                    stored = new StoredDrawingObject { Id = ++drawings.LastId, DrawingId = drawing.Id, ViewId = header.ViewIdentifier.ID, Type = type };
                    drawings.Objects.Add(stored);
                    KeepDrawingObject(pointer, record, header, stored, points);
                    break;
                case QueryTypeEnum.QUERY_UPDATE when stored != null:
                    KeepDrawingObject(pointer, record, header, stored, points);
                    break;
                case QueryTypeEnum.QUERY_SELECT when stored != null:
                    Marshal.StructureToPtr(stored.Data, pointer, false);
                    break;
                case QueryTypeEnum.QUERY_DELETE when stored != null:
                    var removed = new HashSet<StoredDrawingObject>(drawings.Children(FindDrawing(new dotIdentifier_t { ID = stored.DrawingId }), stored.Id, true)) { stored };
                    drawings.Objects.RemoveAll(removed.Contains);
                    return true;
                default:
                    return false;
            }
            drawingLists[typeof(dotGrPointList_t)] = stored.Points.Cast<object>().ToList();
            return true;
        }

        private static void KeepDrawingObject(IntPtr pointer, Type record, dotGrDatabaseObject_t header, StoredDrawingObject stored, List<object> points)
        {
            header.Identifier = new dotIdentifier_t { ID = stored.Id };
            header.ReturnValue = ReturnValuesEnum.DOT_GR_OPERATION_OK;
            Marshal.StructureToPtr(header, pointer, false);
            stored.Data = Marshal.PtrToStructure(pointer, record);
            if (points.Count > 0)
            {
                stored.Points = points.Cast<double>().ToList();
            }
        }

        /// <summary>
        /// The drawings, or those selected in the drawing list (no father and no drawing), the objects
        /// under a father in a drawing (of the object types the API exported last, if any; SubFilter
        /// 1 for all below), or the selected objects of a drawing, a page of at most the record's
        /// slots at a time from nObjectToStart.
        /// </summary>
        private int EnumerateDrawingObjects(ref dotEnumerator_t enumerator)
        {
            drawingLists.TryGetValue(typeof(dotGrIntList_t), out List<object> types);
            StoredDrawing drawing = FindDrawing(enumerator.DrawingId);
            List<KeyValuePair<int, int>> found;
            if ((enumerator.Filter == AllObjects || enumerator.Filter == AllSelected) && enumerator.FatherId.ID == 0 && enumerator.DrawingId.ID == 0)
            {
                string file = Path.Combine(ModelFolder, DrawingSelectionFile);
                string[] selected = enumerator.Filter == AllObjects ? null : File.Exists(file) ? File.ReadAllText(file).Split((char[])null, StringSplitOptions.RemoveEmptyEntries) : new string[0];
                found = drawings.Items.Where(stored => selected == null || selected.Contains(stored.Id.ToString(CultureInfo.InvariantCulture))).Select(stored => new KeyValuePair<int, int>(stored.Id, stored.Data.DrawingType)).ToList();
            }
            else if (enumerator.Filter == AllObjects && drawing != null)
            {
                found = drawings.Children(drawing, enumerator.FatherId.ID, enumerator.SubFilter == 1).Where(stored => types == null || types.Count == 0 || types.Contains(stored.Type))
                    .Select(stored => new KeyValuePair<int, int>(stored.Id, stored.Type)).ToList();
            }
            else if (enumerator.Filter == AllSelected && drawing != null)
            {
                found = drawings.Objects.Where(stored => stored.DrawingId == drawing.Id && selectedDrawingObjects.Contains(stored.Id)).Select(stored => new KeyValuePair<int, int>(stored.Id, stored.Type)).ToList();
            }
            else
            {
                return 0;
            }
            List<KeyValuePair<int, int>> page = found.Skip(enumerator.nObjectToStart).Take(enumerator.aObjectIDs.Length).ToList();
            for (int i = 0; i < page.Count; i++)
            {
                enumerator.aObjectIDs[i] = page[i].Key;
                enumerator.aObjectTypes[i] = page[i].Value;
            }
            enumerator.nObjects = page.Count;
            enumerator.MoreObjectsLeft = found.Count - enumerator.nObjectToStart - page.Count;
            return 1;
        }

        /// <summary>
        /// Sets (UDA_QUERY_SET) or reads (UDA_QUERY_GET) a user property of a drawing object or a
        /// drawing: 0 int, 1 double, 2 string. The all-of-a-type queries take the names from the
        /// string list exported last (all names when it is empty) and hand back the names found with
        /// that type, then their values.
        /// </summary>
        private int DrawingUserProperty(ref dotGrUserProperty_t property)
        {
            int id = property.DatabaseObject.Identifier.ID;
            Dictionary<string, object> properties = drawings.Objects.FirstOrDefault(stored => stored.Id == id)?.UserProperties ?? FindDrawing(property.DatabaseObject.Identifier)?.UserProperties;
            if (properties != null && property.DatabaseObject.QueryType == QueryTypeEnum.UDA_QUERY_SET)
            {
                properties[property.aName] = property.Type == PropertyType.TYPE_INT ? property.IntValue : property.Type == PropertyType.TYPE_DOUBLE ? (object)property.DoubleValue : property.aStringValue;
                return (int)ReturnValuesEnum.DOT_GR_OPERATION_OK;
            }
            var listed = new Dictionary<QueryTypeEnum, Type[]>
            {
                [QueryTypeEnum.UDA_QUERY_ALL_INTEGERS] = new[] { typeof(dotGrIntList_t), typeof(int) },
                [QueryTypeEnum.UDA_QUERY_ALL_DOUBLES] = new[] { typeof(dotGrDoubleList_t), typeof(double) },
                [QueryTypeEnum.UDA_QUERY_ALL_STRINGS] = new[] { typeof(dotGrNativeStringList_t), typeof(string) },
            };
            if (properties != null && listed.TryGetValue(property.DatabaseObject.QueryType, out Type[] types))
            {
                Type valueList = types[0], valueType = types[1];
                drawingLists.TryGetValue(typeof(dotGrNativeStringList_t), out List<object> asked);
                List<object> names = (asked?.Count > 0 ? asked : properties.Keys.Cast<object>()).Where(name => properties.TryGetValue((string)name, out object found) && found.GetType() == valueType).ToList();
                drawingLists[typeof(dotGrNativeStringList_t)] = names;
                (valueList == typeof(dotGrNativeStringList_t) ? queuedLists : drawingLists)[valueList] = names.Select(name => properties[(string)name]).ToList();
                return (int)ReturnValuesEnum.DOT_GR_OPERATION_OK;
            }
            object value = null;
            if (properties == null || property.DatabaseObject.QueryType != QueryTypeEnum.UDA_QUERY_GET || !properties.TryGetValue(property.aName, out value))
            {
                return (int)ReturnValuesEnum.DOT_GR_OPERATION_FAILED;
            }
            property.IntValue = value is int integer ? integer : property.IntValue;
            property.DoubleValue = value is double number ? number : property.DoubleValue;
            property.aStringValue = value as string ?? property.aStringValue;
            return (int)ReturnValuesEnum.DOT_GR_OPERATION_OK;
        }

        /// <summary>
        /// The export and import entries of one list record type (fields: current index, count,
        /// count in this part, the part, the client). An export beginning at 0 starts the list
        /// anew; an import hands back the list from the record's current index. Strings are kept
        /// as text and handed back in new CoTaskMem pointers, which the API frees.
        /// </summary>
        private void RegisterDrawingLists<T>(string name, int stride, Func<object, object> fromNative = null, Func<object, object> toNative = null)
        {
            FieldInfo[] fields = typeof(T).GetFields();
            RegisterDrawingEntry("dotGrExport" + name + "ListHandler", (pointer, unused) =>
            {
                object list = Marshal.PtrToStructure(pointer, typeof(T));
                int current = (int)fields[0].GetValue(list), inPart = (int)fields[2].GetValue(list);
                if (current == 0 || !drawingLists.ContainsKey(typeof(T)))
                {
                    drawingLists[typeof(T)] = new List<object>();
                }
                drawingLists[typeof(T)].AddRange(((Array)fields[3].GetValue(list)).Cast<object>().Take(inPart * stride).Select(fromNative ?? (item => item)));
                return 1;
            });
            RegisterDrawingEntry("dotGrImport" + name + "ListHandler", (pointer, unused) =>
            {
                object list = Marshal.PtrToStructure(pointer, typeof(T));
                drawingLists.TryGetValue(typeof(T), out List<object> items);
                items = items ?? new List<object>();
                var part = (Array)fields[3].GetValue(list);
                int current = (int)fields[0].GetValue(list), inPart = Math.Max(0, Math.Min(part.Length / stride, items.Count / stride - current));
                for (int i = 0; i < inPart * stride; i++)
                {
                    part.SetValue((toNative ?? (item => item))(items[current * stride + i]), i);
                }
                fields[1].SetValue(list, items.Count / stride);
                fields[2].SetValue(list, inPart);
                if (current + inPart >= items.Count / stride && queuedLists.TryGetValue(typeof(T), out List<object> next))
                {
                    drawingLists[typeof(T)] = next;
                    queuedLists.Remove(typeof(T));
                }
                Marshal.StructureToPtr(list, pointer, false);
                return 1;
            });
        }

        /// <summary>The list of the record type the API exported last, taken (it is not handed back again).</summary>
        private List<object> TakeDrawingList(Type record)
        {
            drawingLists.TryGetValue(record, out List<object> list);
            drawingLists.Remove(record);
            return list ?? new List<object>();
        }

        /// <summary>
        /// Colours by index: a user colour (not a standard one, which the API knows itself) gets the
        /// next index after the standard ones. The save format of a user colour is #AARRGGBB, of
        /// a standard colour its index.
        /// </summary>
        private void RegisterColors()
        {
            Register("dotExportGetColorIndexFromARGB", Struct((ref dotARGBColor_t color) => ColorIndex(color.Alpha << 24 | color.Red << 16 | color.Green << 8 | color.Blue)));
            Register("dotExportGetARGBFromColorIndex", (index, color) =>
            {
                int position = (int)index - StandardColorCount;
                if (position < 0 || position >= drawings.UserColors.Count)
                {
                    return 0;
                }
                byte[] channels = BitConverter.GetBytes(drawings.UserColors[position]);
                Marshal.StructureToPtr(new dotARGBColor_t(channels[3], channels[2], channels[1], channels[0]), color, false);
                return 1;
            });
            Register("dotExportGetColorIndexFromSaveFormat", (format, unused) =>
            {
                string text = Marshal.PtrToStringAnsi(format) ?? string.Empty;
                return text.StartsWith("#") ? ColorIndex(int.Parse(text.Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture)) : int.TryParse(text, out int index) ? index : -1;
            });
            RegisterDrawingEntry("dotExportGetSaveFormatFromColorIndex", (index, length, format) =>
            {
                int position = (int)index - StandardColorCount;
                string text = position < 0 ? ((int)index).ToString(CultureInfo.InvariantCulture) : position < drawings.UserColors.Count ? "#" + drawings.UserColors[position].ToString("X8", CultureInfo.InvariantCulture) : null;
                return text != null ? WriteString(format, (int)length, text) : 0;
            });
        }

        private int ColorIndex(int argb)
        {
            if (!drawings.UserColors.Contains(argb))
            {
                drawings.UserColors.Add(argb);
                SaveDrawings();
            }
            return StandardColorCount + drawings.UserColors.IndexOf(argb);
        }

        private void ChangeDrawing(StoredDrawing drawing, string drawingEvent)
        {
            changedDrawing = drawing;
            SaveDrawings();
            RaiseDrawingEvent(drawingEvent);
        }

        private void SaveDrawings()
        {
            drawings.Save(ModelFolder, drawingObjectTypes);
        }

        private void LogDrawing(string line)
        {
            File.AppendAllText(Path.Combine(ModelFolder, DrawingLogFile), line + Environment.NewLine);
        }

        /// <summary>
        /// Calls the drawing API's event callback with the event's name, after the entry that
        /// caused it has answered and after the events before it, as the application does.
        /// </summary>
        private void RaiseDrawingEvent(string name)
        {
            int split = DrawingEventCallback.LastIndexOf('.');
            MethodInfo callback = typeof(dotGrDrawingAttributes_t).Assembly.GetType(DrawingEventCallback.Substring(0, split)).GetMethod(DrawingEventCallback.Substring(split + 1));
            drawingEvents = drawingEvents.ContinueWith(previous => callback.Invoke(null, new object[] { name }));
        }
    }
}
