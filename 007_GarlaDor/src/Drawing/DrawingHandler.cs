using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using GarlaDor.DrawingInternal;
using GarlaDor.Drawing.UI;

namespace GarlaDor.Drawing
{
	/// <summary>
	/// Handler between drawing database and software
	/// </summary>
	[Serializable(), ClassInterface(ClassInterfaceType.AutoDual), Guid("1D4C2294-4D30-4A71-A891-D19EE67C032E")]
	public sealed class DrawingHandler
	{
		enum QueryParameterClose
		{
			QUERY_CLOSE = 0,
			QUERY_SAVE = 1,
			QUERY_SAVE_AND_CLOSE = 2
		}
		[Flags]
		private enum DrawingOpenParameters
		{
			NONE = 0,
			NOT_VISIBLE = 0x01,
			FORCE_OPEN = 0x02
		}
		/// <summary>
		/// The only <see cref="DrawingHandler"/> instance. Use this to access the functionalities of Drawing API.
		/// </summary>
		public static readonly DrawingHandler Instance = new DrawingHandler();
		private static DrawingHandler.MessageExecutionModeEnum messageExectionStatus = DrawingHandler.MessageExecutionModeEnum.BY_COMMIT;
		/// <summary>
		/// Message sending modes
		/// </summary>
		public enum MessageExecutionModeEnum
		{
			/// <summary>
			/// Subsequent modify calls will send messages immediately. Use with caution! May lead to very heavy events.
			/// </summary>
			INSTANT,
			/// <summary>
			/// Messages for modify calls are sent to scene graph when <b>Put</b> method is called
			/// </summary>
			BY_COMMIT
		}
		/// <summary>
		/// Constructor
		/// </summary>
		public DrawingHandler()
		{
		}

		/// <summary>
		/// Sends one request to the host through the exported handler and reports whether the host
		/// accepted it (a nonzero result). The parameter2 value is written back only on success, so
		/// on failure the caller keeps its own value. The return value is copied in both cases,
		/// which lets callers inspect the error code after a failed call.
		/// </summary>
		private static bool DbOperation(QueryTypeEnum operationType, int parameter, ref int parameter2, out int returnValue)
		{
			bool dbQueryOk = false;
			dotGrDrawingHandler_t export = new dotGrDrawingHandler_t();
			export.Parameter1 = parameter;
			export.Parameter2 = parameter2;
			export.QueryType = (int)operationType;
			// Every request carries the client id so that the host can tell which client is
			// asking.
			export.ClientId = dotClientId_t.GetClientId();
			if (DelegateProxy.Delegate.ExportDrawingHandlerHandler(ref export) != 0)
			{
				dbQueryOk = true;
				returnValue = export.ReturnValue;
				parameter2 = export.Parameter2;
			}
			else
			{
				returnValue = export.ReturnValue;
			}
			
			return dbQueryOk;
		}

		private static Identifier GetActiveDrawingIdentifier()
		{
			int returnValue;
			int identifier = 0;
			// The result is ignored: if the query fails, the identifier stays 0, which the callers
			// treat as "no active drawing".
			DbOperation(QueryTypeEnum.HANDLER_GET_ACTIVE_DRAWING_ID, 0, ref identifier, out returnValue);
			return new Identifier(identifier);
		}

		internal static DrawingType GetActiveDrawingType()
		{
			int drawingType = 0;
			int returnValue = 0;
			DbOperation(QueryTypeEnum.HANDLER_GET_ACTIVE_DRAWING_TYPE, 0, ref drawingType, out returnValue);
			return (DrawingType)drawingType;
		}

		internal static DrawingType GetDrawingType(Identifier DrawingIdentifier)
		{
			int type = 0;
			// A non-positive id never reaches the host and maps to drawing type 0.
			if (DrawingIdentifier.ID > 0)
			{
				int returnValue;
				DbOperation(QueryTypeEnum.HANDLER_GET_DRAWING_TYPE, DrawingIdentifier.ID, ref type, out returnValue);
				// Only checked for positive ids, where the host is expected to know the drawing.
				Trace.Assert(returnValue == (int)ReturnValuesEnum.DOT_GR_OPERATION_OK, "Failed to get DrawingType for a valid drawing id: " + DrawingIdentifier);
			}
			return (DrawingType)type;
		}

