/*
 * Forwards every call of the ICDelegate interface to another ICDelegate object, routing most calls
 * through a shared WrapperFunctionalityBase object instead of calling the target directly. The
 * constructor stores the target and the functionality object. On its first call, each wrapped
 * method binds a delegate to the same-named method of the target and caches it in a private field
 * of its own. It then passes that delegate, with the call's arguments, to the matching Invoke
 * method of the functionality object and returns the result unchanged. ExportExtendedColorsHandler
 * and ExportCoreInternalCallsHandler skip that route and call the target directly.
 */
namespace GarlaDor.DrawingInternal
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Deriving from MarshalByRefObject means that, under .NET remoting, code in another
	/// application domain reaches this wrapper through a proxy rather than getting a copy of it.
	/// The class implements ICDelegate by holding another ICDelegate. It is not partial, so its
	/// whole state is the two constructor fields plus one cached delegate field per wrapped method.
	/// After a field is first set, no code here clears or reassigns it.
	/// </summary>
	internal class CDelegateWrapper: System.MarshalByRefObject, ICDelegate
	{
		/// <summary>
		/// Keeps both references as given, with no checks and no copies of what they refer to.
		/// Every wrapped method dereferences both, and the two direct methods dereference the
		/// target. A null for either argument therefore only surfaces as an exception on the first
		/// later call that needs it.
		/// </summary>
		public	CDelegateWrapper(ICDelegate instance,
			GarlaDor.Internal.WrapperFunctionalityBase functionality)
		{
			// The target is fixed here for the wrapper's whole lifetime. Each cached delegate
			// below is bound to this object when it is first built. Those caches stay consistent
			// with the target because this assignment is the only one the field ever receives.
			this._instance = instance;
			// This is the shared call path for the wrapped methods. Each one hands its arguments
			// and its cached delegate to an Invoke method on this object and returns whatever that
			// call returns.
			this._functionality = functionality;
		}

		/// <summary>
		/// Goes straight to the target, with no cached delegate and no trip through _functionality,
		/// so whatever the Invoke methods do around a call does not happen here. pHandler is passed
		/// on by reference, so the target's writes to it reach the caller. The method carries no
		/// DebuggerStepThrough attribute, so a debugger can stop inside it.
		/// </summary>
		public virtual int ExportExtendedColorsHandler(ref dotGrExtendedColorsHandler_t pHandler)
		{
			return _instance.ExportExtendedColorsHandler(ref pHandler);
		}

		/// <summary>
		/// Like ExportExtendedColorsHandler, this bypasses _functionality and returns the target's
		/// ReturnValuesEnum unchanged. It lacks the DebuggerStepThrough attribute that most
		/// wrappers in the region below carry. If it should share their call path, it needs its own
		/// cached field and an Invoke1r call like theirs.
		/// </summary>
		public virtual ReturnValuesEnum ExportCoreInternalCallsHandler(ref dotGrCoreInternalCalls_t pCoreInternalCalls)
		{
			return _instance.ExportCoreInternalCallsHandler(ref pCoreInternalCalls);
		}

		#region Wrapper Methods

		/// <summary>
		/// DebuggerStepThrough makes a debugger step over this body into what it calls instead of
		/// stopping here. The body shows the pattern each wrapper in this region follows. First,
		/// lazily build a delegate bound to the target's method of the same name. Next, keep it in
		/// a field that only this method uses. Then pass it with the arguments to the Invoke
		/// overload whose suffix matches the parameter list: the digit is the argument count, and r
		/// or v marks a by-ref or by-value argument in order. The last generic type argument is the
		/// return type.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportAngleDimensionAttributesHandler(
			ref dotGrAngleDimensionAttributes_t AngleDimAttr)
		{
			// The null check builds the delegate once per wrapper, on first use, and reuses it
			// afterwards. There is no lock: two threads making the first call together may each
			// build one, and the later assignment stays. Both delegates are bound to the same
			// method of the same target, so either one makes the same call.
			if (_exportAngleDimensionAttributesHandler == null)
				_exportAngleDimensionAttributesHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrAngleDimensionAttributes_t, int>(_instance.ExportAngleDimensionAttributesHandler);
			// AngleDimAttr travels by reference through this method, Invoke1r and the delegate, so
			// whatever the target writes into it is what the caller sees afterwards. This wrapper
			// does not alter the int result.
			return _functionality.Invoke1r(ref AngleDimAttr, _exportAngleDimensionAttributesHandler);
		}
		/// <summary>
		/// Same one-ref shape as the attributes wrapper above, but with its own field. The two
		/// delegate types differ in their first type argument, so one cache could not hold both.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportAngleDimensionHandler(
			ref dotGrAngleDimension_t pAngleDimension)
		{
			// The delegate is bound to _instance at this moment. A target swapped later would not
			// be seen here, which is one reason _instance is assigned only once.
			if (_exportAngleDimensionHandler == null)
				_exportAngleDimensionHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrAngleDimension_t, int>(_instance.ExportAngleDimensionHandler);
			return _functionality.Invoke1r(ref pAngleDimension, _exportAngleDimensionHandler);
		}
		/// <summary>
		/// Forwards the arc handler. The dotGrArc_t argument is passed by reference at every step,
		/// so changes the target makes come back to this method's caller.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportArcHandler(
			ref dotGrArc_t pArc)
		{
			if (_exportArcHandler == null)
				_exportArcHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrArc_t, int>(_instance.ExportArcHandler);
			return _functionality.Invoke1r(ref pArc, _exportArcHandler);
		}
		/// <summary>
		/// Forwards the automation handler through its own lazily built one-ref delegate. No other
		/// method reads or writes _exportAutomationHandler.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportAutomationHandler(
			ref dotGrAutomation_t pAutomation)
		{
			if (_exportAutomationHandler == null)
				_exportAutomationHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrAutomation_t, int>(_instance.ExportAutomationHandler);
			return _functionality.Invoke1r(ref pAutomation, _exportAutomationHandler);
		}
		/// <summary>
		/// Bolt attributes and bolts, the next wrapper, use separate caches. Their first type
		/// arguments differ, so each wrapper builds and keeps its own delegate.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportBoltAttributesHandler(
			ref dotGrBoltAttributes_t pBoltAttributes)
		{
			if (_exportBoltAttributesHandler == null)
				_exportBoltAttributesHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrBoltAttributes_t, int>(_instance.ExportBoltAttributesHandler);
			return _functionality.Invoke1r(ref pBoltAttributes, _exportBoltAttributesHandler);
		}
		/// <summary>
		/// Forwards the bolt handler. The int result is the target's, returned as is.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportBoltHandler(
			ref dotGrBolt_t pBolt)
		{
			if (_exportBoltHandler == null)
				_exportBoltHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrBolt_t, int>(_instance.ExportBoltHandler);
			return _functionality.Invoke1r(ref pBolt, _exportBoltHandler);
		}
		/// <summary>
		/// Forwards the circle handler in the same one-ref form. The signature fits on one line but
		/// follows the same pattern as the longer wrappers.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportCircleHandler(ref dotGrCircle_t pCircle)
		{
			if (_exportCircleHandler == null)
				_exportCircleHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrCircle_t, int>(_instance.ExportCircleHandler);
			return _functionality.Invoke1r(ref pCircle, _exportCircleHandler);
		}
		/// <summary>
		/// Takes two arguments, the attributes by reference and ObjectType by value, so it uses the
		/// 2rv delegate and Invoke2rv. The generic arguments
		/// &lt;dotGrClosedGraphicObjectAttributes_t, int, int&gt; give the ref type, the value type
		/// and the int result, in that order.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportClosedGraphicObjectAttributesHandler(
			ref dotGrClosedGraphicObjectAttributes_t pClosedGraphicObjectAttributes,
			int ObjectType)
		{
			if (_exportClosedGraphicObjectAttributesHandler == null)
				_exportClosedGraphicObjectAttributesHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod2rv<dotGrClosedGraphicObjectAttributes_t, int, int>(_instance.ExportClosedGraphicObjectAttributesHandler);
			// ObjectType is handed on as a copy, so only pClosedGraphicObjectAttributes can carry
			// changes back to the caller. The argument order must stay ref first, value second, to
			// match TargetMethod2rv.
			return _functionality.Invoke2rv(
				ref pClosedGraphicObjectAttributes, ObjectType,
				_exportClosedGraphicObjectAttributesHandler);
		}
		/// <summary>
		/// Forwards the cloud handler. Its dotGrCloud_t argument is by-ref, and the target's int
		/// result is returned unchanged.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportCloudHandler(ref dotGrCloud_t pCloud)
		{
			if (_exportCloudHandler == null)
				_exportCloudHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrCloud_t, int>(_instance.ExportCloudHandler);
			return _functionality.Invoke1r(ref pCloud, _exportCloudHandler);
		}
		/// <summary>
		/// Forwards the connection handler through the one-ref delegate cached in
		/// _exportConnectionHandler.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportConnectionHandler(ref dotGrConnection_t pConnection)
		{
			if (_exportConnectionHandler == null)
				_exportConnectionHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrConnection_t, int>(_instance.ExportConnectionHandler);
			return _functionality.Invoke1r(ref pConnection, _exportConnectionHandler);
		}
		/// <summary>
		/// Orthogonal curved dimensions. The radial variant below has the same shape but a
		/// different argument type, so each keeps its own cache.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportCurvedDimensionOrthogonalHandler(
			ref dotGrCurvedDimensionOrthogonal_t CurvedDimension)
		{
			if (_exportCurvedDimensionOrthogonalHandler == null)
				_exportCurvedDimensionOrthogonalHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrCurvedDimensionOrthogonal_t, int>(_instance.ExportCurvedDimensionOrthogonalHandler);
			return _functionality.Invoke1r(ref CurvedDimension, _exportCurvedDimensionOrthogonalHandler);
		}
		/// <summary>
		/// Forwards radial curved dimensions. The target can update CurvedDimension, and the update
		/// reaches the caller through the ref.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportCurvedDimensionRadialHandler(
			ref dotGrCurvedDimensionRadial_t  CurvedDimension)
		{
			if (_exportCurvedDimensionRadialHandler == null)
				_exportCurvedDimensionRadialHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrCurvedDimensionRadial_t, int>(_instance.ExportCurvedDimensionRadialHandler);
			return _functionality.Invoke1r(ref CurvedDimension, _exportCurvedDimensionRadialHandler);
		}
		/// <summary>
		/// Covers attributes of an orthogonal curved dimension set. The set itself is forwarded
		/// further down by ExportCurvedDimensionSetOrthogonalHandler, which has a separate cache.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportCurvedDimensionSetOrthogonalAttributesHandler(
			ref dotGrCurvedDimensionSetOrthogonalAttributes_t CurvedDimAttr)
		{
			if (_exportCurvedDimensionSetOrthogonalAttributesHandler == null)
				_exportCurvedDimensionSetOrthogonalAttributesHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrCurvedDimensionSetOrthogonalAttributes_t, int>(_instance.ExportCurvedDimensionSetOrthogonalAttributesHandler);
			return _functionality.Invoke1r(ref CurvedDimAttr, _exportCurvedDimensionSetOrthogonalAttributesHandler);
		}
		/// <summary>
		/// Forwards the dimension link handler. Its dotGrDimensionLink_t argument is by-ref, and
		/// the int result passes through unchanged.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportDimensionLinkHandler(
			ref dotGrDimensionLink_t DimensionLink)
		{
			if (_exportDimensionLinkHandler == null)
				_exportDimensionLinkHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrDimensionLink_t, int>(_instance.ExportDimensionLinkHandler);
			return _functionality.Invoke1r(ref DimensionLink, _exportDimensionLinkHandler);
		}
		/// <summary>
		/// The first wrapper without arguments. TargetMethod0&lt;int&gt; holds a method that takes
		/// nothing and returns int, and Invoke0 receives only the delegate.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportDisplayDrawingPropertiesDialog()
		{
			if (_exportDisplayDrawingPropertiesDialog == null)
				_exportDisplayDrawingPropertiesDialog = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod0<int>(_instance.ExportDisplayDrawingPropertiesDialog);
			return _functionality.Invoke0(_exportDisplayDrawingPropertiesDialog);
		}
		/// <summary>
		/// The answer comes back as an int, not a bool, and is passed on unchanged. This wrapper
		/// does not map the value, so callers read it in the target's terms.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportArePoursShownInDrawing()
		{
			if (_exportArePoursShownInDrawing == null)
				_exportArePoursShownInDrawing = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod0<int>(_instance.ExportArePoursShownInDrawing);
			return _functionality.Invoke0(_exportArePoursShownInDrawing);
		}
		/// <summary>
		/// Argument-less wrapper cached in _exportDisplayDrawingUdaDialog. It returns the target's
		/// int as is.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportDisplayDrawingUdaDialog()
		{
			if (_exportDisplayDrawingUdaDialog == null)
				_exportDisplayDrawingUdaDialog = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod0<int>(_instance.ExportDisplayDrawingUdaDialog);
			return _functionality.Invoke0(_exportDisplayDrawingUdaDialog);
		}
		/// <summary>
		/// Argument-less wrapper for the revision dialog. Its delegate is built on the first call
		/// and reused afterwards.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportDisplayRevisionDialog()
		{
			if (_exportDisplayRevisionDialog == null)
				_exportDisplayRevisionDialog = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod0<int>(_instance.ExportDisplayRevisionDialog);
			return _functionality.Invoke0(_exportDisplayRevisionDialog);
		}
		/// <summary>
		/// Takes no arguments. The selection it acts on is not passed in, so this wrapper forwards
		/// the call and the target's int result and nothing more.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportUpdateSelectedDrawings()
		{
			if (_exportUpdateSelectedDrawings == null)
				_exportUpdateSelectedDrawings = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod0<int>(_instance.ExportUpdateSelectedDrawings);
			return _functionality.Invoke0(_exportUpdateSelectedDrawings);
		}
		/// <summary>
		/// Argument-less wrapper. Many TargetMethod0&lt;int&gt; fields share one type, so the
		/// compiler cannot catch a wrapper pointed at another method's field. Each must use its own
		/// field.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportNumberDrawings()
		{
			if (_exportNumberDrawings == null)
				_exportNumberDrawings = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod0<int>(_instance.ExportNumberDrawings);
			return _functionality.Invoke0(_exportNumberDrawings);
		}
		/// <summary>
		/// Argument-less wrapper for updating marks of the selected drawings. Its cache is
		/// _exportUpdateSelectedDrawingMarks.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportUpdateSelectedDrawingMarks()
		{
			if (_exportUpdateSelectedDrawingMarks == null)
				_exportUpdateSelectedDrawingMarks = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod0<int>(_instance.ExportUpdateSelectedDrawingMarks);
			return _functionality.Invoke0(_exportUpdateSelectedDrawingMarks);
		}
		/// <summary>
		/// Argument-less wrapper for recreating selected drawings. Its cache is
		/// _exportRecreateSelectedDrawings.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportRecreateSelectedDrawings()
		{
			if (_exportRecreateSelectedDrawings == null)
				_exportRecreateSelectedDrawings = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod0<int>(_instance.ExportRecreateSelectedDrawings);
			return _functionality.Invoke0(_exportRecreateSelectedDrawings);
		}
		/// <summary>
		/// The cache field here starts with a capital E (_ExportDeleteSelectedDrawings). A search
		/// for it must use that exact spelling.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportDeleteSelectedDrawings()
		{
			if (_ExportDeleteSelectedDrawings == null)
				_ExportDeleteSelectedDrawings = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod0<int>(_instance.ExportDeleteSelectedDrawings);
			return _functionality.Invoke0(_ExportDeleteSelectedDrawings);
		}
		/// <summary>
		/// Argument-less wrapper for the cloning dialog, cached in
		/// _exportDisplayDrawingCloningDialog.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportDisplayDrawingCloningDialog()
		{
			if (_exportDisplayDrawingCloningDialog == null)
				_exportDisplayDrawingCloningDialog = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod0<int>(_instance.ExportDisplayDrawingCloningDialog);
			return _functionality.Invoke0(_exportDisplayDrawingCloningDialog);
		}
		/// <summary>
		/// Argument-less wrapper for the snapshots dialog. The two by-file-name and by-guid
		/// variants below take a string instead.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportDisplaySnapshotsDialog()
		{
			if (_exportDisplaySnapshotsDialog == null)
				_exportDisplaySnapshotsDialog = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod0<int>(_instance.ExportDisplaySnapshotsDialog);
			return _functionality.Invoke0(_exportDisplaySnapshotsDialog);
		}

		/// <summary>
		/// One value argument, hence TargetMethod1v and Invoke1v. Strings are immutable, so the
		/// target cannot change the caller's fileName. The cache field is named
		/// _exportDisplaySnapshotByFileName, without "Dialog", which matters when looking up which
		/// field belongs to which method.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportDisplaySnapshotDialogByFileName(string fileName)
		{
			if (_exportDisplaySnapshotByFileName == null)
				_exportDisplaySnapshotByFileName = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1v<string, int>(_instance.ExportDisplaySnapshotDialogByFileName);
			return _functionality.Invoke1v(fileName, _exportDisplaySnapshotByFileName);
		}


		/// <summary>
		/// guid arrives as a string, not a Guid, and this wrapper forwards it as given without
		/// parsing or checking it. Its 1v&lt;string, int&gt; delegate type matches the by-file-name
		/// wrapper above, but the two use separate fields.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportDisplaySnapshotsDialogByGuid(string guid)
		{
			if (_exportDisplaySnapshotsDialogByGuid == null)
				_exportDisplaySnapshotsDialogByGuid = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1v<string, int>(_instance.ExportDisplaySnapshotsDialogByGuid);
			return _functionality.Invoke1v(guid, _exportDisplaySnapshotsDialogByGuid);
		}

		/// <summary>
		/// Argument-less wrapper for adding to the master drawing catalog. The target's int result
		/// is returned unchanged.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportAddToMasterDrawingCatalog()
		{
			if (_exportAddToMasterDrawingCatalog == null)
				_exportAddToMasterDrawingCatalog = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod0<int>(_instance.ExportAddToMasterDrawingCatalog);
			return _functionality.Invoke0(_exportAddToMasterDrawingCatalog);
		}
		/// <summary>
		/// Argument-less wrapper for copying selected drawings to a new sheet, cached in
		/// _exportCopySelectedDrawingsToNewSheet.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportCopySelectedDrawingsToNewSheet()
		{
			if (_exportCopySelectedDrawingsToNewSheet == null)
				_exportCopySelectedDrawingsToNewSheet = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod0<int>(_instance.ExportCopySelectedDrawingsToNewSheet);
			return _functionality.Invoke0(_exportCopySelectedDrawingsToNewSheet);
		}
		/// <summary>
		/// One int in, int out (TargetMethod1v&lt;int, int&gt;). GridLineId is passed as a copy.
		/// The unhighlight wrapper below has the same delegate type, so keeping their fields apart
		/// is what keeps highlight and unhighlight from trading places.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportHighlightGridLine(int GridLineId)
		{
			if (_exportHighlightGridLine == null)
				_exportHighlightGridLine = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1v<int, int>(_instance.ExportHighlightGridLine);
			return _functionality.Invoke1v(GridLineId, _exportHighlightGridLine);
		}
		/// <summary>
		/// Mirror of ExportHighlightGridLine with its own cache. Pointing it at the highlight field
		/// would compile and silently highlight instead.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportUnhighlightGridLine(int GridLineId)
		{
			if (_exportUnhighlightGridLine == null)
				_exportUnhighlightGridLine = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1v<int, int>(_instance.ExportUnhighlightGridLine);
			return _functionality.Invoke1v(GridLineId, _exportUnhighlightGridLine);
		}
		/// <summary>
		/// Two value arguments in a fixed order, ModelId then ViewId, through
		/// TargetMethod2vv&lt;int, int, int&gt;. Both are int, so the compiler would not catch a
		/// swap, and the target would get a view id where it expects a model id.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportHighlightPartInView(int ModelId, int ViewId)
		{
			if (_exportHighlightPartInView == null)
				_exportHighlightPartInView = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod2vv<int, int, int>(_instance.ExportHighlightPartInView);
			return _functionality.Invoke2vv(ModelId, ViewId, _exportHighlightPartInView);
		}
		/// <summary>
		/// Same shape and argument order as ExportHighlightPartInView, with a separate cache bound
		/// to the target's unhighlight method.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportUnhighlightPartInView(int ModelId, int ViewId)
		{
			if (_exportUnhighlightPartInView == null)
				_exportUnhighlightPartInView = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod2vv<int, int, int>(_instance.ExportUnhighlightPartInView);
			return _functionality.Invoke2vv(ModelId, ViewId, _exportUnhighlightPartInView);
		}
		/// <summary>
		/// IsStartPoint is an int, not a bool, and goes through unconverted. Its meaning is left to
		/// the target, and DrawingObjectId must stay first.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportShowAssociativityPinPushed(int DrawingObjectId, int IsStartPoint)
		{
			if (_exportShowAssociativityPinPushed == null)
				_exportShowAssociativityPinPushed = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod2vv<int, int, int>(_instance.ExportShowAssociativityPinPushed);
			return _functionality.Invoke2vv(DrawingObjectId, IsStartPoint, _exportShowAssociativityPinPushed);
		}
		/// <summary>
		/// Unpushed counterpart of the wrapper above, with the same two-int signature and its own
		/// cached delegate.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportShowAssociativityPinUnpushed(int DrawingObjectId, int IsStartPoint)
		{
			if (_exportShowAssociativityPinUnpushed == null)
				_exportShowAssociativityPinUnpushed = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod2vv<int, int, int>(_instance.ExportShowAssociativityPinUnpushed);
			return _functionality.Invoke2vv(DrawingObjectId, IsStartPoint, _exportShowAssociativityPinUnpushed);
		}
		/// <summary>
		/// Forwards drawingId by value and returns the target's int. This wrapper keeps no record
		/// of whether the open succeeded.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportTryOpenDrawing(int drawingId)
		{
			if (_exportTryOpenDrawing == null)
				_exportTryOpenDrawing = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1v<int, int>(_instance.ExportTryOpenDrawing);
			return _functionality.Invoke1v(drawingId, _exportTryOpenDrawing);
		}
		/// <summary>
		/// Argument-less wrapper. The int comes from the target and is not checked or clamped here.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportGetNumberOfNonUpToDateObjectsAndPours()
		{
			if (_exportGetNumberOfNonUpToDateObjectsAndPours == null)
				_exportGetNumberOfNonUpToDateObjectsAndPours = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod0<int>(_instance.ExportGetNumberOfNonUpToDateObjectsAndPours);
			return _functionality.Invoke0(_exportGetNumberOfNonUpToDateObjectsAndPours);
		}
		/// <summary>
		/// Invoke0 is generic in its result: the same call shape returns EditMode here instead of
		/// int, and this wrapper does no conversion.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual EditMode ExportGetEditMode()
		{
			if (_exportGetEditMode == null)
				_exportGetEditMode = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod0<EditMode>(_instance.ExportGetEditMode);
			return _functionality.Invoke0(_exportGetEditMode);
		}
		/// <summary>
		/// Seven arguments: six by value, then exportFileName by reference, matching the 7vvvvvvr
		/// delegate. Strings are immutable, so the target can return a name only by replacing the
		/// reference in the caller's variable through the ref chain.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportGetDrawingExportFileName(
			int drawingId, String drawingFileName, String formatString,
			bool includeRevisionInfo, bool allowNameWithoutVariables,
			bool fullFileName, ref string exportFileName)
		{
			if (_exportGetDrawingExportFileName == null)
				_exportGetDrawingExportFileName = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod7vvvvvvr<int, String, String, bool, bool, bool, string, int>(_instance.ExportGetDrawingExportFileName);
			// The arguments must keep this exact order. The three bools sit next to each other, so
			// a reorder among them would still compile and change the meaning.
			return _functionality.Invoke7vvvvvvr(
				drawingId, drawingFileName, formatString, includeRevisionInfo,
				allowNameWithoutVariables, fullFileName, ref exportFileName, _exportGetDrawingExportFileName);
		}
		/// <summary>
		/// Identical to ExportGetDrawingExportFileName except that includeRevisionInfo is an int
		/// instead of a bool. That changes the fourth generic type argument, so this variant needs
		/// its own delegate type and its own cache.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportGetDrawingExportFileNameExt(
			int drawingId, String drawingFileName, String formatString,
			int includeRevisionInfo, bool allowNameWithoutVariables,
			bool fullFileName, ref string exportFileName)
		{
			if (_exportGetDrawingExportFileNameExt == null)
				_exportGetDrawingExportFileNameExt = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod7vvvvvvr<int, String, String, int, bool, bool, string, int>(_instance.ExportGetDrawingExportFileNameExt);
			// The int includeRevisionInfo is forwarded unconverted. Any value the target accepts
			// beyond 0 and 1 reaches it as is.
			return _functionality.Invoke7vvvvvvr(
				drawingId, drawingFileName, formatString, includeRevisionInfo,
				allowNameWithoutVariables, fullFileName, ref exportFileName, _exportGetDrawingExportFileNameExt);
		}
		/// <summary>
		/// Argument-less wrapper for selecting parts by drawings. The drawings it works from are
		/// not passed in, so the call carries nothing but the delegate.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportSelectPartsByDrawings()
		{
			if (_exportSelectPartsByDrawings == null)
				_exportSelectPartsByDrawings = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod0<int>(_instance.ExportSelectPartsByDrawings);
			return _functionality.Invoke0(_exportSelectPartsByDrawings);
		}
		/// <summary>
		/// All three arguments go by value through TargetMethod3vvv, so the target cannot replace
		/// the caller's variables. The int result is the only direct return, and the two bools must
		/// keep their order.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportGetDrawingsBySelectedParts(
			dotClientId_t DotClientId, bool ignoreFilters, bool ignoreGADrawings)
		{
			if (_exportGetDrawingsBySelectedParts == null)
				_exportGetDrawingsBySelectedParts = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod3vvv<dotClientId_t, bool, bool, int>(_instance.ExportGetDrawingsBySelectedParts);
			return _functionality.Invoke3vvv(
				DotClientId, ignoreFilters, ignoreGADrawings,
				_exportGetDrawingsBySelectedParts);
		}
		/// <summary>
		/// Uses TargetMethod4vvvv&lt;int, byte, byte, byte, int&gt;; Byte and byte are the same
		/// type. The byte parameters hold each channel to 0..255, so pure red is red 255, green 0,
		/// blue 0. A caller holding an int such as 300 has to cast, and in an unchecked context
		/// (byte)300 is 44.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportSetColorRgb(int color, Byte red, Byte green, Byte blue)
		{
			if (_exportSetColorRgb == null)
				_exportSetColorRgb = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod4vvvv<int, byte, byte, byte, int>(_instance.ExportSetColorRgb);
			return _functionality.Invoke4vvvv(color, red, green, blue, _exportSetColorRgb);
		}
		/// <summary>
		/// Color comes first and penWidth second, both int, through TargetMethod2vv&lt;int, int,
		/// int&gt;. This is the same delegate type as the highlight wrappers, so only the field
		/// keeps the calls apart.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportSetPenWidth(int color, int penWidth)
		{
			if (_exportSetPenWidth == null)
				_exportSetPenWidth = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod2vv<int, int, int>(_instance.ExportSetPenWidth);
			return _functionality.Invoke2vv(color, penWidth, _exportSetPenWidth);
		}
		/// <summary>
		/// Argument-less wrapper for refreshing the color mode, cached in _exportRefreshColorMode.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportRefreshColorMode()
		{
			if (_exportRefreshColorMode == null)
				_exportRefreshColorMode = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod0<int>(_instance.ExportRefreshColorMode);
			return _functionality.Invoke0(_exportRefreshColorMode);
		}
		/// <summary>
		/// Argument-less wrapper for filtering the drawing list by parts. Its int result is passed
		/// straight through.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportFilterDrawingListByParts()
		{
			if (_exportFilterDrawingListByParts == null)
				_exportFilterDrawingListByParts = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod0<int>(_instance.ExportFilterDrawingListByParts);
			return _functionality.Invoke0(_exportFilterDrawingListByParts);
		}
		/// <summary>
		/// Argument-less signal wrapper. Neither the new selection nor any other state passes
		/// through it, only the call itself.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportSignalDrawingSelectionChanged()
		{
			if (_exportSignalDrawingSelectionChanged == null)
				_exportSignalDrawingSelectionChanged = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod0<int>(_instance.ExportSignalDrawingSelectionChanged);
			return _functionality.Invoke0(_exportSignalDrawingSelectionChanged);
		}
		/// <summary>
		/// Argument-less signal for the document manager closing. Its delegate is cached in
		/// _exportSignalDocumentManagerClosed.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportSignalDocumentManagerClosed()
		{
			if (_exportSignalDocumentManagerClosed == null)
				_exportSignalDocumentManagerClosed = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod0<int>(_instance.ExportSignalDocumentManagerClosed);
			return _functionality.Invoke0(_exportSignalDocumentManagerClosed);
		}
		/// <summary>
		/// The controller reference itself is forwarded by value, and this wrapper keeps no copy of
		/// it. Whatever the target stores, it stores on its own side.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportSetDocumentManagerController(IDocumentManagerController documentManagerController)
		{
			if (_exportSetDocumentManagerController == null)
				_exportSetDocumentManagerController = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1v<IDocumentManagerController, int>(_instance.ExportSetDocumentManagerController);
			return _functionality.Invoke1v(documentManagerController, _exportSetDocumentManagerController);
		}
		/// <summary>
		/// Uses TargetMethod1r with an interface type rather than a data record. The ref lets the
		/// target assign a controller into the caller's variable, which is how the getter returns
		/// it alongside the int status.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportGetDocumentManagerController(ref IDocumentManagerController documentManagerController)
		{
			if (_exportGetDocumentManagerController == null)
				_exportGetDocumentManagerController = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<IDocumentManagerController, int>(_instance.ExportGetDocumentManagerController);
			return _functionality.Invoke1r(ref documentManagerController, _exportGetDocumentManagerController);
		}
		/// <summary>
		/// Forwards an orthogonal curved dimension set. Its per-set attributes go through
		/// ExportCurvedDimensionSetOrthogonalAttributesHandler above.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportCurvedDimensionSetOrthogonalHandler(
			ref dotGrCurvedDimensionSetOrthogonal_t CurvedDimensionSet)
		{
			if (_exportCurvedDimensionSetOrthogonalHandler == null)
				_exportCurvedDimensionSetOrthogonalHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrCurvedDimensionSetOrthogonal_t, int>(_instance.ExportCurvedDimensionSetOrthogonalHandler);
			return _functionality.Invoke1r(ref CurvedDimensionSet, _exportCurvedDimensionSetOrthogonalHandler);
		}
		/// <summary>
		/// Attributes of a radial curved dimension set, passed by reference, with an int result
		/// returned as is.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportCurvedDimensionSetRadialAttributesHandler(
			ref dotGrCurvedDimensionSetRadialAttributes_t CurvedDimAttr)
		{
			if (_exportCurvedDimensionSetRadialAttributesHandler == null)
				_exportCurvedDimensionSetRadialAttributesHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrCurvedDimensionSetRadialAttributes_t, int>(_instance.ExportCurvedDimensionSetRadialAttributesHandler);
			return _functionality.Invoke1r(ref CurvedDimAttr, _exportCurvedDimensionSetRadialAttributesHandler);
		}
		/// <summary>
		/// Radial curved dimension set itself. It pairs with the attributes wrapper above but has a
		/// separate cache and delegate type.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportCurvedDimensionSetRadialHandler(
			ref dotGrCurvedDimensionSetRadial_t  CurvedDimensionSet)
		{
			if (_exportCurvedDimensionSetRadialHandler == null)
				_exportCurvedDimensionSetRadialHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrCurvedDimensionSetRadial_t, int>(_instance.ExportCurvedDimensionSetRadialHandler);
			return _functionality.Invoke1r(ref CurvedDimensionSet, _exportCurvedDimensionSetRadialHandler);
		}
		/// <summary>
		/// Here the second generic argument of TargetMethod1r is ReturnValuesEnum rather than int.
		/// The same Invoke1r therefore returns the enum result without conversion.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual ReturnValuesEnum ExportDrawingHandler(
			ref dotGrDrawingAttributes_t pDrawing)
		{
			if (_exportDrawingHandler == null)
				_exportDrawingHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrDrawingAttributes_t, ReturnValuesEnum>(_instance.ExportDrawingHandler);
			return _functionality.Invoke1r(ref pDrawing, _exportDrawingHandler);
		}
		/// <summary>
		/// The method is named ExportDrawingHandlerHandler, and its cache
		/// _exportDrawingHandlerHandler follows that name exactly. It differs from
		/// ExportDrawingHandler above, which takes dotGrDrawingAttributes_t.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportDrawingHandlerHandler(
			ref dotGrDrawingHandler_t pHandler)
		{
			if (_exportDrawingHandlerHandler == null)
				_exportDrawingHandlerHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrDrawingHandler_t, int>(_instance.ExportDrawingHandlerHandler);
			return _functionality.Invoke1r(ref pHandler, _exportDrawingHandlerHandler);
		}
		/// <summary>
		/// Passes DotClientId by value through TargetMethod1v. The ids themselves are not returned
		/// through this signature, only the target's int.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportGetIdsForDrawingsNeedingNumbering(dotClientId_t DotClientId)
		{
			if (_exportGetIdsForDrawingsNeedingNumbering == null)
				_exportGetIdsForDrawingsNeedingNumbering = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1v<dotClientId_t, int>(_instance.ExportGetIdsForDrawingsNeedingNumbering);
			return _functionality.Invoke1v(DotClientId, _exportGetIdsForDrawingsNeedingNumbering);
		}
		/// <summary>
		/// The cache for ExportLayoutHandler is named _exportLayoutHandlerHandler, with "Handler"
		/// twice. Search by that name when tracing it.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportLayoutHandler(
			ref dotGrLayoutHandler_t pHandler)
		{
			if (_exportLayoutHandlerHandler == null)
				_exportLayoutHandlerHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrLayoutHandler_t, int>(_instance.ExportLayoutHandler);
			return _functionality.Invoke1r(ref pHandler, _exportLayoutHandlerHandler);
		}
		/// <summary>
		/// Mark learning handler. Its cache is _exportMarkLearningHandlerHandler, and its pHandler
		/// argument is forwarded by reference.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportMarkLearningHandler(
			ref dotGrMarkLearningHandler_t pHandler)
		{
			if (_exportMarkLearningHandlerHandler == null)
				_exportMarkLearningHandlerHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrMarkLearningHandler_t, int>(_instance.ExportMarkLearningHandler);
			return _functionality.Invoke1r(ref pHandler,
				_exportMarkLearningHandlerHandler);
		}
		/// <summary>
		/// Mark listing handler, in the same by-ref handler form, cached in
		/// _exportMarkListingHandlerHandler.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportMarkListingHandler(
			ref dotGrMarkListingHandler_t pHandler)
		{
			if (_exportMarkListingHandlerHandler == null)
				_exportMarkListingHandlerHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrMarkListingHandler_t, int>(_instance.ExportMarkListingHandler);
			return _functionality.Invoke1r(ref pHandler,
				_exportMarkListingHandlerHandler);
		}
		/// <summary>
		/// Operation handler, cached in _exportOperationHandlerHandler. This wrapper returns the
		/// target's int unchanged.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportOperationHandler(
			ref dotGrOperationHandler_t pHandler)
		{
			if (_exportOperationHandlerHandler == null)
				_exportOperationHandlerHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrOperationHandler_t, int>(_instance.ExportOperationHandler);
			return _functionality.Invoke1r(ref pHandler,
				_exportOperationHandlerHandler);
		}
		/// <summary>
		/// Takes dotGrAssociativityHandler_t. It is separate from ExportAssociativityRuleHandler
		/// further down, which takes dotGrAssociativity_t and returns ReturnValuesEnum.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportAssociativityHandler(
			ref dotGrAssociativityHandler_t pHandler)
		{
			if (_exportAssociativityHandlerHandler == null)
				_exportAssociativityHandlerHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrAssociativityHandler_t, int>(_instance.ExportAssociativityHandler);
			return _functionality.Invoke1r(ref pHandler,
				_exportAssociativityHandlerHandler);
		}
		/// <summary>
		/// Cloning handler, in the by-ref handler form, with its own cache
		/// _exportCloningHandlerHandler.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportCloningHandler(
			ref dotGrCloningHandler_t pHandler)
		{
			if (_exportCloningHandlerHandler == null)
				_exportCloningHandlerHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrCloningHandler_t, int>(_instance.ExportCloningHandler);
			return _functionality.Invoke1r(ref pHandler,
				_exportCloningHandlerHandler);
		}
		/// <summary>
		/// Forwards a print request held in dotGrPrintDrawing_t by reference, so the target can
		/// write results back into it.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportPrintDrawingHandler(
			ref dotGrPrintDrawing_t pPrintDrawing)
		{
			if (_exportPrintDrawingHandler == null)
				_exportPrintDrawingHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrPrintDrawing_t, int>(_instance.ExportPrintDrawingHandler);
			return _functionality.Invoke1r(ref pPrintDrawing, _exportPrintDrawingHandler);
		}
		/// <summary>
		/// Unlike the other wrappers in this region, this method is not virtual, so a subclass
		/// cannot override it. Two ref arguments then a bool use TargetMethod3rrv. Because
		/// SerializedObjects is a ref List&lt;object&gt;, the target may fill the caller's list or
		/// replace it with a new list.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public int ExportGetSnapshotFromDatabase(
			ref dotEnumerator_t Enumerator, ref List<object> SerializedObjects,
			bool SelectInstances)
		{
			if (_exportGetSnapshotFromDatabase == null)
				_exportGetSnapshotFromDatabase = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod3rrv<dotEnumerator_t, List<object>, bool, int>(_instance.ExportGetSnapshotFromDatabase);
			// Enumerator and SerializedObjects must be passed with ref in this order to match
			// 3rrv. SelectInstances is the only argument that goes by value.
			return _functionality.Invoke3rrv(
				ref Enumerator, ref SerializedObjects, SelectInstances,
				_exportGetSnapshotFromDatabase);
		}

		/// <summary>
		/// Selector data uses dotDrawingObjectSelector_t, which has no "Gr" in its name. The result
		/// is a ReturnValuesEnum returned unchanged.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual ReturnValuesEnum ExportDrawingObjectSelectorHandler(
			ref dotDrawingObjectSelector_t selectorData)
		{
			if (_exportDrawingObjectSelectorHandler == null)
				_exportDrawingObjectSelectorHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotDrawingObjectSelector_t, ReturnValuesEnum>(_instance.ExportDrawingObjectSelectorHandler);
			return _functionality.Invoke1r(ref selectorData, _exportDrawingObjectSelectorHandler);
		}

		/// <summary>
		/// Edge chamfer attributes, by reference, with an int result. The chamfer itself goes
		/// through the next wrapper.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportEdgeChamferAttributesHandler(
			ref dotGrEdgeChamferAttributes_t pEdgeChamferAttributes)
		{
			if (_exportEdgeChamferAttributesHandler == null)
				_exportEdgeChamferAttributesHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrEdgeChamferAttributes_t, int>(_instance.ExportEdgeChamferAttributesHandler);
			return _functionality.Invoke1r(ref pEdgeChamferAttributes, _exportEdgeChamferAttributesHandler);
		}
		/// <summary>
		/// Edge chamfer handler with its own one-ref delegate, cached in _exportEdgeChamferHandler.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportEdgeChamferHandler(
			ref dotGrEdgeChamfer_t pEdgeChamfer)
		{
			if (_exportEdgeChamferHandler == null)
				_exportEdgeChamferHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrEdgeChamfer_t, int>(_instance.ExportEdgeChamferHandler);
			return _functionality.Invoke1r(ref pEdgeChamfer, _exportEdgeChamferHandler);
		}
		/// <summary>
		/// Pour attributes return int, while the pour break wrappers below return ReturnValuesEnum.
		/// Each field's type follows its method's return type.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportPourAttributesHandler(ref dotGrPourAttributes_t pPourAttributes)
		{
			if (_exportPourAttributesHandler == null)
				_exportPourAttributesHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrPourAttributes_t, int>(_instance.ExportPourAttributesHandler);
			return _functionality.Invoke1r(ref pPourAttributes, _exportPourAttributesHandler);
		}
		/// <summary>
		/// Pour handler, forwarding dotGrPour_t by reference and returning the target's int.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportPourHandler(ref dotGrPour_t pPour)
		{
			if (_exportPourHandler == null)
				_exportPourHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrPour_t, int>(_instance.ExportPourHandler);
			return _functionality.Invoke1r(ref pPour, _exportPourHandler);
		}
		/// <summary>
		/// Returns ReturnValuesEnum, so its delegate type differs from the int-returning pour
		/// attributes wrapper above.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual ReturnValuesEnum ExportPourBreakAttributesHandler(
			ref dotGrPourBreakAttributes_t pPourBreakAttributes)
		{
			if (_exportPourBreakAttributesHandler == null)
				_exportPourBreakAttributesHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrPourBreakAttributes_t, ReturnValuesEnum>(_instance.ExportPourBreakAttributesHandler);
			return _functionality.Invoke1r(ref pPourBreakAttributes, _exportPourBreakAttributesHandler);
		}
		/// <summary>
		/// Pour break handler, in the one-ref ReturnValuesEnum form, cached in
		/// _exportPourBreakHandler.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual ReturnValuesEnum ExportPourBreakHandler(ref dotGrPourBreak_t pPourBreak)
		{
			if (_exportPourBreakHandler == null)
				_exportPourBreakHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrPourBreak_t, ReturnValuesEnum>(_instance.ExportPourBreakHandler);
			return _functionality.Invoke1r(ref pPourBreak, _exportPourBreakHandler);
		}
		/// <summary>
		/// Embedded object attributes, forwarded by reference with a ReturnValuesEnum result.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual ReturnValuesEnum ExportEmbeddedObjectAttributesHandler(
			ref dotGrEmbeddedObjectAttributes_t pEmbeddedObjectAttributes)
		{
			if (_exportEmbeddedObjectAttributesHandler == null)
				_exportEmbeddedObjectAttributesHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrEmbeddedObjectAttributes_t, ReturnValuesEnum>(_instance.ExportEmbeddedObjectAttributesHandler);
			return _functionality.Invoke1r(ref pEmbeddedObjectAttributes, _exportEmbeddedObjectAttributesHandler);
		}
		/// <summary>
		/// Embedded object handler. Like its attributes wrapper, it returns ReturnValuesEnum
		/// unchanged.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual ReturnValuesEnum ExportEmbeddedObjectHandler(
			ref dotGrEmbeddedObject_t pEmbeddedObject)
		{
			if (_exportEmbeddedObjectHandler == null)
				_exportEmbeddedObjectHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrEmbeddedObject_t, ReturnValuesEnum>(_instance.ExportEmbeddedObjectHandler);
			return _functionality.Invoke1r(ref pEmbeddedObject, _exportEmbeddedObjectHandler);
		}
		/// <summary>
		/// dotEnumerator_t is also the first argument of ExportGetSnapshotFromDatabase. The two use
		/// different delegate types and separate caches.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportEnumerateObjects(
			ref dotEnumerator_t pEnumerator)
		{
			if (_exportEnumerateObjects == null)
				_exportEnumerateObjects = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotEnumerator_t, int>(_instance.ExportEnumerateObjects);
			return _functionality.Invoke1r(ref pEnumerator, _exportEnumerateObjects);
		}
		/// <summary>
		/// TargetMethod1r&lt;dotGrDrawingObject_t, int&gt; is also the type of the
		/// ExportStraightDimensionSetExcludePartsAccordingToFilter cache. Only the distinct field
		/// names keep the two targets apart.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportGetDotType(
			ref dotGrDrawingObject_t pModelObject)
		{
			if (_exportGetDotType == null)
				_exportGetDotType = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrDrawingObject_t, int>(_instance.ExportGetDotType);
			return _functionality.Invoke1r(ref pModelObject, _exportGetDotType);
		}
		/// <summary>
		/// Grid attributes by reference with an int result. The grid itself and grid lines each
		/// have their own wrapper below.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportGridAttributesHandler(
			ref dotGrGridAttributes_t pGridAttributes)
		{
			if (_exportGridAttributesHandler == null)
				_exportGridAttributesHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrGridAttributes_t, int>(_instance.ExportGridAttributesHandler);
			return _functionality.Invoke1r(ref pGridAttributes, _exportGridAttributesHandler);
		}
		/// <summary>
		/// Grid handler, forwarding dotGrGrid_t by reference.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportGridHandler(ref dotGrGrid_t pGrid)
		{
			if (_exportGridHandler == null)
				_exportGridHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrGrid_t, int>(_instance.ExportGridHandler);
			return _functionality.Invoke1r(ref pGrid, _exportGridHandler);
		}
		/// <summary>
		/// Grid line attributes, by-ref, with an int result and their own cache.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportGridLineAttributesHandler(
			ref dotGrGridLineAttributes_t pGridLineAttributes)
		{
			if (_exportGridLineAttributesHandler == null)
				_exportGridLineAttributesHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrGridLineAttributes_t, int>(_instance.ExportGridLineAttributesHandler);
			return _functionality.Invoke1r(ref pGridLineAttributes, _exportGridLineAttributesHandler);
		}
		/// <summary>
		/// Grid line handler, cached in _exportGridLineHandler.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportGridLineHandler(ref dotGrGridLine_t pGridLine)
		{
			if (_exportGridLineHandler == null)
				_exportGridLineHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrGridLine_t, int>(_instance.ExportGridLineHandler);
			return _functionality.Invoke1r(ref pGridLine, _exportGridLineHandler);
		}
		/// <summary>
		/// Export direction for int lists. ImportIntListHandler further down has the identical
		/// delegate type but a separate field bound to a different target method.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportIntListHandler(ref dotGrIntList_t pIntList)
		{
			if (_exportIntListHandler == null)
				_exportIntListHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrIntList_t, int>(_instance.ExportIntListHandler);
			return _functionality.Invoke1r(ref pIntList, _exportIntListHandler);
		}
		/// <summary>
		/// Export direction for double lists. It pairs with ImportDoubleListHandler, which has the
		/// same delegate type and a separate cache.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportDoubleListHandler(
			ref dotGrDoubleList_t pDoubleList)
		{
			if (_exportDoubleListHandler == null)
				_exportDoubleListHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrDoubleList_t, int>(_instance.ExportDoubleListHandler);
			return _functionality.Invoke1r(ref pDoubleList, _exportDoubleListHandler);
		}
		/// <summary>
		/// Line handler, forwarding dotGrLine_t by reference and returning the target's int.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportLineHandler(ref dotGrLine_t pLine)
		{
			if (_exportLineHandler == null)
				_exportLineHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrLine_t, int>(_instance.ExportLineHandler);
			return _functionality.Invoke1r(ref pLine, _exportLineHandler);
		}
		/// <summary>
		/// Link attributes with a ReturnValuesEnum result, passed through unchanged.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual ReturnValuesEnum ExportLinkAttributesHandler(
			ref dotGrLinkAttributes_t pLinkAttributes)
		{
			if (_exportLinkAttributesHandler == null)
				_exportLinkAttributesHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrLinkAttributes_t, ReturnValuesEnum>(_instance.ExportLinkAttributesHandler);
			return _functionality.Invoke1r(ref pLinkAttributes, _exportLinkAttributesHandler);
		}
		/// <summary>
		/// Link handler, in the one-ref ReturnValuesEnum form, cached in _exportLinkHandler.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual ReturnValuesEnum ExportLinkHandler(ref dotGrLink_t pLink)
		{
			if (_exportLinkHandler == null)
				_exportLinkHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrLink_t, ReturnValuesEnum>(_instance.ExportLinkHandler);
			return _functionality.Invoke1r(ref pLink, _exportLinkHandler);
		}
		/// <summary>
		/// The method is named for mark attributes but takes dotGrMarkBaseAttributes_t. Its cache
		/// is typed on that argument type.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportMarkAttributesHandler(
			ref dotGrMarkBaseAttributes_t pMarkBaseAttributes)
		{
			if (_exportMarkAttributesHandler == null)
				_exportMarkAttributesHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrMarkBaseAttributes_t, int>(_instance.ExportMarkAttributesHandler);
			return _functionality.Invoke1r(ref pMarkBaseAttributes, _exportMarkAttributesHandler);
		}
		/// <summary>
		/// Export of a mark element list returns ReturnValuesEnum, while
		/// ImportMarkElementListHandler returns int for the same dotGrElementList_t argument. Their
		/// delegate types therefore differ.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual ReturnValuesEnum ExportMarkElementListHandler(
			ref dotGrElementList_t pElementList)
		{
			if (_exportMarkElementListHandler == null)
				_exportMarkElementListHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrElementList_t, ReturnValuesEnum>(_instance.ExportMarkElementListHandler);
			return _functionality.Invoke1r(ref pElementList, _exportMarkElementListHandler);
		}
		/// <summary>
		/// Mark handler, forwarding dotGrMarkBase_t by reference with a ReturnValuesEnum result.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual ReturnValuesEnum ExportMarkHandler(
			ref dotGrMarkBase_t pMarkBase)
		{
			if (_exportMarkHandler == null)
				_exportMarkHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrMarkBase_t, ReturnValuesEnum>(_instance.ExportMarkHandler);
			return _functionality.Invoke1r(ref pMarkBase, _exportMarkHandler);
		}
		/// <summary>
		/// Shares its delegate type, TargetMethod1r&lt;dotGrUserProperty_t, ReturnValuesEnum&gt;,
		/// with ExportUserPropertyHandler. The two caches must stay separate to reach the right
		/// target method.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual ReturnValuesEnum ExportModelDatabaseUserPropertyHandler(
			ref dotGrUserProperty_t pProperty)
		{
			if (_exportModelDatabaseUserPropertyHandler == null)
				_exportModelDatabaseUserPropertyHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrUserProperty_t, ReturnValuesEnum>(_instance.ExportModelDatabaseUserPropertyHandler);
			return _functionality.Invoke1r(ref pProperty, _exportModelDatabaseUserPropertyHandler);
		}
		/// <summary>
		/// Mirror of the closed graphic object attributes wrapper: the attributes go by ref and
		/// ObjectType by value through TargetMethod2rv, returning int.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportOpenGraphicObjectAttributesHandler(
			ref dotGrOpenGraphicObjectAttributes_t pOpenGraphicObjectAttributes,
			int ObjectType)
		{
			if (_exportOpenGraphicObjectAttributesHandler == null)
				_exportOpenGraphicObjectAttributesHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod2rv<dotGrOpenGraphicObjectAttributes_t, int, int>(_instance.ExportOpenGraphicObjectAttributesHandler);
			return _functionality.Invoke2rv(
				ref pOpenGraphicObjectAttributes, ObjectType,
				_exportOpenGraphicObjectAttributesHandler);
		}
		/// <summary>
		/// Part attributes by reference, with an int result.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportPartAttributesHandler(
			ref dotGrPartAttributes_t pPartAttributes)
		{
			if (_exportPartAttributesHandler == null)
				_exportPartAttributesHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrPartAttributes_t, int>(_instance.ExportPartAttributesHandler);
			return _functionality.Invoke1r(ref pPartAttributes, _exportPartAttributesHandler);
		}
		/// <summary>
		/// Part handler, cached in _exportPartHandler.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportPartHandler(ref dotGrPart_t pPart)
		{
			if (_exportPartHandler == null)
				_exportPartHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrPart_t, int>(_instance.ExportPartHandler);
			return _functionality.Invoke1r(ref pPart, _exportPartHandler);
		}
		/// <summary>
		/// Picker data travels in dotDrawingUIPickerWrapper_t by reference. The ReturnValuesEnum
		/// result is returned unchanged.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual ReturnValuesEnum ExportPickerHandler(
			ref dotDrawingUIPickerWrapper_t pickerData)
		{
			if (_exportPickerHandler == null)
				_exportPickerHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotDrawingUIPickerWrapper_t, ReturnValuesEnum>(_instance.ExportPickerHandler);
			return _functionality.Invoke1r(ref pickerData, _exportPickerHandler);
		}
		/// <summary>
		/// Export direction for point lists. The import counterpart below has the same delegate
		/// type and a separate cache.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportPointListHandler(ref dotGrPointList_t pPointList)
		{
			if (_exportPointListHandler == null)
				_exportPointListHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrPointList_t, int>(_instance.ExportPointListHandler);
			return _functionality.Invoke1r(ref pPointList, _exportPointListHandler);
		}
		/// <summary>
		/// Polygon handler, forwarding dotGrPolygon_t by reference.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportPolygonHandler(ref dotGrPolygon_t pPolygon)
		{
			if (_exportPolygonHandler == null)
				_exportPolygonHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrPolygon_t, int>(_instance.ExportPolygonHandler);
			return _functionality.Invoke1r(ref pPolygon, _exportPolygonHandler);
		}
		/// <summary>
		/// Polyline handler, in the same one-ref int form, cached in _exportPolylineHandler.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportPolylineHandler(
			ref dotGrPolyline_t pPolyline)
		{
			if (_exportPolylineHandler == null)
				_exportPolylineHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrPolyline_t, int>(_instance.ExportPolylineHandler);
			return _functionality.Invoke1r(ref pPolyline, _exportPolylineHandler);
		}
		/// <summary>
		/// Radius dimension attributes, by-ref, with an int result.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportRadiusDimensionAttributesHandler(
			ref dotGrRadiusDimensionAttributes_t RadiusDimAttr)
		{
			if (_exportRadiusDimensionAttributesHandler == null)
				_exportRadiusDimensionAttributesHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrRadiusDimensionAttributes_t, int>(_instance.ExportRadiusDimensionAttributesHandler);
			return _functionality.Invoke1r(ref RadiusDimAttr, _exportRadiusDimensionAttributesHandler);
		}
		/// <summary>
		/// Radius dimension handler with its own cache, separate from the attributes one above.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportRadiusDimensionHandler(
			ref dotGrRadiusDimension_t pRadiusDimension)
		{
			if (_exportRadiusDimensionHandler == null)
				_exportRadiusDimensionHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrRadiusDimension_t, int>(_instance.ExportRadiusDimensionHandler);
			return _functionality.Invoke1r(ref pRadiusDimension, _exportRadiusDimensionHandler);
		}
		/// <summary>
		/// Rectangle handler, forwarding dotGrRectangle_t by reference.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportRectangleHandler(
			ref dotGrRectangle_t pRectangle)
		{
			if (_exportRectangleHandler == null)
				_exportRectangleHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrRectangle_t, int>(_instance.ExportRectangleHandler);
			return _functionality.Invoke1r(ref pRectangle, _exportRectangleHandler);
		}
		/// <summary>
		/// Reference model attributes with a ReturnValuesEnum result.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual ReturnValuesEnum ExportReferenceModelAttributesHandler(
			ref dotGrReferenceModelAttributes_t pReferenceModelAttributes)
		{
			if (_exportReferenceModelAttributesHandler == null)
				_exportReferenceModelAttributesHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrReferenceModelAttributes_t, ReturnValuesEnum>(_instance.ExportReferenceModelAttributesHandler);
			return _functionality.Invoke1r(ref pReferenceModelAttributes, _exportReferenceModelAttributesHandler);
		}
		/// <summary>
		/// Reference model handler, in the one-ref ReturnValuesEnum form.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual ReturnValuesEnum ExportReferenceModelHandler(
			ref dotGrReferenceModel_t pReferenceModel)
		{
			if (_exportReferenceModelHandler == null)
				_exportReferenceModelHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrReferenceModel_t, ReturnValuesEnum>(_instance.ExportReferenceModelHandler);
			return _functionality.Invoke1r(ref pReferenceModel, _exportReferenceModelHandler);
		}
		/// <summary>
		/// drawingId goes by value. The date is not an argument, so this wrapper passes nothing
		/// else to the target.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportSetDrawingPlotDateById(int drawingId)
		{
			if (_exportSetDrawingPlotDateById == null)
				_exportSetDrawingPlotDateById = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1v<int, int>(_instance.ExportSetDrawingPlotDateById);
			return _functionality.Invoke1v(drawingId, _exportSetDrawingPlotDateById);
		}
		/// <summary>
		/// Ref first, value second, through TargetMethod2rv&lt;int, int, int&gt;. The target reads
		/// whatever modelObjectId holds on entry and may overwrite it, and the caller sees that
		/// value afterwards. drawingId is only read.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportGetNextModelObjectIdentifier(ref int modelObjectId, int drawingId)
		{
			if (_exportGetNextModelObjectIdentifier == null)
				_exportGetNextModelObjectIdentifier = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod2rv<int, int, int>(_instance.ExportGetNextModelObjectIdentifier);
			return _functionality.Invoke2rv(ref modelObjectId, drawingId, _exportGetNextModelObjectIdentifier);
		}
		/// <summary>
		/// Straight dimension handler, forwarding by reference and returning the target's int.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportStraightDimensionHandler(
			ref dotGrStraightDimension_t StraightDimension)
		{
			if (_exportStraightDimensionHandler == null)
				_exportStraightDimensionHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrStraightDimension_t, int>(_instance.ExportStraightDimensionHandler);
			return _functionality.Invoke1r(ref StraightDimension, _exportStraightDimensionHandler);
		}
		/// <summary>
		/// Attributes of a straight dimension set, with their own cache separate from the set
		/// wrapper that follows.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportStraightDimensionSetAttributesHandler(
			ref dotGrStraightDimensionSetAttributes_t StraightDimensionSetAttributes)
		{
			if (_exportStraightDimensionSetAttributesHandler == null)
				_exportStraightDimensionSetAttributesHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrStraightDimensionSetAttributes_t, int>(_instance.ExportStraightDimensionSetAttributesHandler);
			return _functionality.Invoke1r(
				ref StraightDimensionSetAttributes,
				_exportStraightDimensionSetAttributesHandler);
		}
		/// <summary>
		/// Straight dimension set handler, cached in _exportStraightDimensionSetHandler.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportStraightDimensionSetHandler(
			ref dotGrStraightDimensionSet_t StraightDimensionSet)
		{
			if (_exportStraightDimensionSetHandler == null)
				_exportStraightDimensionSetHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrStraightDimensionSet_t, int>(_instance.ExportStraightDimensionSetHandler);
			return _functionality.Invoke1r(
				ref StraightDimensionSet, _exportStraightDimensionSetHandler);
		}
		/// <summary>
		/// Takes a general dotGrDrawingObject_t rather than a set-specific type. The delegate type
		/// matches the ExportGetDotType cache, but the field is separate.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportStraightDimensionSetExcludePartsAccordingToFilter(
			ref dotGrDrawingObject_t drawingObject)
		{
			if (_exportStraightDimensionSetExcludePartsAccordingToFilter == null)
				_exportStraightDimensionSetExcludePartsAccordingToFilter = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrDrawingObject_t, int>(_instance.ExportStraightDimensionSetExcludePartsAccordingToFilter);
			return _functionality.Invoke1r(ref drawingObject, _exportStraightDimensionSetExcludePartsAccordingToFilter);
		}
		/// <summary>
		/// Export direction for string lists. ImportStringListHandler mirrors it with the same
		/// delegate type.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportStringListHandler(
			ref dotGrStringList_t pStringList)
		{
			if (_exportStringListHandler == null)
				_exportStringListHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrStringList_t, int>(_instance.ExportStringListHandler);
			return _functionality.Invoke1r(ref pStringList, _exportStringListHandler);
		}
		/// <summary>
		/// Surfacing attributes, by-ref, with an int result.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportSurfacingAttributesHandler(
			ref dotGrSurfacingAttributes_t pSurfacingAttributes)
		{
			if (_exportSurfacingAttributesHandler == null)
				_exportSurfacingAttributesHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrSurfacingAttributes_t, int>(_instance.ExportSurfacingAttributesHandler);
			return _functionality.Invoke1r(ref pSurfacingAttributes, _exportSurfacingAttributesHandler);
		}
		/// <summary>
		/// Surfacing handler, cached in _exportSurfacingHandler.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportSurfacingHandler(
			ref dotGrSurfacing_t pSurfacing)
		{
			if (_exportSurfacingHandler == null)
				_exportSurfacingHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrSurfacing_t, int>(_instance.ExportSurfacingHandler);
			return _functionality.Invoke1r(ref pSurfacing, _exportSurfacingHandler);
		}
		/// <summary>
		/// Symbol attributes return int, while the symbol handler below returns ReturnValuesEnum.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportSymbolAttributesHandler(
			ref dotGrSymbolAttributes_t pSymbolAttributes)
		{
			if (_exportSymbolAttributesHandler == null)
				_exportSymbolAttributesHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrSymbolAttributes_t, int>(_instance.ExportSymbolAttributesHandler);
			return _functionality.Invoke1r(ref pSymbolAttributes, _exportSymbolAttributesHandler);
		}
		/// <summary>
		/// Symbol handler with a ReturnValuesEnum result, passed through unchanged.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual ReturnValuesEnum ExportSymbolHandler(
			ref dotGrSymbol_t pSymbol)
		{
			if (_exportSymbolHandler == null)
				_exportSymbolHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrSymbol_t, ReturnValuesEnum>(_instance.ExportSymbolHandler);
			return _functionality.Invoke1r(ref pSymbol, _exportSymbolHandler);
		}
		/// <summary>
		/// This cache field, exportLevelMarkAttributesHandler, has no leading underscore, unlike
		/// most fields here. Search by that exact name.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportLevelMarkAttributesHandler(
			ref dotGrLevelMarkAttributes_t pLevelMarkAttributes)
		{
			if (exportLevelMarkAttributesHandler == null)
				exportLevelMarkAttributesHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrLevelMarkAttributes_t, int>(_instance.ExportLevelMarkAttributesHandler);
			return _functionality.Invoke1r(ref pLevelMarkAttributes, exportLevelMarkAttributesHandler);
		}
		/// <summary>
		/// Level mark handler. Its cache, exportLevelMarkHandler, also lacks the leading
		/// underscore, and its result is ReturnValuesEnum.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual ReturnValuesEnum ExportLevelMarkHandler(ref dotGrLevelMark_t pLevelMark)
		{
			if (exportLevelMarkHandler == null)
				exportLevelMarkHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrLevelMark_t, ReturnValuesEnum>(_instance.ExportLevelMarkHandler);
			return _functionality.Invoke1r(ref pLevelMark, exportLevelMarkHandler);
		}
		/// <summary>
		/// Text attributes return int. The text file and text wrappers below return
		/// ReturnValuesEnum.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportTextAttributesHandler(
			ref dotGrTextAttributes_t pTextAttributes)
		{
			if (_exportTextAttributesHandler == null)
				_exportTextAttributesHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrTextAttributes_t, int>(_instance.ExportTextAttributesHandler);
			return _functionality.Invoke1r(ref pTextAttributes, _exportTextAttributesHandler);
		}
		/// <summary>
		/// Text file attributes, forwarded by reference with a ReturnValuesEnum result.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual ReturnValuesEnum ExportTextFileAttributesHandler(
			ref dotGrTextFileAttributes_t pTextFileAttributes)
		{
			if (_exportTextFileAttributesHandler == null)
				_exportTextFileAttributesHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrTextFileAttributes_t, ReturnValuesEnum>(_instance.ExportTextFileAttributesHandler);
			return _functionality.Invoke1r(
				ref pTextFileAttributes, _exportTextFileAttributesHandler);
		}
		/// <summary>
		/// Text file handler, cached in _exportTextFileHandler.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual ReturnValuesEnum ExportTextFileHandler(
			ref dotGrTextFile_t pTextFile)
		{
			if (_exportTextFileHandler == null)
				_exportTextFileHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrTextFile_t, ReturnValuesEnum>(_instance.ExportTextFileHandler);
			return _functionality.Invoke1r(ref pTextFile, _exportTextFileHandler);
		}
		/// <summary>
		/// Text handler, in the one-ref ReturnValuesEnum form.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual ReturnValuesEnum ExportTextHandler(ref dotGrText_t pText)
		{
			if (_exportTextHandler == null)
				_exportTextHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrText_t, ReturnValuesEnum>(_instance.ExportTextHandler);
			return _functionality.Invoke1r(ref pText, _exportTextHandler);
		}
		/// <summary>
		/// Two ref arguments and a value one through TargetMethod3rrv. The target can update plugin
		/// and replace the caller's Filename string. Applyvalues goes by value and must stay last.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual ReturnValuesEnum ExportPluginHandler(ref dotGrPlugin_t plugin, ref string Filename, bool Applyvalues)
		{
			if (_exportPluginHandler == null)
				_exportPluginHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod3rrv<dotGrPlugin_t, string, bool, ReturnValuesEnum>(_instance.ExportPluginHandler);
			return _functionality.Invoke3rrv(ref plugin, ref Filename, Applyvalues, _exportPluginHandler);
		}
		/// <summary>
		/// Leader line handler with a ReturnValuesEnum result.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual ReturnValuesEnum ExportLeaderLineHandler(
			ref dotGrLeaderLine_t pLeaderLine)
		{
			if (_exportLeaderLineHandler == null)
				_exportLeaderLineHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrLeaderLine_t, ReturnValuesEnum>(_instance.ExportLeaderLineHandler);
			return _functionality.Invoke1r(ref pLeaderLine, _exportLeaderLineHandler);
		}
		/// <summary>
		/// User property handler. Its argument and delegate type match
		/// ExportModelDatabaseUserPropertyHandler, but it binds to a different target method.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual ReturnValuesEnum ExportUserPropertyHandler(
			ref dotGrUserProperty_t pProperty)
		{
			if (_exportUserPropertyHandler == null)
				_exportUserPropertyHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrUserProperty_t, ReturnValuesEnum>(_instance.ExportUserPropertyHandler);
			return _functionality.Invoke1r(ref pProperty, _exportUserPropertyHandler);
		}
		/// <summary>
		/// Weld handler returning ReturnValuesEnum. The weld mark wrappers further down return int.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual ReturnValuesEnum ExportWeldHandler(ref dotGrWeld_t pWeld)
		{
			if (_exportWeldHandler == null)
				_exportWeldHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrWeld_t, ReturnValuesEnum>(_instance.ExportWeldHandler);
			return _functionality.Invoke1r(ref pWeld, _exportWeldHandler);
		}
		/// <summary>
		/// Weld attributes, forwarded by reference with a ReturnValuesEnum result.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual ReturnValuesEnum ExportWeldAttributesHandler(
			ref dotGrWeldAttributes_t pAttributes)
		{
			if (_exportWeldAttributesHandler == null)
				_exportWeldAttributesHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrWeldAttributes_t, ReturnValuesEnum>(_instance.ExportWeldAttributesHandler);
			return _functionality.Invoke1r(ref pAttributes, _exportWeldAttributesHandler);
		}
		/// <summary>
		/// Weld mark handler with an int result, unlike the weld handler above.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportWeldMarkHandler(ref dotGrWeldMark_t pWeldMark)
		{
			if (_exportWeldMarkHandler == null)
				_exportWeldMarkHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrWeldMark_t, int>(_instance.ExportWeldMarkHandler);
			return _functionality.Invoke1r(ref pWeldMark, _exportWeldMarkHandler);
		}
		/// <summary>
		/// Weld mark attributes, by-ref, with an int result, cached in
		/// _exportWeldMarkAttributesHandler.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportWeldMarkAttributesHandler(
			ref dotGrWeldMarkAttributes_t pAttributes)
		{
			if (_exportWeldMarkAttributesHandler == null)
				_exportWeldMarkAttributesHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrWeldMarkAttributes_t, int>(_instance.ExportWeldMarkAttributesHandler);
			return _functionality.Invoke1r(ref pAttributes,
				_exportWeldMarkAttributesHandler);
		}
		/// <summary>
		/// View attributes return int, while ExportViewHandler below returns ReturnValuesEnum.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportViewAttributesHandler(
			ref dotGrViewAttributes_t pViewAttributes)
		{
			if (_exportViewAttributesHandler == null)
				_exportViewAttributesHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrViewAttributes_t, int>(_instance.ExportViewAttributesHandler);
			return _functionality.Invoke1r(ref pViewAttributes,
				_exportViewAttributesHandler);
		}
		/// <summary>
		/// View handler, forwarding dotGrView_t by reference.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual ReturnValuesEnum ExportViewHandler(ref dotGrView_t pView)
		{
			if (_exportViewHandler == null)
				_exportViewHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrView_t, ReturnValuesEnum>(_instance.ExportViewHandler);
			return _functionality.Invoke1r(ref pView, _exportViewHandler);
		}

        /// <summary>
        /// The first wrapper for the import direction. It has the same
        /// TargetMethod1r&lt;dotGrIntList_t, int&gt; type as the export cache, but a separate field
        /// bound to ImportIntListHandler, so import and export calls never share a delegate.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        public virtual int ImportIntListHandler(ref dotGrIntList_t pIntList)
        {
            if (_importIntListHandler == null)
                _importIntListHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrIntList_t, int>(_instance.ImportIntListHandler);
            return _functionality.Invoke1r(ref pIntList, _importIntListHandler);

        }
        /// <summary>
        /// Import of double lists, mirroring the export wrapper, with its own cache
        /// _importDoubleListHandler.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        public virtual int ImportDoubleListHandler(ref dotGrDoubleList_t pDoubleList)
        {
            if (_importDoubleListHandler == null)
                _importDoubleListHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrDoubleList_t, int>(_instance.ImportDoubleListHandler);
            return _functionality.Invoke1r(ref pDoubleList, _importDoubleListHandler);

        }
        /// <summary>
        /// Returns int, whereas ExportMarkElementListHandler returns ReturnValuesEnum for the same
        /// argument type.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        public virtual int ImportMarkElementListHandler(ref dotGrElementList_t pElementList)
        {
            if (_importMarkElementListHandler == null)
                _importMarkElementListHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrElementList_t, int>(_instance.ImportMarkElementListHandler);
            return _functionality.Invoke1r(ref pElementList, _importMarkElementListHandler);

        }
        /// <summary>
        /// Import of point lists, with a cache separate from the export one.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        public virtual int ImportPointListHandler(ref dotGrPointList_t pPointList)
        {
            if (_importPointListHandler == null)
                _importPointListHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrPointList_t, int>(_instance.ImportPointListHandler);
            return _functionality.Invoke1r(ref pPointList, _importPointListHandler);

        }
        /// <summary>
        /// Import of string lists, passed by reference through Invoke1r.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        public virtual int ImportStringListHandler(ref dotGrStringList_t pStringList)
        {
            if (_importStringListHandler == null)
                _importStringListHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrStringList_t, int>(_instance.ImportStringListHandler);
            return _functionality.Invoke1r(ref pStringList, _importStringListHandler);

        }

        /// <summary>
        /// Reinforcement handler, taking dotGrReinforcementBase_t by reference with a
        /// ReturnValuesEnum result.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        public virtual ReturnValuesEnum ExportReinforcementHandler(ref dotGrReinforcementBase_t pReinforcement)
		{
			if (_exportReinforcementHandler == null)
				_exportReinforcementHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrReinforcementBase_t, ReturnValuesEnum>(_instance.ExportReinforcementHandler);
			return _functionality.Invoke1r(ref pReinforcement, _exportReinforcementHandler);
		}
		/// <summary>
		/// Both arguments go by reference through TargetMethod2rr. Because modelIds is a ref
		/// List&lt;int&gt;, the target may fill the caller's list or hand back a different list
		/// instance.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual ReturnValuesEnum ExportReinforcementSetGroupGetModelIdentifiers(ref dotGrReinforcementSetGroupIdentifiers_t pIdentifiers, ref List<int> modelIds)
		{
			if (_exportReinforcementSetGroupGetModelIdentifiers == null)
				_exportReinforcementSetGroupGetModelIdentifiers = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod2rr<dotGrReinforcementSetGroupIdentifiers_t, List<int>, ReturnValuesEnum>(_instance.ExportReinforcementSetGroupGetModelIdentifiers);
			return _functionality.Invoke2rr(ref pIdentifiers, ref modelIds, _exportReinforcementSetGroupGetModelIdentifiers);
		}

		/// <summary>
		/// Reinforcement base attributes, by-ref, with a ReturnValuesEnum result.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual ReturnValuesEnum ExportReinforcementBaseAttributesHandler(ref dotGrReinforcementBaseAttributes_t pReinforcementBaseAttributes)
		{
			if (_exportReinforcementBaseAttributesHandler == null)
				_exportReinforcementBaseAttributesHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrReinforcementBaseAttributes_t, ReturnValuesEnum>(_instance.ExportReinforcementBaseAttributesHandler);
			return _functionality.Invoke1r(ref pReinforcementBaseAttributes, _exportReinforcementBaseAttributesHandler);
		}


		/// <summary>
		/// Associativity rule handler. Its argument type is dotGrAssociativity_t, not the handler
		/// type used by ExportAssociativityHandler.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual ReturnValuesEnum ExportAssociativityRuleHandler(
			ref dotGrAssociativity_t pAssociativity)
		{
			if (_exportAssociativityRuleHandler == null)
				_exportAssociativityRuleHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrAssociativity_t, ReturnValuesEnum>(_instance.ExportAssociativityRuleHandler);
			return _functionality.Invoke1r(ref pAssociativity,
				_exportAssociativityRuleHandler);
		}
		/// <summary>
		/// Detail mark returns ReturnValuesEnum, while its attributes wrapper below returns int.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual ReturnValuesEnum ExportDetailMarkHandler(
			ref dotGrDetailMark_t pDetailMark)
		{
			if (_exportDetailMarkHandler == null)
				_exportDetailMarkHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrDetailMark_t, ReturnValuesEnum>(_instance.ExportDetailMarkHandler);
			return _functionality.Invoke1r(ref pDetailMark, _exportDetailMarkHandler);
		}
		/// <summary>
		/// Detail mark attributes with an int result.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportDetailMarkAttributesHandler(
			ref dotGrDetailMarkAttributes_t pDetailMarkAttributes)
		{
			if (_exportDetailMarkAttributesHandler == null)
				_exportDetailMarkAttributesHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrDetailMarkAttributes_t, int>(_instance.ExportDetailMarkAttributesHandler);
			return _functionality.Invoke1r(ref pDetailMarkAttributes,
				_exportDetailMarkAttributesHandler);
		}
		/// <summary>
		/// Section mark handler with a ReturnValuesEnum result.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual ReturnValuesEnum ExportSectionMarkHandler(
			ref dotGrSectionMark_t pSectionMark)
		{
			if (_exportSectionMarkHandler == null)
				_exportSectionMarkHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrSectionMark_t, ReturnValuesEnum>(_instance.ExportSectionMarkHandler);
			return _functionality.Invoke1r(ref pSectionMark,
				_exportSectionMarkHandler);
		}
		/// <summary>
		/// Section mark attributes also return ReturnValuesEnum, unlike the detail mark attributes
		/// above.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual ReturnValuesEnum ExportSectionMarkAttributesHandler(
			ref dotGrSectionMarkAttributes_t pSectionMarkAttributes)
		{
			if (_exportSectionMarkAttributesHandler == null)
				_exportSectionMarkAttributesHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrSectionMarkAttributes_t, ReturnValuesEnum>(_instance.ExportSectionMarkAttributesHandler);
			return _functionality.Invoke1r(ref pSectionMarkAttributes,
				_exportSectionMarkAttributesHandler);
		}
		/// <summary>
		/// View command handler, in the one-ref ReturnValuesEnum form.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual ReturnValuesEnum ExportViewCommandHandler(
			ref dotGrViewCommand_t pViewCommand)
		{
			if (_exportViewCommandHandler == null)
				_exportViewCommandHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrViewCommand_t, ReturnValuesEnum>(_instance.ExportViewCommandHandler);
			return _functionality.Invoke1r(ref pViewCommand, _exportViewCommandHandler);
		}
		/// <summary>
		/// Its cache, _ExportPluginQueueHandler, starts with a capital E.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual ReturnValuesEnum ExportPluginQueueHandler(
			ref dotGrPluginQueue_t pPluginQueue)
		{
			if (_ExportPluginQueueHandler == null)
				_ExportPluginQueueHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrPluginQueue_t, ReturnValuesEnum>(_instance.ExportPluginQueueHandler);
			return _functionality.Invoke1r(ref pPluginQueue, _ExportPluginQueueHandler);
		}
		/// <summary>
		/// Picker command handler. Its cache, _ExportPickerCommandHandler, also starts with a
		/// capital E.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual ReturnValuesEnum ExportPickerCommandHandler(
			ref dotGrPickerCommand_t pPickerCommand)
		{
			if (_ExportPickerCommandHandler == null)
				_ExportPickerCommandHandler = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrPickerCommand_t, ReturnValuesEnum>(_instance.ExportPickerCommandHandler);
			return _functionality.Invoke1r(ref pPickerCommand, _ExportPickerCommandHandler);
		}

		/// <summary>
		/// Custom line types are forwarded by reference so the target can fill them in. The cache
		/// is _ExportEnumerateCustomLineTypes.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual ReturnValuesEnum ExportEnumerateCustomLineTypes(
			ref dotGrCustomLineTypes_t pDotCustomLineTypes)
		{
			if (_ExportEnumerateCustomLineTypes == null)
				_ExportEnumerateCustomLineTypes = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrCustomLineTypes_t, ReturnValuesEnum>(_instance.ExportEnumerateCustomLineTypes);
			return _functionality.Invoke1r(ref pDotCustomLineTypes, _ExportEnumerateCustomLineTypes);
		}

		/// <summary>
		/// Takes the same dotGrDrawingAttributes_t as ExportDrawingHandler but returns int instead
		/// of ReturnValuesEnum. It therefore has its own delegate type and cache.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual int ExportGetChangedDrawingForUpdatedEvent(ref dotGrDrawingAttributes_t pDrawingAttributes)
		{
			if (_exportGetChangedDrawingForUpdatedEvent == null)
				_exportGetChangedDrawingForUpdatedEvent = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotGrDrawingAttributes_t, int>(_instance.ExportGetChangedDrawingForUpdatedEvent);
			return _functionality.Invoke1r(ref pDrawingAttributes, _exportGetChangedDrawingForUpdatedEvent);
		}

		/// <summary>
		/// Returns bool. drawingGuid is a ref string, so the target can replace the caller's string
		/// as well as answer.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public virtual bool ExportGetDrawingReadyForIssuingChangeEvent(ref string drawingGuid)
		{
			if (_exportGetDrawingReadyForIssuingChangeEvent == null)
				_exportGetDrawingReadyForIssuingChangeEvent = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<string, bool>(_instance.ExportGetDrawingReadyForIssuingChangeEvent);
			return _functionality.Invoke1r(ref drawingGuid, _exportGetDrawingReadyForIssuingChangeEvent);
		}

		/// <summary>
		/// Has no DebuggerStepThrough attribute, so a debugger stops here. Both strings go by
		/// value, attribute file name first and dialog name second, through
		/// TargetMethod2vv&lt;string, string, bool&gt;.
		/// </summary>
		public virtual bool LoadAttributeFileNameToDialogAndApply(
			String pAttributeFileName, String pDialogName)
		{
			if (_loadAttributeFileNameToDialogAndApply == null)
				_loadAttributeFileNameToDialogAndApply = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod2vv<string, string, bool>(_instance.LoadAttributeFileNameToDialogAndApply);
			return _functionality.Invoke2vv(
				pAttributeFileName, pDialogName,
				_loadAttributeFileNameToDialogAndApply);
		}
		/// <summary>
		/// Shares its delegate type with the apply variant above. Only the separate field keeps
		/// apply and modify bound to their own target methods.
		/// </summary>
		public virtual bool LoadAttributeFileNameToDialogAndModify(
			String pAttributeFileName, String pDialogName)
		{
			if (_loadAttributeFileNameToDialogAndModify == null)
				_loadAttributeFileNameToDialogAndModify = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod2vv<string, string, bool>(_instance.LoadAttributeFileNameToDialogAndModify);
			return _functionality.Invoke2vv(
				pAttributeFileName, pDialogName,
				_loadAttributeFileNameToDialogAndModify);
		}

		/// <summary>
		/// The color wrappers from here on also lack DebuggerStepThrough. ARGB goes by reference,
		/// so the target may read and modify it while returning an int.
		/// </summary>
		public virtual int ExportGetColorIndexFromARGB(ref dotARGBColor_t ARGB)
		{
			if (_exportGetColorIndexFromARGB == null)
				_exportGetColorIndexFromARGB = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<dotARGBColor_t, int>(_instance.ExportGetColorIndexFromARGB);
			return _functionality.Invoke1r(ref ARGB, _exportGetColorIndexFromARGB);
		}
		/// <summary>
		/// Value then ref through TargetMethod2vr. ColorIndex is read, and ARGB is the slot the
		/// target can fill for the caller.
		/// </summary>
		public virtual int ExportGetARGBFromColorIndex(int ColorIndex, ref dotARGBColor_t ARGB)
		{
			if (_exportGetARGBFromColorIndex == null)
				_exportGetARGBFromColorIndex = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod2vr<int, dotARGBColor_t, int>(_instance.ExportGetARGBFromColorIndex);
			return _functionality.Invoke2vr(ColorIndex, ref ARGB, _exportGetARGBFromColorIndex);
		}
		/// <summary>
		/// One int in, int out. The answer stays an int and is not converted to bool here.
		/// </summary>
		public virtual int ExportIsStandardColor(int ColorIndex)
		{
			if (_exportIsStandardColor == null)
				_exportIsStandardColor = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1v<int, int>(_instance.ExportIsStandardColor);
			return _functionality.Invoke1v(ColorIndex, _exportIsStandardColor);
		}
		/// <summary>
		/// SaveFormat goes by value. Since strings are immutable, the target cannot change the
		/// caller's string.
		/// </summary>
		public virtual int ExportGetColorIndexFromSaveFormat(string SaveFormat)
		{
			if (_exportGetColorIndexFromSaveFormat == null)
			    _exportGetColorIndexFromSaveFormat = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1v<string, int>(_instance.ExportGetColorIndexFromSaveFormat);
			return _functionality.Invoke1v(SaveFormat, _exportGetColorIndexFromSaveFormat);
		}
		/// <summary>
		/// ColorIndex by value, SaveFormat by ref. The target returns the format text by replacing
		/// the caller's string reference.
		/// </summary>
		public virtual int ExportGetSaveFormatFromColorIndex(int ColorIndex, ref string SaveFormat)
		{
			if (_exportGetSaveFormatFromColorIndex == null)
			    _exportGetSaveFormatFromColorIndex = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod2vr<int, string, int>(_instance.ExportGetSaveFormatFromColorIndex);
			return _functionality.Invoke2vr(ColorIndex, ref SaveFormat, _exportGetSaveFormatFromColorIndex);
		}
		/// <summary>
		/// DotClientId is passed by value, and the int result passes through unchanged.
		/// </summary>
		public virtual int ExportGetAllColorPaletteFiles(dotClientId_t DotClientId)
		{
			if (_exportGetAllColorPaletteFiles == null)
				_exportGetAllColorPaletteFiles = new GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1v<dotClientId_t, int>(_instance.ExportGetAllColorPaletteFiles);
			return _functionality.Invoke1v(DotClientId, _exportGetAllColorPaletteFiles);
		}

		#endregion

		/// <summary>
		/// Declared as the interface type, so any ICDelegate can be wrapped, including another
		/// CDelegateWrapper.
		/// </summary>
		private ICDelegate _instance;
		/// <summary>
		/// The shared call path for the wrapped methods. The two direct methods do not use it.
		/// </summary>
		private GarlaDor.Internal.WrapperFunctionalityBase _functionality;
		/// <summary>
		/// Each field from here caches the delegate for one wrapper method. It stays null until
		/// that method's first call. Its generic type must match the method's parameters exactly,
		/// because the wrapper builds it from the target's method group.
		/// </summary>
		private GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrAngleDimensionAttributes_t, int> _exportAngleDimensionAttributesHandler;
		private GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrAngleDimension_t, int> _exportAngleDimensionHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrArc_t, int> _exportArcHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrAutomation_t, int> _exportAutomationHandler;
		private GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrBoltAttributes_t, int> _exportBoltAttributesHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrBolt_t, int> _exportBoltHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrCircle_t, int> _exportCircleHandler;
		/// <summary>
		/// 2rv cache: the ref attributes, the int ObjectType, then the int result.
		/// </summary>
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod2rv
			<dotGrClosedGraphicObjectAttributes_t, int, int>
			_exportClosedGraphicObjectAttributesHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrCloud_t, int> _exportCloudHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrConnection_t, int> _exportConnectionHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrCurvedDimensionOrthogonal_t, int>
			_exportCurvedDimensionOrthogonalHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrCurvedDimensionRadial_t, int>
			_exportCurvedDimensionRadialHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrCurvedDimensionSetOrthogonalAttributes_t, int>
			_exportCurvedDimensionSetOrthogonalAttributesHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrCurvedDimensionSetOrthogonal_t, int>
			_exportCurvedDimensionSetOrthogonalHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrDimensionLink_t, int> _exportDimensionLinkHandler;
		/// <summary>
		/// The argument-less caches share TargetMethod0&lt;int&gt;, so the compiler cannot tell
		/// them apart. The names are the only guard.
		/// </summary>
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod0<int>
			_exportDisplayDrawingPropertiesDialog;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod0<int>
			_exportArePoursShownInDrawing;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod0<int>
			_exportDisplayDrawingUdaDialog;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod0<int>
			_exportDisplayRevisionDialog;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod0<int>
			_exportUpdateSelectedDrawings;
		private GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod0<int>
			_exportNumberDrawings;
		private GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod0<int>
			_exportUpdateSelectedDrawingMarks;
		private GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod0<int>
			_exportRecreateSelectedDrawings;
		/// <summary>
		/// Capitalized name. It belongs to ExportDeleteSelectedDrawings.
		/// </summary>
		private GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod0<int>
			_ExportDeleteSelectedDrawings;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod0<int>
			_exportDisplayDrawingCloningDialog;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod0<int>
			_exportDisplaySnapshotsDialog;
		/// <summary>
		/// Cache for ExportDisplaySnapshotDialogByFileName, named without "Dialog".
		/// </summary>
		private GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1v<string, int>
			_exportDisplaySnapshotByFileName;
		/// <summary>
		/// Same delegate type as the field above, but it is bound to the by-guid method.
		/// </summary>
		private GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1v<string, int>
			_exportDisplaySnapshotsDialogByGuid;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod0<int>
			_exportAddToMasterDrawingCatalog;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod0<int>
			_exportCopySelectedDrawingsToNewSheet;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod0<int>
			_exportFilterDrawingListByParts;
		private GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod0<int>
			_exportSignalDrawingSelectionChanged;
		private GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod0<int>
			_exportSignalDocumentManagerClosed;
		/// <summary>
		/// By-value controller argument. Bound to the setter.
		/// </summary>
		private GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1v<IDocumentManagerController, int>
			_exportSetDocumentManagerController;
		/// <summary>
		/// By-ref controller argument. Bound to the getter, whose target can assign into the
		/// caller's variable.
		/// </summary>
		private GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r<IDocumentManagerController, int>
			_exportGetDocumentManagerController;

		/// <summary>
		/// These grid line and part highlight caches use interchangeable types, int-based
		/// TargetMethod1v and TargetMethod2vv, so each must stay with its own wrapper.
		/// </summary>
		private GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1v
			<int, int> _exportHighlightGridLine;
		private GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1v
			<int, int> _exportUnhighlightGridLine;
		private GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod2vv
			<int, int, int> _exportHighlightPartInView;
		private GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod2vv
			<int, int, int> _exportUnhighlightPartInView;
		private GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod2vv
			<int, int, int> _exportShowAssociativityPinPushed;
		private GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod2vv
			<int, int, int> _exportShowAssociativityPinUnpushed;
		private GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1v
			<int, int> _exportTryOpenDrawing;
		/// <summary>
		/// Returns an int count or status from the target. No conversion happens here.
		/// </summary>
		private GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod0<int>
			_exportGetNumberOfNonUpToDateObjectsAndPours;
		/// <summary>
		/// The only argument-less cache that returns EditMode instead of int.
		/// </summary>
		private GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod0
			<EditMode> _exportGetEditMode;
		/// <summary>
		/// Cache for the bool includeRevisionInfo variant.
		/// </summary>
		private GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod7vvvvvvr
			<int, String, String, bool,
			bool, bool, string, int> _exportGetDrawingExportFileName;
		/// <summary>
		/// Cache for the int includeRevisionInfo variant. It differs from the field above only in
		/// the fourth type argument.
		/// </summary>
		private GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod7vvvvvvr
			<int, String, String, int,
			bool, bool, string, int> _exportGetDrawingExportFileNameExt;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod0
			<int> _exportSelectPartsByDrawings;
		/// <summary>
		/// Three by-value arguments: client id, then two bools, then the int result.
		/// </summary>
		private GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod3vvv
			<dotClientId_t, bool, bool,	int> _exportGetDrawingsBySelectedParts;
		/// <summary>
		/// Color index, three byte channels, then the int result.
		/// </summary>
		private GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod4vvvv
			<int, byte, byte, byte, int> _exportSetColorRgb;
		/// <summary>
		/// Color then pen width. The type matches the highlight caches above.
		/// </summary>
		private GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod2vv
			<int, int, int> _exportSetPenWidth;
		private GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod0
			<int> _exportRefreshColorMode;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrCurvedDimensionSetRadialAttributes_t, int>
			_exportCurvedDimensionSetRadialAttributesHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrCurvedDimensionSetRadial_t, int>
			_exportCurvedDimensionSetRadialHandler;
		/// <summary>
		/// Returns ReturnValuesEnum for dotGrDrawingAttributes_t. The updated-event cache below
		/// takes the same argument type but returns int.
		/// </summary>
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrDrawingAttributes_t, ReturnValuesEnum>
			_exportDrawingHandler;
		/// <summary>
		/// Bound to ExportDrawingHandlerHandler.
		/// </summary>
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrDrawingHandler_t, int> _exportDrawingHandlerHandler;
		/// <summary>
		/// Bound to ExportLayoutHandler, despite the doubled "Handler" in its name.
		/// </summary>
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrLayoutHandler_t, int> _exportLayoutHandlerHandler;
		/// <summary>
		/// Bound to ExportMarkLearningHandler.
		/// </summary>
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrMarkLearningHandler_t, int>
			_exportMarkLearningHandlerHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrMarkListingHandler_t, int>
			_exportMarkListingHandlerHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrOperationHandler_t, int> _exportOperationHandlerHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrAssociativityHandler_t, int>
			_exportAssociativityHandlerHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrCloningHandler_t, int>
			_exportCloningHandlerHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrPrintDrawing_t, int> _exportPrintDrawingHandler;
		private GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotDrawingObjectSelector_t, ReturnValuesEnum>
			_exportDrawingObjectSelectorHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrEdgeChamferAttributes_t, int>
			_exportEdgeChamferAttributesHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrEdgeChamfer_t, int> _exportEdgeChamferHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrPourAttributes_t, int> _exportPourAttributesHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrPour_t, int> _exportPourHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrPourBreakAttributes_t, ReturnValuesEnum>
			_exportPourBreakAttributesHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrPourBreak_t, ReturnValuesEnum>
			_exportPourBreakHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrEmbeddedObjectAttributes_t, ReturnValuesEnum>
			_exportEmbeddedObjectAttributesHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrEmbeddedObject_t, ReturnValuesEnum>
			_exportEmbeddedObjectHandler;
		/// <summary>
		/// Not-virtual snapshot wrapper's cache: ref enumerator, ref list, value bool, int result.
		/// </summary>
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod3rrv
			<dotEnumerator_t, List<object>, bool, int>
			_exportGetSnapshotFromDatabase;
		/// <summary>
		/// Also keyed on dotEnumerator_t, but one-ref and bound to the enumeration method.
		/// </summary>
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotEnumerator_t, int> _exportEnumerateObjects;
		/// <summary>
		/// Same type as _exportStraightDimensionSetExcludePartsAccordingToFilter.
		/// </summary>
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrDrawingObject_t, int> _exportGetDotType;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrGridAttributes_t, int> _exportGridAttributesHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrGrid_t, int> _exportGridHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrGridLineAttributes_t, int>
			_exportGridLineAttributesHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrGridLine_t, int> _exportGridLineHandler;
		/// <summary>
		/// The export list caches here have import twins further down with identical types.
		/// </summary>
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrIntList_t, int> _exportIntListHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrDoubleList_t, int> _exportDoubleListHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrLine_t, int> _exportLineHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrLinkAttributes_t, ReturnValuesEnum>
			_exportLinkAttributesHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrLink_t, ReturnValuesEnum> _exportLinkHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrMarkBaseAttributes_t, int> _exportMarkAttributesHandler;
		/// <summary>
		/// ReturnValuesEnum result, unlike _importMarkElementListHandler's int.
		/// </summary>
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrElementList_t, ReturnValuesEnum>
			_exportMarkElementListHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrMarkBase_t, ReturnValuesEnum> _exportMarkHandler;
		/// <summary>
		/// Same type as _exportUserPropertyHandler. They are bound to different target methods.
		/// </summary>
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrUserProperty_t, ReturnValuesEnum>
			_exportModelDatabaseUserPropertyHandler;
		/// <summary>
		/// 2rv cache mirroring the closed graphic object one.
		/// </summary>
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod2rv
			<dotGrOpenGraphicObjectAttributes_t, int, int>
			_exportOpenGraphicObjectAttributesHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrPartAttributes_t, int> _exportPartAttributesHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrPart_t, int> _exportPartHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotDrawingUIPickerWrapper_t, ReturnValuesEnum> _exportPickerHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrPointList_t, int> _exportPointListHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrPolygon_t, int> _exportPolygonHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrPolyline_t, int> _exportPolylineHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrRadiusDimensionAttributes_t, int>
			_exportRadiusDimensionAttributesHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrRadiusDimension_t, int> _exportRadiusDimensionHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrRectangle_t, int> _exportRectangleHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrReferenceModelAttributes_t, ReturnValuesEnum>
			_exportReferenceModelAttributesHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrReferenceModel_t, ReturnValuesEnum>
			_exportReferenceModelHandler;
		/// <summary>
		/// By-value drawing id with an int result.
		/// </summary>
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1v
			<int, int>
			_exportSetDrawingPlotDateById;
		/// <summary>
		/// Ref int model id first, value int drawing id second.
		/// </summary>
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod2rv
			<int, int, int>
			_exportGetNextModelObjectIdentifier;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrStraightDimension_t, int> _exportStraightDimensionHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrStraightDimensionSetAttributes_t, int>
			_exportStraightDimensionSetAttributesHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrStraightDimensionSet_t, int> _exportStraightDimensionSetHandler;
		/// <summary>
		/// Generic drawing-object argument, with the same type as _exportGetDotType.
		/// </summary>
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrDrawingObject_t, int> _exportStraightDimensionSetExcludePartsAccordingToFilter;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrStringList_t, int> _exportStringListHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrSurfacingAttributes_t, int> _exportSurfacingAttributesHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrSurfacing_t, int> _exportSurfacingHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrSymbolAttributes_t, int> _exportSymbolAttributesHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrSymbol_t, ReturnValuesEnum> _exportSymbolHandler;
		/// <summary>
		/// No leading underscore. Used only by ExportLevelMarkAttributesHandler.
		/// </summary>
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrLevelMarkAttributes_t, int>
			exportLevelMarkAttributesHandler;
		/// <summary>
		/// No leading underscore. Used only by ExportLevelMarkHandler.
		/// </summary>
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrLevelMark_t, ReturnValuesEnum> exportLevelMarkHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrTextAttributes_t, int> _exportTextAttributesHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrTextFileAttributes_t, ReturnValuesEnum>
			_exportTextFileAttributesHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrTextFile_t, ReturnValuesEnum> _exportTextFileHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrText_t, ReturnValuesEnum> _exportTextHandler;
		/// <summary>
		/// 3rrv cache: ref plugin, ref file name, value flag, ReturnValuesEnum result.
		/// </summary>
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod3rrv
			<dotGrPlugin_t, string, bool, ReturnValuesEnum> _exportPluginHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrLeaderLine_t, ReturnValuesEnum> _exportLeaderLineHandler;
		/// <summary>
		/// Bound to ExportUserPropertyHandler, with the same type as the model database user
		/// property cache.
		/// </summary>
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrUserProperty_t, ReturnValuesEnum> _exportUserPropertyHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrWeld_t, ReturnValuesEnum> _exportWeldHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrWeldAttributes_t, ReturnValuesEnum>
			_exportWeldAttributesHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrWeldMark_t, int> _exportWeldMarkHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrWeldMarkAttributes_t, int> _exportWeldMarkAttributesHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrViewAttributes_t, int> _exportViewAttributesHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrView_t, ReturnValuesEnum> _exportViewHandler;

        /// <summary>
        /// Import direction caches. Each mirrors an export cache's type but is bound to an Import
        /// method.
        /// </summary>
        private GarlaDor.Internal.WrapperFunctionalityBase
			 .TargetMethod1r<dotGrIntList_t, int> _importIntListHandler;
		private GarlaDor.Internal.WrapperFunctionalityBase
			.TargetMethod1r<dotGrDoubleList_t, int> _importDoubleListHandler;
		/// <summary>
		/// Returns int, where the export twin returns ReturnValuesEnum.
		/// </summary>
		private GarlaDor.Internal.WrapperFunctionalityBase
			.TargetMethod1r<dotGrElementList_t, int> _importMarkElementListHandler;
		private GarlaDor.Internal.WrapperFunctionalityBase
			.TargetMethod1r<dotGrPointList_t, int> _importPointListHandler;
		private GarlaDor.Internal.WrapperFunctionalityBase
			 .TargetMethod1r<dotGrStringList_t, int> _importStringListHandler;

		private GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrReinforcementBase_t, ReturnValuesEnum> _exportReinforcementHandler;
		/// <summary>
		/// 2rr cache: ref identifiers, ref List&lt;int&gt;, ReturnValuesEnum result.
		/// </summary>
		private GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod2rr
			<dotGrReinforcementSetGroupIdentifiers_t,List<int>, ReturnValuesEnum> _exportReinforcementSetGroupGetModelIdentifiers;
		private GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrReinforcementBaseAttributes_t, ReturnValuesEnum> _exportReinforcementBaseAttributesHandler;
		
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrAssociativity_t, ReturnValuesEnum>
			_exportAssociativityRuleHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrDetailMark_t, ReturnValuesEnum> _exportDetailMarkHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrDetailMarkAttributes_t, int>
			_exportDetailMarkAttributesHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrSectionMark_t, ReturnValuesEnum> _exportSectionMarkHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrSectionMarkAttributes_t, ReturnValuesEnum>
			_exportSectionMarkAttributesHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrViewCommand_t, ReturnValuesEnum> _exportViewCommandHandler;
		/// <summary>
		/// Capitalized name, bound to ExportPluginQueueHandler.
		/// </summary>
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrPluginQueue_t, ReturnValuesEnum> _ExportPluginQueueHandler;
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrPickerCommand_t, ReturnValuesEnum> _ExportPickerCommandHandler;

		/// <summary>
		/// Capitalized name, bound to ExportEnumerateCustomLineTypes.
		/// </summary>
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrCustomLineTypes_t, ReturnValuesEnum> _ExportEnumerateCustomLineTypes;

		/// <summary>
		/// Int-returning twin of _exportDrawingHandler's argument type.
		/// </summary>
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotGrDrawingAttributes_t, int> _exportGetChangedDrawingForUpdatedEvent;

		/// <summary>
		/// Ref string in, bool out.
		/// </summary>
		private GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<string, bool> _exportGetDrawingReadyForIssuingChangeEvent;

		/// <summary>
		/// By-value client id. It is declared here, though its method appears earlier.
		/// </summary>
		private	GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1v
			<dotClientId_t, int> _exportGetIdsForDrawingsNeedingNumbering;
		/// <summary>
		/// Apply variant. It has the same type as the modify cache below.
		/// </summary>
		private GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod2vv
			<string, string, bool>
			_loadAttributeFileNameToDialogAndApply;
		/// <summary>
		/// Modify variant, kept apart from apply only by name.
		/// </summary>
		private GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod2vv
			<string, string, bool>
			_loadAttributeFileNameToDialogAndModify;

		/// <summary>
		/// Ref ARGB in, int color index out.
		/// </summary>
		private GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1r
			<dotARGBColor_t, int> _exportGetColorIndexFromARGB;
		/// <summary>
		/// 2vr cache: value index, then ref ARGB.
		/// </summary>
		private GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod2vr
			<int, dotARGBColor_t, int> _exportGetARGBFromColorIndex;
		private GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1v
			<int, int> _exportIsStandardColor;
		private GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1v
			<string, int> _exportGetColorIndexFromSaveFormat;
		/// <summary>
		/// Declared with String, which is the same type as string in the wrapper's own constructor
		/// call.
		/// </summary>
		private GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod2vr
			<int, String, int> _exportGetSaveFormatFromColorIndex;
		/// <summary>
		/// By-value client id, with the same type as _exportGetIdsForDrawingsNeedingNumbering.
		/// </summary>
		private GarlaDor.Internal.WrapperFunctionalityBase.TargetMethod1v
			<dotClientId_t, int> _exportGetAllColorPaletteFiles;
	}
}
