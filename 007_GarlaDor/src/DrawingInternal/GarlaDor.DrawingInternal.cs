namespace GarlaDor.DrawingInternal
{
    using System;
    using System.IO;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using DotNetKit;
    using GarlaDor.Drawing;
    using GarlaDor.Internal;

    /// <summary>
    /// Class containing functions that can be used in Drawing Editor.
    /// </summary>
    public static class Operation
    {

        internal static IDocumentManagerController RemoteDocumentManagerController { get; set; }

        [Callback("GarlaDor.DrawingInternal.Operation.FillSelectedDrawings")]
        public static string FillSelectedDrawings(string Param)
        {
            // The host always passes a string to callbacks, but this one takes no input. Anything
            // other than null, empty or whitespace is rejected, so a caller passing arguments
            // fails instead of being silently ignored.
            if (!string.IsNullOrWhiteSpace(Param))
            {
                throw new ArgumentException("Value passed to unused parameter.", "Param");
            }

            if (RemoteDocumentManagerController != null)
            {
                // The caller reads the exported list after this method returns and uses the
                // returned client id to find it. The export must therefore come before the return.
                // The guids are upper-cased so the text form is the same for every caller.
                ListExporter.ExportStringList(RemoteDocumentManagerController.GetSelectedDrawingGuids().Select(x => x.ToString().ToUpper()).ToList());
                // A nonzero client id tells the caller that a list was exported. "0x0" means no
                // controller is set and nothing was exported.
                return ClientIdToHexString();
            }
            // "0x0" is never a real client id from ClientIdToHexString, because that value always
            // comes from a live process and thread.
            return ("0x0");
        }

        [Callback("GarlaDor.DrawingInternal.Operation.FillVisibleDrawings")]
        public static string FillVisibleDrawings(string Param)
        {
            if (!string.IsNullOrWhiteSpace(Param))
            {
                throw new ArgumentException("Value passed to unused parameter.", "Param");
            }

            if (RemoteDocumentManagerController != null)
            {
                ListExporter.ExportIntList(RemoteDocumentManagerController.GetVisibleDrawingIds().ToList());
                return ClientIdToHexString();
            }
            return ("0x0");
        }

        [Callback("GarlaDor.DrawingInternal.Operation.UpdateDocumentManager")]
        public static string UpdateDocumentManager(string param)
        {
            // A null parameter or a missing controller makes this callback do nothing. It does not
            // throw, which differs from the other callbacks.
            if (RemoteDocumentManagerController != null && param != null)
            {
                using (StringReader reader = new StringReader(param))
                {
                    int beginIndex = 0;
                    int endIndex = 0;
                    int visibleBeginIndex = 0;
                    int visibleEndIndex = 0;
                    int selectedDrawingRow = 0;
                    int selectedDrawingColumn = 0;
                    // The parameter holds six integers, one per line, in this order: begin flag,
                    // end index, visible begin, visible end flag, selected row and selected
                    // column. If any line is missing or not an integer, the short-circuit stops
                    // parsing and no update is sent. The callback still returns an empty string in
                    // that case.
                    if (int.TryParse(reader.ReadLine(), out beginIndex) &&
                        int.TryParse(reader.ReadLine(), out endIndex) &&
                        int.TryParse(reader.ReadLine(), out visibleBeginIndex) &&
                        int.TryParse(reader.ReadLine(), out visibleEndIndex) &&
                        int.TryParse(reader.ReadLine(), out selectedDrawingRow) &&
                        int.TryParse(reader.ReadLine(), out selectedDrawingColumn))
                    {
                        // The first and fourth values arrive as integers and are sent on as flags.
                        // Any nonzero value means true, so both 1 and -1 count as true.
                        RemoteDocumentManagerController.UpdateDocumentManager(beginIndex != 0,
                                                                              endIndex,
                                                                              visibleBeginIndex,
                                                                              visibleEndIndex != 0,
                                                                              selectedDrawingRow,
                                                                              selectedDrawingColumn);
                    }
                }
            }
            return string.Empty;
        }

/// <summary>
        /// **This function is only intended for internal use and might change without notice.**
        /// </summary>
        [Callback("GarlaDor.DrawingInternal.Operation.ShowDocumentManagerWindow")]
        public static string ShowDocumentManagerWindow(string Param)
        {
            if (!string.IsNullOrWhiteSpace(Param))
            {
                throw new ArgumentException("Value passed to unused parameter.", "Param");
            }
            if (RemoteDocumentManagerController != null)
            {
                RemoteDocumentManagerController.ShowWindow();
            }
            return string.Empty;
        }

/// <summary>
        /// **This function is only intended for internal use and might change without notice.**
        /// </summary>
        [Callback("GarlaDor.DrawingInternal.Operation.SetDocumentManagerSelectedDrawing")]
        public static string SetDocumentManagerSelectedDrawing(string Param)
        {
            int drawingId = 0;
            // The null check runs first so that TryParse is not given null. TryParse already
            // returns false for null, so the check only makes the intent explicit. Both cases
            // raise the same ArgumentException.
            if (Param == null || !int.TryParse(Param, out drawingId))
            {
                throw new ArgumentException("Parameter should be an integer.", "Param");
            }

            // A valid id is still ignored when no controller is set. Parameter validation happens
            // before this check, so a bad parameter throws even then.
            if (RemoteDocumentManagerController != null)
            {
                RemoteDocumentManagerController.SetSelectedDrawing(drawingId);
            }
            return string.Empty;
        }

/// <summary>
        /// Sets the plot date, in late-bound format, into the given drawing.
        /// </summary>
        /// <param name="drawingId">Drawing id as in Id that in drawing properties dialog name is DB-ID.</param>
        /// <returns>Returns true if successful, otherwise false.</returns>
        public static bool SetDrawingPlotDateById(int drawingId)
        {
            // The host returns an integer status. Any nonzero value is reported as success, and
            // this same mapping is used by the wrappers below.
            return DelegateProxy.Delegate.ExportSetDrawingPlotDateById(drawingId) != 0;
        }

/// <summary>
        /// Gets the next model object identifier for the given drawing.
        /// </summary>
        /// <param name="drawingId">drawing ID</param>
        /// <returns>Identifier</returns>
        public static Identifier GetNextModelObjectIdentifier(int drawingId)
        {
            int nextIdentifier = 0;
            DelegateProxy.Delegate.ExportGetNextModelObjectIdentifier(ref nextIdentifier, drawingId);

            // The host writes the next id into nextIdentifier. If it does not write anything, the
            // returned identifier keeps the initial value of 0.
            Identifier actualIdentifier = new Identifier();
            actualIdentifier.ID = nextIdentifier;
            return actualIdentifier;
        }

/// <summary>
        /// Opens up the drawing properties dialog.
        /// </summary>
        /// <returns>Returns true if successful, otherwise false.</returns>
        public static bool DisplayDrawingPropertiesDialog()
        {
            return DelegateProxy.Delegate.ExportDisplayDrawingPropertiesDialog() != 0;
        }

/// <summary>
        /// Check if pours are shown in drawing
        /// </summary>
        /// <returns>Returns true if pours are shown in drawing</returns>
        public static bool ArePoursShownInDrawing()
        {
            return DelegateProxy.Delegate.ExportArePoursShownInDrawing() != 0;
        }

/// <summary>
        /// Opens up the drawing user-defined attributes dialog.
        /// </summary>
        /// <returns>Returns true if successful, otherwise false.</returns>
        public static bool DisplayDrawingUdaDialog()
        {
            return DelegateProxy.Delegate.ExportDisplayDrawingUdaDialog() != 0;
        }

/// <summary>
        /// Opens up the revision dialog.
        /// </summary>
        /// <returns>Returns true if successful, otherwise false.</returns>
        public static bool DisplayRevisionDialog()
        {
            return DelegateProxy.Delegate.ExportDisplayRevisionDialog() != 0;
        }

/// <summary>
        /// Updates the selected drawings.
        /// </summary>
        /// <returns>Returns true if successful, otherwise false.</returns>
        public static bool UpdateSelectedDrawings()
        {
            return DelegateProxy.Delegate.ExportUpdateSelectedDrawings() != 0;
        }

/// <summary>
        /// Updates the order of all the drawings.
        /// </summary>
        /// <returns>Returns true if successful, otherwise false.</returns>
        public static bool NumberDrawings()
        {
            return DelegateProxy.Delegate.ExportNumberDrawings() != 0;
        }

/// <summary>
        /// Updates the marks of the selected drawings.
        /// </summary>
        /// <returns>Returns true if successful, otherwise false.</returns>
        public static bool UpdateSelectedDrawingMarks()
        {
            return DelegateProxy.Delegate.ExportUpdateSelectedDrawingMarks() != 0;
        }

/// <summary>
        /// Re-creates the selected drawings.
        /// </summary>
        /// <returns>Returns true if successful, otherwise false.</returns>
        public static bool RecreateSelectedDrawings()
        {
            return DelegateProxy.Delegate.ExportRecreateSelectedDrawings() != 0;
        }

/// <summary>
        /// Deletes the selected drawings.
        /// </summary>
        /// <returns>Returns true if successful, otherwise false.</returns>
        public static bool DeleteSelectedDrawings()
        {
            return DelegateProxy.Delegate.ExportDeleteSelectedDrawings() != 0;
        }

/// <summary>
        /// Opens up the drawing copying dialog.
        /// </summary>
        /// <returns>Returns true if successful, otherwise false.</returns>
        public static bool DisplayDrawingCloningDialog()
        {
            return DelegateProxy.Delegate.ExportDisplayDrawingCloningDialog() != 0;
        }

/// <summary>
        /// Opens up the snapshots dialog.
        /// </summary>
        /// <returns>Returns true if successful, otherwise false.</returns>
        public static bool DisplaySnapshotsDialog()
        {
            return DelegateProxy.Delegate.ExportDisplaySnapshotsDialog() != 0;
        }

/// <summary>
        /// Opens the snapshot view dialog with the given snapshot file name
        /// </summary>
        /// <param name="fileName">The snapshot file name</param>
        /// <returns>True if operation succeeded, false otherwise</returns>
        public static bool DisplaySnapshotDialogByFileName(string fileName)
        {
            bool returnValue = false;

            // A missing file, or a null or empty name, returns false without calling the host.
            if (File.Exists(fileName))
            {
                returnValue = DelegateProxy.Delegate.ExportDisplaySnapshotDialogByFileName(fileName) != 0;
            }

            return returnValue;
        }

/// <summary>
        /// Opens the snapshot view dialog with the given drawing guid.
        /// </summary>
        /// <param name="guid">The drawing guid</param>
        /// <returns>True if operation succeeded, false otherwise</returns>
        public static bool DisplaySnapshotsDialogByGuid(string guid)
        {
            // A null or empty guid returns false without calling the host. The text is not
            // otherwise checked to be a guid.
            if (String.IsNullOrEmpty(guid))
            {
                return false;
            }

            return DelegateProxy.Delegate.ExportDisplaySnapshotsDialogByGuid(guid) != 0;
        }

/// <summary>
        /// Refreshes drawing states. Drawings in GarlaDor model drawings folder will be indexed to the master drawing catalog. This method can be used to update drawing statuses and information for those drawings in the catalog which are not indexed. Example about situation to use this in client application is when GarlaDor models are converted using Save As and updating the catalog or master drawings in client application is needed for synchronization.
        /// </summary>
        /// <returns>Returns true if successful, otherwise false.</returns>
        public static bool AddToMasterDrawingCatalog()
        {
            return DelegateProxy.Delegate.ExportAddToMasterDrawingCatalog() != 0;
        }

/// <summary>
        /// Copies the selected drawings to a new sheet.
        /// </summary>
        /// <returns>Returns true if successful, otherwise false.</returns>
        public static bool CopySelectedDrawingsToNewSheet()
        {
            return DelegateProxy.Delegate.ExportCopySelectedDrawingsToNewSheet() != 0;
        }

/// <summary>
        /// Highlight grid line matching given grid line id. Calling this function will cause flicker on the screen. For best performance call this function only when mouse enters the corresponding hit map area.
        /// </summary>
        /// <param name="GridLineId">GridLineId parameter from corresponding hit map area.</param>
        /// <returns>The result of the operation.</returns>
        public static int HighlightGridLine(int GridLineId)
        {
            return DelegateProxy.Delegate.ExportHighlightGridLine(GridLineId);
        }

/// <summary>
        /// Unhighlight grid line matching given grid line id.
        /// </summary>
        /// <param name="GridLineId">GridLineId parameter from corresponding hit map area.</param>
        /// <returns>The result of the operation.</returns>
        public static int UnhighlightGridLine(int GridLineId)
        {
            return DelegateProxy.Delegate.ExportUnhighlightGridLine(GridLineId);
        }

/// <summary>
        /// Highlight model object matching given model object id and view id. Calling this function will cause flicker on the screen. For best performance call this function only when mouse enters the corresponding hit map area.
        /// </summary>
        /// <param name="ModelId">ModelId parameter from corresponding hit map area.</param>
        /// <param name="ViewId">ViewId parameter from corresponding hit map area.</param>
        /// <returns>The result of the operation.</returns>
        public static int HighlightPartInView(int ModelId, int ViewId)
        {
            return DelegateProxy.Delegate.ExportHighlightPartInView(ModelId, ViewId);
        }

/// <summary>
        /// Unhighlight model object matching given model object id and view id.
        /// </summary>
        /// <param name="ModelId">ModelId parameter from corresponding hit map area.</param>
        /// <param name="ViewId">ViewId parameter from corresponding hit map area.</param>
        /// <returns>The result of the operation.</returns>
        public static int UnhighlightPartInView(int ModelId, int ViewId)
        {
            return DelegateProxy.Delegate.ExportUnhighlightPartInView(ModelId, ViewId);
        }

/// <summary>
        /// Shows associativity pin in pushed state for the specified part.
        /// </summary>
        /// <param name="DrawingObjectId">The drawing object id.</param>
        /// <param name="IsStartPoint">True if the pin is shown for the start point.</param>
        /// <returns>The result of the operation.</returns>
        public static int ShowAssociativityPinPushed(int DrawingObjectId, int IsStartPoint)
        {
            return DelegateProxy.Delegate.ExportShowAssociativityPinPushed(DrawingObjectId, IsStartPoint);
        }

/// <summary>
        /// Shows associativity pin in unpushed state for the specified part.
        /// </summary>
        /// <param name="DrawingObjectId">The drawing object id.</param>
        /// <param name="IsStartPoint">True if the pin is shown for the start point.</param>
        /// <returns>The result of the operation.</returns>
        public static int ShowAssociativityPinUnpushed(int DrawingObjectId, int IsStartPoint)
        {
            return DelegateProxy.Delegate.ExportShowAssociativityPinUnpushed(DrawingObjectId, IsStartPoint);
        }

/// <summary>
        /// Filter the currently active drawing list to only show drawings with the same parts (or mark/assembly mates) as currently selected in the model.
        /// </summary>
        /// <returns>Returns true if successful, otherwise false.</returns>
        public static bool FilterDrawingListByParts()
        {
            return DelegateProxy.Delegate.ExportFilterDrawingListByParts() != 0;
        }

/// <summary>
        /// Signal Document Manager to update the list of selected drawings
        /// </summary>
        /// <returns>Returns true if successfull, otherwise false.</returns>
        public static bool SignalDrawingSelectionChanged()
        {
            return DelegateProxy.Delegate.ExportSignalDrawingSelectionChanged() != 0;
        }

/// <summary>
        /// Signal that the Document Manager was closed. This causes the Document Manager window to appear when double clicking on an empty drawing.
        /// </summary>
        /// <returns>Returns true if successfull, otherwise false.</returns>
        public static bool SignalDocumentManagerClosed()
        {
            return DelegateProxy.Delegate.ExportSignalDocumentManagerClosed() != 0;
        }

/// <summary>
        /// Sets the current DocumentManager controller which controls the behavior of the DocumentManager
        /// </summary>
        /// <param name="documentManagerController">IDocumentManagerController interface</param>
        /// <returns>Returns true if successfull, otherwise false.</returns>
        public static bool SetDocumentManagerController(IDocumentManagerController documentManagerController)
        {
            return DelegateProxy.Delegate.ExportSetDocumentManagerController(documentManagerController) != 0;
        }

/// <summary>
        /// Gets the current DocumentManager controller which controls the behavior of the DocumentManager
        /// </summary>
        /// <param name="documentManagerController">IDocumentManagerController interface</param>
        /// <returns>Returns true if successfull, otherwise false.</returns>
        public static bool GetDocumentManagerController(ref IDocumentManagerController documentManagerController)
        {
            return DelegateProxy.Delegate.ExportGetDocumentManagerController(ref documentManagerController) != 0;
        }

/// <summary>
        /// Try to open the drawing in the drawing editor
        /// </summary>
        /// <param name="drawingId">drawing id</param>
        /// <returns>Returns true if successful, otherwise false if double open with Document Manager</returns>
        public static bool TryOpenDrawing(int drawingId)
        {
            return DelegateProxy.Delegate.ExportTryOpenDrawing(drawingId) != 0;
        }

/// <summary>
        /// Gets the current EditMode of the drawing. If we are currently editing a content view we return ContentView. Otherwise if we are editing a layout view we return LayoutView. Otherwise we return EditMode.None.
        /// </summary>
        /// <returns>Returns a enum indicating in which edit mode we are currently.</returns>
        public static EditMode GetEditMode()
        {
            // The host returns a raw value that may not be one of the EditMode members. It is
            // checked before use so that callers never have to handle an undefined member.
            EditMode value = DelegateProxy.Delegate.ExportGetEditMode();

            // Enum.IsDefined checks exact members only. A combined or out-of-range value therefore
            // throws here and is not passed on.
            if (!Enum.IsDefined(typeof(EditMode), value))
            {
                throw new System.InvalidOperationException("Undefined EditMode enum value.");
            }

            return value;
        }

/// <summary>
        /// Selects all the parts in the model view that correspond to all currently selected drawings.
        /// </summary>
        /// <returns>Returns the number of selected objects (if an error occurs, -1 is returned).</returns>
        public static int SelectPartsByDrawings()
        {
            return DelegateProxy.Delegate.ExportSelectPartsByDrawings();
        }

/// <summary>
        /// Gets all the drawings that are related to the selected parts in the model view.
        /// </summary>
        /// <param name="ignoreFilters">Flag indicating if the currently selected drawing list filter should be ignored.</param>
        /// <param name="ignoreGADrawings">Flag indicating if general arrangement drawings should be ignored.</param>
        /// <returns>Returns the list of drawing ids (empty list if error occurs).</returns>
        public static IEnumerable<int> GetDrawingsBySelectedParts(bool ignoreFilters, bool ignoreGADrawings)
        {
            // The host writes its result to the list exchange area for this client id.
            // ImportIntList must run on the same thread straight afterwards to read that result.
            DelegateProxy.Delegate.ExportGetDrawingsBySelectedParts(dotClientId_t.GetClientId(), ignoreFilters, ignoreGADrawings);

            return ListExporter.ImportIntList();
        }

/// <summary>
        /// Sets the RGB colors to prebuilt color to drawing editor.
        /// This does not change the colors in the color settings dialog box because there is no item ID for the custom colors.
        /// </summary>
        /// <param name="color">Target prebuilt color. Must be between 0 - 99.</param>
        /// <param name="red">Target RGB red value</param>
        /// <param name="green">Target RGB green value</param>
        /// <param name="blue">Target RGB blue value</param>
        /// <returns>true if color setting succeeded.</returns>
        public static bool SetColorRgb(int color, byte red, byte green, byte blue)
        {
            return DelegateProxy.Delegate.ExportSetColorRgb(color, red, green, blue) != 0;
        }

/// <summary>
        /// Sets the pen width to prebuilt color to drawing editor. This does not change the colors in color settings because there is no item ID for the custom colors.
        /// </summary>
        /// <param name="color">Target prebuilt color. Must be between 0 - 99.</param>
        /// <param name="penWidth">Pen width.</param>
        /// <returns>true if color setting succeeded.</returns>
        public static bool SetPenWidth(int color, int penWidth)
        {
            return DelegateProxy.Delegate.ExportSetPenWidth(color, penWidth) != 0;
        }

/// <summary>
        /// Refresh the color mode in drawing editor.
        /// </summary>
        /// <returns>true if refresh succeeded.</returns>
        public static bool RefreshColorMode()
        {
            return DelegateProxy.Delegate.ExportRefreshColorMode() != 0;
        }

/// <summary>
        /// Returns a drawing object of the corresponding drawing object identifier.
        /// Use this function to get the drawing object that is related to the current drawing that drawing object identifier belongs to.
        /// </summary>
        /// <param name="id">Identifier of the object which to return.</param>
        /// <param name="drawingIdentifier">Identifier of the drawing which drawing object identifier belongs to.</param>
        /// <returns>Drawing object corresponding the identifier or null if drawing object is not found.</returns>
        public static DrawingObject GetDrawingObject(Identifier id, Identifier drawingIdentifier)
        {
            return DrawingObject.GetDrawingObject(id, drawingIdentifier);
        }

/// <summary>
        /// Returns a drawing of the corresponding drawing identifier.
        /// Use this function to get the drawing that is related to the drawing identifier.
        /// </summary>
        /// <param name="drawingId">Identifier of the drawing which to return.</param>
        /// <returns>Drawing that is corresponding to the drawing identifier or null if drawing is not found.</returns>
        public static Drawing GetDrawing(Identifier drawingId)
        {
            // An invalid or null identifier gives null before the drawing type is looked up, so
            // the host is never asked about it.
            if (drawingId != null && drawingId.IsValid())
            {
                DrawingType Type = DrawingHandler.GetDrawingType(drawingId);
                return Drawing.GetCorrectInstance(drawingId, Type, true);
            }
            return null;
        }

        public static Drawing GetCachedDrawing(Identifier drawingId)
        {
            if (drawingId != null && drawingId.IsValid())
            {
                // This uses the cached drawing type and CachedSelect instead of a fresh lookup.
                // The result can therefore reflect cached state rather than the current drawing.
                DrawingType Type = DrawingHandler.GetCachedDrawingType(drawingId);
                Drawing drawing = Drawing.GetCorrectInstance(drawingId, Type, true);
                // GetCorrectInstance can return null. CachedSelect is only called on an instance
                // that actually exists.
                if (drawing != null)
                {
                    drawing.CachedSelect();
                    return drawing;
                }
            }
            return null;
        }

/// <summary>
        /// This function is used when exporting drawings using attribute files. It returns the number of objects in the drawing that have not been updated from .1 DWG file. Also this counts how many times pour objects in the drawing have been changed manually.
        /// </summary>
        /// <returns>Number of objects in the drawing that have not been updated. If error occurs -1 is returned.</returns>
        public static int GetNumberOfNonUpToDateObjectsAndPours()
        {
            return DelegateProxy.Delegate.ExportGetNumberOfNonUpToDateObjectsAndPours();
        }

/// <summary>
        /// Adds a dimensioning rule to the dimension set properties of the view, and starts the modifying process of the dimension set
        /// </summary>
        /// <param name="view">The view for which we will try to modify dimensions rules</param>
        /// <param name="filter">The filter of the dimensioning rule</param>
        /// <param name="operation">The operation of the dimensioning rule</param>
        /// <param name="property">The property of the dimensioning rule</param>
        /// <returns>True if passed all the tests, false if not</returns>
        public static bool AddDimensioningRuleAndModify(View view, string filter, string operation, string property)
        {
            // A null view gives false, and the view itself is never called in that case.
            return view != null &&
                   view.AddDimensioningRuleAndModify(filter, operation, property);
        }

/// <summary>
        /// Sends a list of identifiers that we want to be added to a view. When the main window file is updated with the identifiers, we will start the modifying process of the view in question
        /// </summary>
        /// <param name="view">The view we will want to add the objects to</param>
        /// <param name="objects">The list of identifiers to be added to the view</param>
        /// <returns>True if successful, else false</returns>
        public static bool AddObjectsToViewAndModify(View view, List<Identifier> objects)
        {
            // A null view gives false. The object list is passed through without being checked
            // here.
            return view != null &&
                   view.AddObjectsToViewAndModify(objects);
        }

/// <summary>
        /// Select the the given drawing objects in the drawing editor
        /// </summary>
        /// <param name="drawingObjects">list of drawing objects to be selected</param>
        /// <param name="suppressCallbacks">Whether to send callbacks when selection changing (may slow down a lot if many objects are selecting one by one) </param>
        /// <returns>True if the functions succeeds</returns>
        public static bool Select(ArrayList drawingObjects, bool suppressCallbacks=false)
        {
            // The false argument is passed as a fixed value, so this wrapper never sets it from
            // the caller's input.
            return DrawingHandler.Instance.GetDrawingObjectSelector().SelectObjects(drawingObjects, false, suppressCallbacks);
        }

/// <summary>
        /// Create a new View instance without loading the attributes from .prt
        /// </summary>
        /// <param name="identifier">Contained objects identifier</param>
        /// <param name="viewIdentifier">View identifier</param>
        /// <param name="drawingIdentifier">Drawing identifier</param>
        /// <returns>An empty view</returns>
        public static View CreateViewWithoutLoadingAttributes(Identifier identifier, Identifier viewIdentifier, Identifier drawingIdentifier)
        {
            // The true argument selects the constructor that skips loading attributes. The three
            // identifiers are then set directly on the new object.
            return new View(true) { Identifier = identifier, ViewIdentifier = viewIdentifier, DrawingIdentifier = drawingIdentifier };
        }

/// <summary>
        /// Get all color palette file paths in the running GarlaDor.
        /// </summary>
        /// <returns>List of file paths.</returns>
        public static List<string> GetAllColorPaletteFilePaths()
        {
            var list = new List<string>();
            var clientId = dotClientId_t.GetClientId();

            // The list is imported only when the host reports at least one file. A result of zero
            // or less leaves the list empty, which avoids reading a stale list left by an earlier
            // call.
            if (DelegateProxy.Delegate.ExportGetAllColorPaletteFiles(clientId) > 0)
            {
                StringList stringList = new StringList();
                ListExporter.ImportStringList(stringList);
                // ToArray is called on every pass of the loop. The count is re-read each time but
                // stays the same while the loop runs.
                for (int i = 0; i < stringList.ToArray().Count(); i++)
                {
                    list.Add(stringList[i]);
                }
            }
            return list;
        }

        /// <summary>
        /// returns the current process and thread id combined into a 64-bit integer, formatted as a hexadecimal string
        /// </summary>    
        private static string ClientIdToHexString()
        {
            var id = dotClientId_t.GetClientId();
            // Packs the client id into one 64-bit value, with the process id in the high 32 bits
            // and the thread id in the low 32 bits. For example, process 0x1A and thread 0x2B give
            // 0x1A0000002B. The shift happens after widening to ulong, so the process id is never
            // truncated.
            ulong id2 = ((ulong)id.ProcessId << 32) + (ulong)id.ThreadId;
            // The format has no padding, so a zero process id drops the high half from the text.
            // Process 0 and thread 5 give "0x5", not "0x0000000000000005".
            return string.Format("0x{0:X}", id2);
        }
    }

    internal class TypeMapper
    {
        /// <summary>
        /// Maps each requested type to one or more object type codes. Base types expand to a fixed
        /// set of codes. A null array gives an empty list. A type listed twice, or types whose sets
        /// overlap, adds its codes more than once, because the list is never deduplicated.
        /// </summary>
        public static IntList MapTypesToIntList(Type[] types)
        {
            var list = new IntList();
            if (types != null)
            {
                foreach (Type type in types)
                {
                    // The types are compared for exact equality, not assignability. A subclass of
                    // one of these base types therefore goes to AddSingleType instead.
                    if (type == typeof(DrawingObject))
                    {
                        AddDrawingObjects(list);
                    }
                    else if (type == typeof(DimensionSetBase))
                    {
                        AddDimensionSets(list);
                    }
                    else if (type == typeof(DimensionBase))
                    {
                        AddDimensions(list);
                    }
                    else if (type == typeof(GraphicObject))
                    {
                        AddGraphicObjects(list);
                    }
                    else if (type == typeof(ModelObject))
                    {
                        AddModelObjects(list);
                    }
                    else if (type == typeof(MarkBase))
                    {
                        AddMarks(list);
                    }
                    else if (type == typeof(ReinforcementBase))
                    {
                        AddReinforcements(list);
                    }
                    else if (type == typeof(ViewBase))
                    {
                        AddViews(list);
                    }
                    else
                    {
                        // Any other type must derive from DrawingObject, or an ArgumentException
                        // is thrown.
                        AddSingleType(list, type);
                    }
                }
            }
            return list;
        }

        private static void AddDrawingObjects(IntList list)
        {
            foreach (int type in Enum.GetValues(typeof(DrawingObject.ObjectTypes)))
            {
                // None is a placeholder and not a real object kind, so it is left out of the full
                // set.
                if (type != (int)DrawingObject.ObjectTypes.UNKNOWN)
                {
                    list.Add(type);
                }
            }
        }

        private static DrawingObject CallInternalConstructor(Type type)
        {
            BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            // Creating an instance is the only way to read a type's code. The type must have a
            // parameterless constructor, which may be non-public. If it has none, GetConstructor
            // returns null and the Invoke call throws.
            return (DrawingObject)type.GetConstructor(flags, null, new Type[] { }, null).Invoke(new object[] { });
        }

        private static void AddSingleType(IntList list, Type type)
        {
            if (!type.IsSubclassOf(typeof(DrawingObject)))
            {
                throw new ArgumentException("Argument must be a drawing object type");
            }
            list.Add((int)CallInternalConstructor(type).Type);
        }

        private static void AddViews(IntList list)
        {
            list.Add((int)DrawingObject.ObjectTypes.VIEW);
            list.Add((int)DrawingObject.ObjectTypes.CONTAINER_VIEW);
        }

        private static void AddMarks(IntList list)
        {
            list.Add((int)DrawingObject.ObjectTypes.MARK);
            list.Add((int)DrawingObject.ObjectTypes.MARK_SET);
        }

        private static void AddReinforcements(IntList list)
        {
            list.Add((int)DrawingObject.ObjectTypes.REINFORCEMENT_MESH);
            list.Add((int)DrawingObject.ObjectTypes.REINFORCEMENT_GROUP);
            list.Add((int)DrawingObject.ObjectTypes.REINFORCEMENT);
            list.Add((int)DrawingObject.ObjectTypes.REINFORCEMENT_STRAND);
            list.Add((int)DrawingObject.ObjectTypes.REINFORCEMENT_SET_GROUP);
        }

        private static void AddModelObjects(IntList list)
        {
            list.Add((int)DrawingObject.ObjectTypes.PART);
            list.Add((int)DrawingObject.ObjectTypes.BOLT);
            list.Add((int)DrawingObject.ObjectTypes.REINFORCEMENT);
            list.Add((int)DrawingObject.ObjectTypes.SURFACING);
            list.Add((int)DrawingObject.ObjectTypes.CHAMFER);
            list.Add((int)DrawingObject.ObjectTypes.REFERENCE_MODEL);
            // Model objects include every reinforcement view code. If both ModelObject and
            // ReinforcementBase are requested, those codes appear twice.
            AddReinforcements(list);
            list.Add((int)DrawingObject.ObjectTypes.WELD);
            list.Add((int)DrawingObject.ObjectTypes.POUR_OBJECT);
            list.Add((int)DrawingObject.ObjectTypes.POUR_BREAK);
            list.Add((int)DrawingObject.ObjectTypes.CONNECTION);
            list.Add((int)DrawingObject.ObjectTypes.GRID_LINE);
        }

        private static void AddGraphicObjects(IntList list)
        {
            list.Add((int)DrawingObject.ObjectTypes.LINE);
            list.Add((int)DrawingObject.ObjectTypes.TEXT);
            list.Add((int)DrawingObject.ObjectTypes.ARC);
            list.Add((int)DrawingObject.ObjectTypes.CIRCLE);
            list.Add((int)DrawingObject.ObjectTypes.POLYLINE);
            list.Add((int)DrawingObject.ObjectTypes.POLYGON);
            list.Add((int)DrawingObject.ObjectTypes.RECTANGLE);
            list.Add((int)DrawingObject.ObjectTypes.CLOUD);

        }

        private static void AddDimensions(IntList list)
        {
            list.Add((int)DrawingObject.ObjectTypes.STRAIGHT_DIMENSION);
            list.Add((int)DrawingObject.ObjectTypes.ANGLE_DIMENSION);
            list.Add((int)DrawingObject.ObjectTypes.CURVED_DIMENSION_ORTHOGONAL);
            list.Add((int)DrawingObject.ObjectTypes.RADIUS_DIMENSION);
            list.Add((int)DrawingObject.ObjectTypes.CURVED_DIMENSION_RADIAL);
        }

        private static void AddDimensionSets(IntList list)
        {
            list.Add((int)DrawingObject.ObjectTypes.STRAIGHT_DIMENSION_SET);
            list.Add((int)DrawingObject.ObjectTypes.CURVED_DIMENSION_SET_ORTHOGONAL);
            list.Add((int)DrawingObject.ObjectTypes.CURVED_DIMENSION_SET_RADIAL);
        }
    }


    /// <summary>
    /// Flag to indicate if internal functions are tested while unit testing.
    /// </summary>
    public static class AreWeUnitTesting
    {
        public static bool Value { get; set; }
    }

    /// <summary>
    /// Class for delegate wrapping.
    /// </summary>
    internal class CDelegate : CDelegateWrapper
    {
        private static class Singletons
        {
            /// <summary>
            /// The implementation and the sync helper are created once, when this nested class is
            /// first used. Every CDelegate instance therefore shares them.
            /// </summary>
            public static readonly ICDelegate Impl;
            public static readonly GarlaDor.Internal.SynchronizeInvokeFunctionality Sync;
            static Singletons()
            {
                Impl = new CDelegateSynchronized();
                // The implementation must be a CDelegateSynchronized for this cast to work. If it
                // is not, the "as" cast yields null before the interface cast is applied.
                Sync = new GarlaDor.Internal.SynchronizeInvokeFunctionality((ISynchronizeInvoke)(Impl as CDelegateSynchronized));
            }
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public CDelegate()
          : base(Singletons.Impl, Singletons.Sync)
        {
        }

        /// <summary>
        /// Handler for picker events
        /// </summary>
        /// <param name="pickerData">Picker data.</param>
        /// <returns>Success value.</returns>
        public override ReturnValuesEnum ExportPickerHandler(ref dotDrawingUIPickerWrapper_t pickerData)
        {
            // Picker events go straight to the shared implementation and are not routed through
            // the base wrapper.
            return Singletons.Impl.ExportPickerHandler(ref pickerData);
        }
    }

    /// <summary>
    /// A process-wide signal that lets a waiting thread block until the host calls back. The
    /// AutoResetEvent releases one waiter for each Set and then resets itself.
    /// </summary>
    internal sealed class Synchronize
    {
        /// <summary>
        /// The event starts unsignalled, so a wait that begins before the first Sync blocks.
        /// </summary>
        private static readonly AutoResetEvent _syncHandle = new AutoResetEvent(false);

        /// <summary>
        /// The delegate is kept in a static field so that it lives as long as the process. A
        /// callback handed to the host must not be garbage-collected while the host still holds it.
        /// </summary>
        private static readonly SyncHandler _syncCallBack = Sync;

        public static void Sync()
        {
            // A Set with no thread waiting stays pending until the next wait. Repeated Sets before
            // a wait still release only one wait.
            _syncHandle.Set();
        }

        public static void WaitForSynchronization()
        {
            // This blocks with no timeout. If Sync is never called, the thread waits forever.
            _syncHandle.WaitOne();
        }

        public static void Reset()
        {
            // Clears any Set that is still pending, so that the next wait truly waits for a new
            // Sync.
            _syncHandle.Reset();
        }

        public static SyncHandler GetSyncCallback()
        {
            return _syncCallBack;
        }
    }
}