		/// <summary>
		/// Same guard as GetDrawingType, but it asks for the host's cached type and does not assert
		/// on the result.
		/// </summary>
		internal static DrawingType GetCachedDrawingType(Identifier drawingIdentifier)
		{
			int type = 0;
			if (drawingIdentifier.ID > 0)
			{
				DbOperation(QueryTypeEnum.HANDLER_GET_CACHED_DRAWING_TYPE, drawingIdentifier.ID, ref type, out int returnValue);
			}
			return (DrawingType)type;
		}
		/// <summary>
		/// Checks if there is connection between Drawing Handler and GarlaDor
		/// </summary>
		/// <returns>True if there is connection, false if not</returns>
		public bool GetConnectionStatus()
		{
			bool UIConnected = false;
			// Any exception, including one thrown by a host that has gone away, is reported as
			// "not connected" and never propagates.
			try
			{
				if (DelegateProxy.Delegate != null)
				{
					int parameter = 0;
					int status = 0;
					// Connected only when three things hold: the call succeeds, the return value
					// is 0 and the status is nonzero.
					if (DbOperation(QueryTypeEnum.HANDLER_CHECK_MODEL_STATUS, 0, ref status, out parameter))
					{
						if (parameter == 0)
						{
							if (status != 0)
							{
								UIConnected = true;
							}
						}
					}
				}
			}
			catch (Exception)
			{
				UIConnected = false;
			}
			return UIConnected;
		}
		/// <summary>
		/// Changes the current message execution mode.
		/// Now does nothing, returns the default <b>BY_COMMIT</b> mode.
		/// </summary>
		/// <param name="mode">execution mode, ignored</param>
		/// <returns>The execution mode. Always <b>BY_COMMIT</b>.</returns>
		[Obsolete("SetMessageExecutionStatus is obsolete and ignored. Message " +
			" is ignored. MessageExecutionStatus always defaults to BY_COMMIT.", false)]
		public static DrawingHandler.MessageExecutionModeEnum SetMessageExecutionStatus(DrawingHandler.MessageExecutionModeEnum mode)
		{
			// The mode argument is ignored, and the static field is never changed in this class,
			// so BY_COMMIT is always returned.
			return DrawingHandler.messageExectionStatus;
		}

		/// <summary>
		/// Get the current message execution mode
		/// </summary>
		/// <remarks>
		/// Default is <b>BY_COMMIT</b>.
		/// </remarks>
		/// <returns>The execution mode</returns>
		[Obsolete("GetMessageExecutionStatus is obsolete and defaults always to BY_COMMIT.", false)]
		public static DrawingHandler.MessageExecutionModeEnum GetMessageExecutionStatus()
		{
			return DrawingHandler.messageExectionStatus;
		}
		/// <summary>
		/// Returns DrawingEnumerator object that enumerates all of the drawings.
		/// </summary>
		/// <returns><see cref="DrawingEnumerator"/> object.</returns>
		public DrawingEnumerator GetDrawings()
		{
			return new DrawingEnumerator(DrawingEnumeratorBase.EnumeratorTypeEnum.ALL_OBJECTS, DrawingEnumeratorBase.EnumeratorSubTypeEnum.ALL_CHILDREN);
		}
		/// <summary>
		/// Returns DrawingEnumerator object that enumerates the annotation drawings.
		/// </summary>
		/// <returns><see cref="DrawingEnumerator"/> object.</returns>
		internal DrawingEnumerator GetAnnotationDrawings()
		{
			DrawingEnumerator ret = new DrawingEnumerator(DrawingEnumeratorBase.EnumeratorTypeEnum.ANNOTATION_OBJECTS, DrawingEnumeratorBase.EnumeratorSubTypeEnum.ALL_CHILDREN);

			return ret;
		}

		/// <summary>
		/// Returns the DrawingSelector object for selecting drawings.
		/// </summary>
		/// <returns><see cref="GarlaDor.Drawing.UI.DrawingSelector"/> object.</returns>
		public UI.DrawingSelector GetDrawingSelector()
		{
			return new DrawingSelector();
		}

		/// <summary>
		/// Returns the DrawingObjectSelector object for selecting drawing objects.
		/// </summary>
		/// <returns><see cref="GarlaDor.Drawing.UI.DrawingObjectSelector"/> object.</returns>
		public UI.DrawingObjectSelector GetDrawingObjectSelector()
		{
			// The selector is tied to the drawing that is active at this moment. If none is
			// active, the identifier it receives is 0.
			return new DrawingObjectSelector(GetActiveDrawingIdentifier());
		}

		/// <summary>
		/// Returns the Picker object for the active drawing.
		/// </summary>
		/// <returns><see cref="GarlaDor.Drawing.UI.Picker"/> object.</returns>
		public UI.Picker GetPicker()
		{
			// GetActiveDrawing can return null, and that null is passed to the Picker unchanged.
			return new Picker(GetActiveDrawing());
		}

		/// <summary>
		/// Returns the active drawing or returns null if no drawing is active.
		/// </summary>
		/// <returns><see cref="GarlaDor.Drawing.Drawing"/> object.</returns>
		public Drawing GetActiveDrawing()
		{
			Identifier id = GetActiveDrawingIdentifier();
			if (!id.IsValid())
			{
				return null;
			}
			// A drawing whose Select fails is treated the same as having no active drawing.
			Drawing drawing = Drawing.GetCorrectInstance(id, DrawingHandler.GetActiveDrawingType(), true);
			if (drawing != null && !drawing.Select())
			{
				drawing = null;
			}
			return drawing;
		}

		/// <summary>
		/// Returns true if there is an opened drawing.
		/// </summary>
		/// <returns>True if a drawing is opened, else false.</returns>
		public bool IsAnyDrawingOpen()
		{
			return GetActiveDrawingIdentifier().IsValid();
		}

		/// <summary>
		/// Sets the active drawing. The drawing editor is opened if it is not already.
		/// </summary>
		/// <param name="drawing"></param>
		public bool SetActiveDrawing(Drawing drawing)
		{
			return SetActiveDrawing(drawing, true);
		}

		/// <summary>
		/// Sets the active drawing.
		/// </summary>
		/// <param name="drawing">The drawing that will be opened as active.</param>
		/// <param name="showDrawing">True if the drawing editor should be opened, false if you want to open the drawing in the background.</param>
		public bool SetActiveDrawing(Drawing drawing, bool showDrawing)
		{
			return SetActiveDrawing(drawing, showDrawing, false);
		}

		/// <summary>
		/// Sets the active drawing.
		/// </summary>
		/// <param name="drawing">The drawing that will be opened as active.</param>
		/// <param name="showDrawing">True if the drawing editor should be opened, false if you want to open the drawing in the background.</param>
		/// <param name="forceOpen">True if you force the drawing to open in the background even if in case that drawing is opened - usable only if showDrawing is false</param>
		/// <returns>true if the operation succeeded, false otherwise.</returns>
		/// <exception cref="GarlaDor.Drawing.CannotPerformOperationDrawingNotUpToDateException"></exception>
		public bool SetActiveDrawing(Drawing drawing, bool showDrawing, bool forceOpen)
		{
			bool drawingSetAsActive = false;
			if (drawing != null)
			{
				int drawingId = drawing.Identifier.ID;
				// FORCE_OPEN is honoured only for background opens, so when showDrawing is true
				// both flags stay clear, even if forceOpen is true.
				DrawingOpenParameters openParameter = DrawingOpenParameters.NONE;
				if (!showDrawing)
				{
					openParameter |= DrawingOpenParameters.NOT_VISIBLE;
					
					if(forceOpen)
					{
						openParameter |= DrawingOpenParameters.FORCE_OPEN; 
					}
				}
				// The host receives the drawing id through the ref argument and may return a
				// different id for the drawing it opened.
				drawingSetAsActive = DbOperation(QueryTypeEnum.HANDLER_SET_ACTIVE_DRAWING, (int)openParameter, ref drawingId, 
					out int returnValue);
				if (drawingSetAsActive)
				{
					// The caller's drawing object takes the id returned by the host, so it refers
					// to the drawing that is actually active.
					drawing.Identifier.ID = drawingId;
				}
				else if (returnValue == (int)ReturnValuesEnum.DOT_GR_ERROR_DRAWING_NOT_UPTODATE)
				{
					throw new CannotPerformOperationDrawingNotUpToDateException("In order to set the drawing as active, it must be first updated");
				}
			}
			return drawingSetAsActive;
		}

		/// <summary>
		/// Save and close the active drawing.
		/// </summary>
		/// <returns>True if the operation  succeeded, false otherwise.</returns>
		public bool SaveActiveDrawing()
		{
			int returnValue = 0;
			int parameter2 = 0;
			// Uses the same close query as CloseActiveDrawing, but with QUERY_SAVE.
			return DbOperation(QueryTypeEnum.HANDLER_SAVE_AND_CLOSE_ACTIVE_DRAWING, (int)QueryParameterClose.QUERY_SAVE, ref parameter2, out returnValue);
		}

		/// <summary>
		/// Close the active drawing without saving the changes.
		/// </summary>
		/// <returns>True if the operation succeeded, false otherwise.</returns>
		public bool CloseActiveDrawing()
		{
			return this.CloseActiveDrawing(false);
		}

		/// <summary>
		/// Close the active drawing.
		/// </summary>
		/// <param name="save">If true, the changes to the drawing are saved to the model</param>
		/// <returns>True if the operation succeeded, false otherwise.</returns>
		public bool CloseActiveDrawing(bool save)
		{
			int returnValue = 0;
			int parameter = 0;
			// The default overload passes false here, so a plain close discards any changes.
			QueryParameterClose closeParameter = save ? QueryParameterClose.QUERY_SAVE_AND_CLOSE : QueryParameterClose.QUERY_CLOSE;
			return DbOperation(QueryTypeEnum.HANDLER_SAVE_AND_CLOSE_ACTIVE_DRAWING, (int)closeParameter, ref parameter, out returnValue);
		}

		/// <summary>
		/// Print the given drawing.
		/// </summary>
		/// <param name="drawing">PrintDrawing Object</param>
		/// <param name="printAttributes">Printing attributes for drawing.</param>
		/// <returns>true if successful, false otherwise.</returns>
		/// <exception cref="GarlaDor.Drawing.ArgumentNullException"></exception>
		/// <exception cref="GarlaDor.Drawing.GarlaDorDrawingsApplicationException"></exception>
		public bool PrintDrawing(Drawing drawing, PrintAttributes printAttributes)
		{
			return PrintDrawing(drawing, printAttributes, String.Empty);
		}

		/// <summary>
		/// Has been replaced with PrintDrawings. This method will be removed in future release.
		/// Print the given drawing to the file. Output directory path be added to fileName.
		/// </summary>
		/// <param name="drawing">PrintDrawing Object</param>
		/// <param name="printAttributes">Printing attributes for drawing.</param>
		/// <param name="fileName">Output file name path.</param>
		/// <returns>true if successful, false otherwise.</returns>
		/// <exception cref="GarlaDor.Drawing.ArgumentNullException"></exception>
		/// <exception cref="GarlaDor.Drawing.GarlaDorDrawingsApplicationException"></exception>
		public bool PrintDrawing(Drawing drawing, PrintAttributes printAttributes, string fileName)
		{
			int numberOfPrintedSheets = 0;
			// No null check is made here, so a null drawing fails on the Identifier dereference
			// before printing starts.
			return PrintHandler.PrintDrawingOperation(drawing.Identifier.ID, printAttributes, fileName, out numberOfPrintedSheets);
		}

		/// <summary>
		/// Print the given drawing according to ifc based print settings.
		/// </summary>
		/// <param name="drawing">Drawing object</param>
		/// <param name="printAttributes">Output filename will be used unless given in the printAttributes.</param>
		/// <returns>true if successful, false otherwise.</returns>
		/// <exception cref="GarlaDor.Drawing.ArgumentNullException"></exception>
		/// <exception cref="GarlaDor.Drawing.GarlaDorDrawingsApplicationException"></exception>
		public bool PrintDrawing(Drawing drawing, DPMPrinterAttributes printAttributes)
		{
			return PrintDrawing(drawing, printAttributes, String.Empty);
		}

		/// <summary>
		/// Print the given drawing to the given file.
		/// </summary>
		/// <param name="drawing">Drawing object</param>
		/// <param name="printAttributes">Print settings.</param>
		/// <param name="outputFile">Output directory path and filename.</param>
		/// <returns>true if successful, false otherwise.</returns>
		/// <exception cref="GarlaDor.Drawing.ArgumentNullException"></exception>
		/// <exception cref="GarlaDor.Drawing.GarlaDorDrawingsApplicationException"></exception>
		public bool PrintDrawing(Drawing drawing, DPMPrinterAttributes printAttributes, string outputFile)
		{
			PrintHandler.CheckArgumentsAreNotNull(
				Tuple.Create<object, string>(drawing, nameof(drawing)),
					Tuple.Create<object, string>(printAttributes, nameof(printAttributes)));

			// An output file given by the caller wins; a null, empty or whitespace outputFile
			// falls back to the name in the attributes. Because the batch call returns one result
			// per drawing, All checks that every drawing was printed.
			return PrintHandler.PrintDrawingOperation(this, new Drawing[]{ drawing }, new []{ printAttributes}, new []{ !string.IsNullOrWhiteSpace(outputFile) ? outputFile : printAttributes.OutputFileName }, null).All(x => x);
		}

		/// <summary>
		/// Print the given drawings according to ifc based print settings.
		/// </summary>
		/// <param name="drawings">List of Drawings</param>
		/// <param name="printAttributes">Print settings</param>
		/// <returns>true if successful, false otherwise.</returns>
		public bool PrintDrawings(List<Drawing> drawings, DPMPrinterAttributes printAttributes)
		{
			return PrintDrawings(drawings, printAttributes, null);
		}

		/// <summary>
		/// Print the given drawings to the output folder.
		/// </summary>
		/// <param name="drawings">List of Drawings</param>
		/// <param name="printAttributes">Print settings</param>
		/// <param name="OutputFolder">Output directory path.</param>
		/// <returns>true if successful, false otherwise.</returns>
		/// <exception cref="GarlaDor.Drawing.ArgumentNullException"></exception>
		/// <exception cref="GarlaDor.Drawing.GarlaDorDrawingsApplicationException"></exception>
		public bool PrintDrawings(IEnumerable<Drawing> drawings, DPMPrinterAttributes printAttributes, string OutputFolder)
		{
			PrintHandler.CheckArgumentsAreNotNull(
				Tuple.Create<object, string>(drawings, nameof(drawings)),
				Tuple.Create<object, string>(printAttributes, nameof(printAttributes)));

			// An empty sequence returns false without calling the printer. The sequence is
			// enumerated more than once (Any, two Counts and the print itself), so a lazy source
			// is evaluated several times.
			if(drawings.Any())
			{
				return PrintHandler.PrintDrawingOperation(this, drawings,
					Enumerable.Repeat(printAttributes, drawings.Count()), Enumerable.Repeat(string.Empty, drawings.Count()),
					OutputFolder).All(x => x);
			}
			return false;
		}

		/// <summary>
		/// Update the given drawing.
		/// </summary>
		/// <remarks>
		/// The numbering of the model objects that the drawing contains must be up-to-date,
		/// otherwise updating the drawing will fail.
		/// </remarks>
		/// <param name="drawing">The drawing that should be updated.</param>
		/// <returns>true if successful, false otherwise.</returns>
		/// <exception cref="GarlaDor.Drawing.CannotPerformOperationNumberingNotUpToDate"></exception>
		/// <exception cref="GarlaDor.Drawing.GarlaDorDrawingsApplicationException"></exception>
		public bool UpdateDrawing(Drawing drawing)
		{
			int parameter2 = 0;
			int returnValue = 0;
			bool ok = DbOperation(QueryTypeEnum.DRAWING_UPDATE, drawing.Identifier.ID, ref parameter2, out returnValue);
			// Outcome is decided by the host's return code, not by the success flag. Only
			// OPERATION_OK returns normally; every other code throws, so false can only come from
			// a success flag that disagrees with an OK code.
			switch ((ReturnValuesEnum)returnValue)
			{
				case ReturnValuesEnum.DOT_GR_ERROR_NUMBERING_NOT_UPTODATE:
					throw new CannotPerformOperationNumberingNotUpToDate("In order to update the drawing, the numbering must be up to date.");
				case ReturnValuesEnum.DOT_GR_ERROR_DRAWING_EDITOR_MUST_BE_CLOSED:
				// Both editor-open codes map to the same exception.
				case ReturnValuesEnum.DOT_GR_ERROR_DRAWING_IS_ACTIVE:
					throw new CannotPerformOperationDrawingEditorMustBeClosedException("In order to update the drawing, there must be no opened drawings in GarlaDor.");
				case ReturnValuesEnum.DOT_GR_OPERATION_OK:
					return ok;
				default:
					throw new GarlaDorDrawingsApplicationException("Unexpected error during UpdateDrawing.");
			}			
		}
				
		/// <summary>
		/// Issue a drawing. Issued drawings are aimed for construction use and they can not be modified.
		/// </summary>
		/// <remarks>
		/// The numbering of the model objects that the drawing contains must be up-to-date,
		/// otherwise drawing try to update the numbering before issuing so that numbering is kept correct.
		/// </remarks>
		/// <param name="drawing">The drawing that should be issued</param>
		/// <returns>True if successful, false otherwise.</returns>
		public bool IssueDrawing(Drawing drawing)
		{
			int parameter2 = 0;
			int returnValue = 0;
			return DbOperation(QueryTypeEnum.DRAWING_ISSUE, drawing.Identifier.ID, ref parameter2, out returnValue);
		}

		/// <summary>
		/// Unissue a drawing. Issued drawings can not be updated. Call this to get the drawings updatable again.
		/// </summary>
		/// <param name="drawing">The drawing that should be unissued.</param>
		/// <returns>True if successful, false otherwise.</returns>
		public bool UnissueDrawing(Drawing drawing)
		{
			int parameter2 = 0;
			int returnValue = 0;
			return DbOperation(QueryTypeEnum.DRAWING_UNISSUE, drawing.Identifier.ID, ref parameter2, out returnValue);
		}

		/// <summary>
		/// Gets the identifiers of the model objects that are mapped with objects in the given drawing. 
		/// </summary>
		/// <param name="drawing">The drawing that contains the model objects that should be returned</param>
		/// <returns>A list containing the identifiers of model objects in the drawing</returns>
		public List<Identifier> GetModelObjectIdentifiers(Drawing drawing)
		{
			List<Identifier> identifiers = new List<Identifier>();
			int parameter2 = 0;
			int returnValue = 0;
			bool ok = DbOperation(QueryTypeEnum.HANDLER_GET_MODELOBJECTS_FROM_DRAWING, drawing.Identifier.ID, ref parameter2, out returnValue);
			if (ok)
			{
				// The id list is read back from the list exporter only after a successful query.
				// If the query fails, the result is an empty list, never null.
				foreach (int id in ListExporter.ImportIntList())
				{
					identifiers.Add(new Identifier(id));
				}
			}

			return identifiers;
		}
	}
}
