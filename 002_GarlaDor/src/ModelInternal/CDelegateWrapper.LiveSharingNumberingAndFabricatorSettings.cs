/*
 * Forwards a wide set of model calls to the object held in _instance. These cover shape metadata,
 * graphic containers, part geometry, handler exports, live sharing events, numbering and
 * fabricator profile, material and finish lists. Each method builds a delegate bound to the
 * same-named method of _instance on first use and keeps it in its own field. Most methods then
 * hand their arguments and that cached delegate to the matching Invoke method of _functionality
 * and return whatever that call yields. The shared state is _instance, _functionality and the
 * cache fields, and the wrapper adds no checks or required call order of its own.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Remoting;
using System.Runtime.CompilerServices;
using GarlaDor;
using GarlaDor.Internal;
using F = GarlaDor.Internal.WrapperFunctionalityBase;
using GarlaDor.Datatype;
using GarlaDor.Geometry3d;
using GarlaDor.Model.Internal;
using GarlaDor.Model.UI;

namespace GarlaDor.ModelInternal
{
	public partial class CDelegateWrapper : MarshalByRefObject, ICDelegate
	{
		/// <summary>
		/// Suffix letters on TargetMethod and Invoke follow the parameter list, v for a value
		/// argument and r for a ref argument, and the last type argument is the return type. Here
		/// 3vvr means guid and key go by value and clientId goes by ref, with int as the result.
		/// </summary>
		public virtual int ExportUpdateShapeMetadata(string guid, string key, ref dotClientId_t clientId)
		{
			// The null test builds the delegate once, on the first call, and later calls reuse it.
			// The delegate captures _instance as it is at that moment, so if _instance were
			// reassigned afterwards this cached delegate would still call the earlier object.
			if (_exportUpdateShapeMetadata == null)
			{
				_exportUpdateShapeMetadata = new F.TargetMethod3vvr<string, string, dotClientId_t, int>(_instance.ExportUpdateShapeMetadata);
			}
			return _functionality.Invoke3vvr<string, string, dotClientId_t, int>(guid, key, ref clientId, _exportUpdateShapeMetadata);
		}
		/// <summary>
		/// Has the same signature and delegate type as ExportUpdateShapeMetadata and differs only
		/// in the bound target. The two cache fields therefore hold delegates of one type, and the
		/// compiler would not catch them being swapped.
		/// </summary>
		public virtual int ExportGetShapeMetadataVal(string guid, string key, ref dotClientId_t clientId)
		{
			if (_exportGetShapeMetadataVal == null)
			{
				_exportGetShapeMetadataVal = new F.TargetMethod3vvr<string, string, dotClientId_t, int>(_instance.ExportGetShapeMetadataVal);
			}
			return _functionality.Invoke3vvr<string, string, dotClientId_t, int>(guid, key, ref clientId, _exportGetShapeMetadataVal);
		}
		/// <summary>
		/// Two-argument form with no key, 2vr: guid goes by value and clientId by ref.
		/// </summary>
		public virtual int ExportGetShapeAllMetadataKeys(string guid, ref dotClientId_t clientId)
		{
			if (_exportGetShapeAllMetadataKeys == null)
			{
				_exportGetShapeAllMetadataKeys = new F.TargetMethod2vr<string, dotClientId_t, int>(_instance.ExportGetShapeAllMetadataKeys);
			}
			return _functionality.Invoke2vr<string, dotClientId_t, int>(guid, ref clientId, _exportGetShapeAllMetadataKeys);
		}
		/// <summary>
		/// Takes no clientId and returns bool. With 2vv both strings go by value, so only the
		/// return value comes back to the caller.
		/// </summary>
		public virtual bool ExportDeleteMetadata(string guid, string key)
		{
			if (_exportDeleteMetadata == null)
			{
				_exportDeleteMetadata = new F.TargetMethod2vv<string, string, bool>(_instance.ExportDeleteMetadata);
			}
			return _functionality.Invoke2vv<string, string, bool>(guid, key, _exportDeleteMetadata);
		}
		/// <summary>
		/// Argument order is clientId by value, then guid, then handlePoints by ref. The r must
		/// stay on the third slot, so reordering parameters means changing both the delegate type
		/// and the Invoke call together.
		/// </summary>
		public virtual bool ExportGetHandlePoints(dotClientId_t clientId, string guid, ref List<Point> handlePoints)
		{
			if (_exportGetHandlePoints == null)
			{
				_exportGetHandlePoints = new F.TargetMethod3vvr<dotClientId_t, string, List<Point>, bool>(_instance.ExportGetHandlePoints);
			}
			return _functionality.Invoke3vvr<dotClientId_t, string, List<Point>, bool>(clientId, guid, ref handlePoints, _exportGetHandlePoints);
		}
		/// <summary>
		/// Unlike the getter above, clientId comes first and goes by ref (2rv), so the Invoke call
		/// must pass ref clientId in that position.
		/// </summary>
		public virtual bool ExportSetHandlePoints(ref dotClientId_t clientId, string guid)
		{
			if (_exportSetHandlePoints == null)
			{
				_exportSetHandlePoints = new F.TargetMethod2rv<dotClientId_t, string, bool>(_instance.ExportSetHandlePoints);
			}
			return _functionality.Invoke2rv<dotClientId_t, string, bool>(ref clientId, guid, _exportSetHandlePoints);
		}
		/// <summary>
		/// All six parameters are ref, matching TargetMethod6rrrrrr. Because each list variable is
		/// itself passed by ref, the target can assign whole new list objects, not just fill the
		/// caller's lists.
		/// </summary>
		public virtual int ExportRenderGraphicContainer(ref dotGraphicObjectContainer_t Id, ref List<Point> pPoints, ref List<GraphicLine> pLines, ref List<GraphicPolyLine> pPolyLines, ref List<GraphicFace> pSurfaces, ref List<GraphicText> pTexts)
		{
			if (_exportRenderGraphicContainer == null)
			{
				_exportRenderGraphicContainer = new F.TargetMethod6rrrrrr<dotGraphicObjectContainer_t, List<Point>, List<GraphicLine>, List<GraphicPolyLine>, List<GraphicFace>, List<GraphicText>, int>(_instance.ExportRenderGraphicContainer);
			}
			return _functionality.Invoke6rrrrrr<dotGraphicObjectContainer_t, List<Point>, List<GraphicLine>, List<GraphicPolyLine>, List<GraphicFace>, List<GraphicText>, int>(ref Id, ref pPoints, ref pLines, ref pPolyLines, ref pSurfaces, ref pTexts, new F.TargetMethod6rrrrrr<dotGraphicObjectContainer_t, List<Point>, List<GraphicLine>, List<GraphicPolyLine>, List<GraphicFace>, List<GraphicText>, int>(_instance.ExportRenderGraphicContainer));
		}
		/// <summary>
		/// Single-ref form (1r) with the same delegate type as
		/// ExportDeleteAllGraphicObjectContainers below. Each has its own cache field, so each
		/// binds its own target method.
		/// </summary>
		public virtual int ExportDeleteGraphicObjectContainer(ref dotGraphicObjectContainer_t Id)
		{
			if (_exportDeleteGraphicObjectContainer == null)
			{
				_exportDeleteGraphicObjectContainer = new F.TargetMethod1r<dotGraphicObjectContainer_t, int>(_instance.ExportDeleteGraphicObjectContainer);
			}
			return _functionality.Invoke1r<dotGraphicObjectContainer_t, int>(ref Id, _exportDeleteGraphicObjectContainer);
		}
		public virtual int ExportDeleteAllGraphicObjectContainers(ref dotGraphicObjectContainer_t Id)
		{
			if (_exportDeleteAllGraphicObjectContainers == null)
			{
				_exportDeleteAllGraphicObjectContainers = new F.TargetMethod1r<dotGraphicObjectContainer_t, int>(_instance.ExportDeleteAllGraphicObjectContainers);
			}
			return _functionality.Invoke1r<dotGraphicObjectContainer_t, int>(ref Id, _exportDeleteAllGraphicObjectContainers);
		}
		/// <summary>
		/// PartId goes by value and the contour list by ref (2vr), so the caller supplies a list
		/// variable that the target may fill or replace.
		/// </summary>
		public virtual int ExportGetPartContour(int PartId, ref List<dotPolycurvePoint_t> CurvePoints)
		{
			if (_exportGetPartContour == null)
			{
				_exportGetPartContour = new F.TargetMethod2vr<int, List<dotPolycurvePoint_t>, int>(_instance.ExportGetPartContour);
			}
			return _functionality.Invoke2vr<int, List<dotPolycurvePoint_t>, int>(PartId, ref CurvePoints, _exportGetPartContour);
		}
		/// <summary>
		/// The cache field here is _exportModelTestHandler, which is not named after the method. A
		/// search for the method name alone will not find where its delegate is kept.
		/// </summary>
		public virtual int ExportModelTestingFeaturesHandler(ref dotModelTestingFeaturesHandler_t pHandler)
		{
			if (_exportModelTestHandler == null)
			{
				_exportModelTestHandler = new F.TargetMethod1r<dotModelTestingFeaturesHandler_t, int>(_instance.ExportModelTestingFeaturesHandler);
			}
			return _functionality.Invoke1r<dotModelTestingFeaturesHandler_t, int>(ref pHandler, _exportModelTestHandler);
		}
		/// <summary>
		/// 3vrr: PartId goes by value, followed by the minimum and maximum points, both by ref.
		/// </summary>
		public virtual bool ExportGetPartExtrema(int PartId, ref dotPoint_t pMin, ref dotPoint_t pMax)
		{
			if (_exportGetPartExtrema == null)
			{
				_exportGetPartExtrema = new F.TargetMethod3vrr<int, dotPoint_t, dotPoint_t, bool>(_instance.ExportGetPartExtrema);
			}
			return _functionality.Invoke3vrr<int, dotPoint_t, dotPoint_t, bool>(PartId, ref pMin, ref pMax, _exportGetPartExtrema);
		}
		/// <summary>
		/// ExportBatchEditorHandler and ExportFabricationHandler repeat the single-ref pattern,
		/// each with its own handler type. Adding another export of this kind needs a new cache
		/// field, a TargetMethod1r of the new type and an Invoke1r call.
		/// </summary>
		public virtual int ExportBatchEditorHandler(ref dotBatchEditorHandler_t pHandler)
		{
			if (_exportBatchEditorHandler == null)
			{
				_exportBatchEditorHandler = new F.TargetMethod1r<dotBatchEditorHandler_t, int>(_instance.ExportBatchEditorHandler);
			}
			return _functionality.Invoke1r<dotBatchEditorHandler_t, int>(ref pHandler, _exportBatchEditorHandler);
		}
		public virtual int ExportFabricationHandler(ref dotFabricationHandler_t pHandler)
		{
			if (_exportFabricationHandler == null)
			{
				_exportFabricationHandler = new F.TargetMethod1r<dotFabricationHandler_t, int>(_instance.ExportFabricationHandler);
			}
			return _functionality.Invoke1r<dotFabricationHandler_t, int>(ref pHandler, _exportFabricationHandler);
		}
		/// <summary>
		/// The setter passes the controller by value (1v), while the getter below passes it by ref
		/// (1r). Only the getter's form lets the target assign a controller back through the
		/// argument.
		/// </summary>
		public virtual int ExportSetPrintingController(IPrintingController PrintingController)
		{
			if (_exportSetPrintingController == null)
			{
				_exportSetPrintingController = new F.TargetMethod1v<IPrintingController, int>(_instance.ExportSetPrintingController);
			}
			return _functionality.Invoke1v<IPrintingController, int>(PrintingController, _exportSetPrintingController);
		}
		public virtual int ExportGetPrintingController(ref IPrintingController PrintingController)
		{
			if (_exportGetPrintingController == null)
			{
				_exportGetPrintingController = new F.TargetMethod1r<IPrintingController, int>(_instance.ExportGetPrintingController);
			}
			return _functionality.Invoke1r<IPrintingController, int>(ref PrintingController, _exportGetPrintingController);
		}
		/// <summary>
		/// Both lists go by ref (2rr), so the target may replace the input contour list as well as
		/// the output curve list.
		/// </summary>
		public virtual int ExportCalculateContourPolycurve(ref List<dotContourPoint_t> DotContourPoints, ref List<dotPolycurvePoint_t> CurvePoints)
		{
			if (_exportCalculateContourPolycurve == null)
			{
				_exportCalculateContourPolycurve = new F.TargetMethod2rr<List<dotContourPoint_t>, List<dotPolycurvePoint_t>, int>(_instance.ExportCalculateContourPolycurve);
			}
			return _functionality.Invoke2rr<List<dotContourPoint_t>, List<dotPolycurvePoint_t>, int>(ref DotContourPoints, ref CurvePoints, _exportCalculateContourPolycurve);
		}
		/// <summary>
		/// Same 3vvr shape as the shape metadata calls, except that the first type argument is int
		/// for objectId.
		/// </summary>
		public virtual int ExportGetObjectAttribute(int objectId, string attributeName, ref dotClientId_t clientId)
		{
			if (_exportGetObjectAttribute == null)
			{
				_exportGetObjectAttribute = new F.TargetMethod3vvr<int, string, dotClientId_t, int>(_instance.ExportGetObjectAttribute);
			}
			return _functionality.Invoke3vvr<int, string, dotClientId_t, int>(objectId, attributeName, ref clientId, _exportGetObjectAttribute);
		}
		/// <summary>
		/// One-argument value form (1v) with an int result. Many methods further down use this same
		/// form with other types.
		/// </summary>
		public virtual int AutomatedTesting_BroadcastMessage(string testMessage)
		{
			if (_automatedTesting_BroadcastMessage == null)
			{
				_automatedTesting_BroadcastMessage = new F.TargetMethod1v<string, int>(_instance.AutomatedTesting_BroadcastMessage);
			}
			return _functionality.Invoke1v<string, int>(testMessage, _automatedTesting_BroadcastMessage);
		}
		/// <summary>
		/// Zero-argument form: TargetMethod0 and Invoke0 carry only the return type, here int, and
		/// the delegate. The cache field keeps a leading capital after the underscore.
		/// </summary>
		public virtual int WriteTrbCreatedEvent()
		{
			if (_WriteTrbCreatedEvent == null)
			{
				_WriteTrbCreatedEvent = new F.TargetMethod0<int>(_instance.WriteTrbCreatedEvent);
			}
			return _functionality.Invoke0<int>(_WriteTrbCreatedEvent);
		}
		/// <summary>
		/// The cache field for GetAvailableProfiles is _getAdditionalProfiles, and
		/// GetAvailableMaterials below uses _getAdditionalMaterials. The field names differ from
		/// the methods they serve.
		/// </summary>
		public virtual int GetAvailableProfiles(ref dotClientId_t pClientId)
		{
			if (_getAdditionalProfiles == null)
			{
				_getAdditionalProfiles = new F.TargetMethod1r<dotClientId_t, int>(_instance.GetAvailableProfiles);
			}
			return _functionality.Invoke1r<dotClientId_t, int>(ref pClientId, _getAdditionalProfiles);
		}
		/// <summary>
		/// profileName goes by value and pClientId by ref (2vr).
		/// </summary>
		public virtual int GetAvailableMaterials(string profileName, ref dotClientId_t pClientId)
		{
			if (_getAdditionalMaterials == null)
			{
				_getAdditionalMaterials = new F.TargetMethod2vr<string, dotClientId_t, int>(_instance.GetAvailableMaterials);
			}
			return _functionality.Invoke2vr<string, dotClientId_t, int>(profileName, ref pClientId, _getAdditionalMaterials);
		}
		#region Live Sharing
		/// <summary>
		/// From here on the methods are not virtual, so subclasses cannot override them.
		/// HighlightSelectedBoltParts is the one virtual method after this point, and the cache
		/// fields from here drop the leading underscore. With four value arguments plus the bool
		/// return, the delegate type has five type arguments.
		/// </summary>
		public bool ExportCreateViewSnapshotToFile(string filePath, int viewId, SnapshotSettings settings, bool overwrite)
		{
			if (exportCreateViewSnapshotToFile == null)
			{
				exportCreateViewSnapshotToFile = new F.TargetMethod4vvvv<string, int, SnapshotSettings, bool, bool>(_instance.ExportCreateViewSnapshotToFile);
			}
			return _functionality.Invoke4vvvv<string, int, SnapshotSettings, bool, bool>(filePath, viewId, settings, overwrite, exportCreateViewSnapshotToFile);
		}

		/// <summary>
		/// The callback object is passed by value. The delegate is cached in
		/// setLiveSharingChangeSetCallback, not in a field named after StartLiveSharing.
		/// </summary>
		public bool StartLiveSharing(IChangeSetCreatedCallback callback)
		{
			if (setLiveSharingChangeSetCallback == null)
			{
				setLiveSharingChangeSetCallback = new F.TargetMethod1v<IChangeSetCreatedCallback, bool>(_instance.StartLiveSharing);
			}
			return _functionality.Invoke1v<IChangeSetCreatedCallback, bool>(callback, setLiveSharingChangeSetCallback);
		}

		/// <summary>
		/// The byte array from the invoke is returned as it comes, and this code neither copies nor
		/// checks it.
		/// </summary>
		public byte[] GetPendingChangeSets(string eventName)
		{
			if (getPendingChangeSets == null)
			{
				getPendingChangeSets = new F.TargetMethod1v<string, byte[]>(_instance.GetPendingChangeSets);
			}
			return _functionality.Invoke1v<string, byte[]>(eventName, getPendingChangeSets);
		}

		/// <summary>
		/// This code does not track whether StartLiveSharing ran first. Any such rule rests with
		/// the target.
		/// </summary>
		public bool StopLiveSharing()
		{

			if (stopLiveSharing == null)
			{
				stopLiveSharing = new F.TargetMethod0<bool>(_instance.StopLiveSharing);
			}
			return _functionality.Invoke0<bool>(stopLiveSharing);
		}

		public bool CreateBaseline(string trimbimFilePath)
		{
			if (createBaseline == null)
			{
				createBaseline = new F.TargetMethod1v<string, bool>(_instance.CreateBaseline);
			}
			return _functionality.Invoke1v<string, bool>(trimbimFilePath, createBaseline);
		}

		/// <summary>
		/// The blob is passed as an array reference by value, and no copy is made here. Changes the
		/// target makes to its elements would touch the caller's array.
		/// </summary>
		public bool AddChangeSet(string changeSetName, string baseModelPath, byte[] trimbimBlob)
		{
			if (addChangeSet == null)
			{
				addChangeSet = new F.TargetMethod3vvv<string, string, byte[], bool>(_instance.AddChangeSet);
			}
			return _functionality.Invoke3vvv<string, string, byte[], bool>(changeSetName, baseModelPath, trimbimBlob, addChangeSet);
		}

		public bool RemoveChangeSet(string changeSetName)
		{
			if (removeChangeSet == null)
			{
				removeChangeSet = new F.TargetMethod1v<string, bool>(_instance.RemoveChangeSet);
			}
			return _functionality.Invoke1v<string, bool>(changeSetName, removeChangeSet);
		}

		/// <summary>
		/// TargetMethod1v&lt;string, string&gt; means one string in and one string out, since the
		/// last type argument is the return type.
		/// </summary>
		public string GetEventTimeGuid(string eventName)
		{
			if (getEventTimeGuid == null)
			{
				getEventTimeGuid = new F.TargetMethod1v<string, string>(_instance.GetEventTimeGuid);
			}
			return _functionality.Invoke1v<string, string>(eventName, getEventTimeGuid);
		}

		/// <summary>
		/// olderEvent is the first value argument and newerEvent the second. Both are strings, so
		/// the compiler cannot catch a call site that swaps them, and the target would then be
		/// asked the reverse question.
		/// </summary>
		public bool EventsDbTimeOrdered(string olderEvent, string newerEvent)
		{
			if (eventsDbTimeOrdered == null)
			{
				eventsDbTimeOrdered = new F.TargetMethod2vv<string, string, bool>(_instance.EventsDbTimeOrdered);
			}
			return _functionality.Invoke2vv<string, string, bool>(olderEvent, newerEvent, eventsDbTimeOrdered);
		}
		public bool WriteEventToDatabase(string eventName)
		{
			if (writeEventToDatabase == null)
			{
				writeEventToDatabase = new F.TargetMethod1v<string, bool>(_instance.WriteEventToDatabase);
			}
			return _functionality.Invoke1v<string, bool>(eventName, writeEventToDatabase);
		}
		/// <summary>
		/// Same two-string shape as EventsDbTimeOrdered, where order again decides meaning: the
		/// first string is the old name and the second the new one.
		/// </summary>
		public bool RenameEvent(string oldEventName, string newEventName)
		{
			if (renameEvent == null)
			{
				renameEvent = new F.TargetMethod2vv<string, string, bool>(_instance.RenameEvent);
			}
			return _functionality.Invoke2vv<string, string, bool>(oldEventName, newEventName, renameEvent);
		}
		#endregion

		/// <summary>
		/// The one virtual method in this later part of the class.
		/// </summary>
		public virtual bool HighlightSelectedBoltParts(int boltID)
		{
			if (highlightSelectedBoltParts == null)
			{
				highlightSelectedBoltParts = new F.TargetMethod1v<int, bool>(_instance.HighlightSelectedBoltParts);
			}
			return _functionality.Invoke1v<int, bool>(boltID, highlightSelectedBoltParts);
		}
		/// <summary>
		/// The List&lt;int&gt; variable goes by ref here. ProcessABMNumbering and
		/// UnnumberProcurementParts below pass their List&lt;int&gt; by value, so only this call
		/// can hand a different list back.
		/// </summary>
		public bool HighlightConnectedObjects(ref List<int> PartIds)
		{
			if (highlightConnectedObjects == null)
			{
				highlightConnectedObjects = new F.TargetMethod1r<List<int>, bool>(_instance.HighlightConnectedObjects);
			}
			return _functionality.Invoke1r<List<int>, bool>(ref PartIds, highlightConnectedObjects);
		}
		public bool UnhighlightConnectedObjects()
		{
			if (unhighlightConnectedObjects == null)
			{
				unhighlightConnectedObjects = new F.TargetMethod0<bool>(_instance.UnhighlightConnectedObjects);
			}
			return _functionality.Invoke0<bool>(unhighlightConnectedObjects);
		}

		/// <summary>
		/// Zero-argument form returning string, passed back from the invoke unchanged.
		/// </summary>
		public string GetTSLanguageCultureString()
		{
			if (getTSLanguageCultureString == null)
			{
				getTSLanguageCultureString = new F.TargetMethod0<string>(_instance.GetTSLanguageCultureString);
			}
			return _functionality.Invoke0<string>(getTSLanguageCultureString);
		}

		/// <summary>
		/// Zero-argument form returning byte[], passed back without copying.
		/// </summary>
		public byte[] GetNumberingTemporaryRecordList()
		{
			if (getNumberingTemporaryRecordList == null)
			{
				getNumberingTemporaryRecordList = new F.TargetMethod0<byte[]>(_instance.GetNumberingTemporaryRecordList);
			}
			return _functionality.Invoke0<byte[]>(getNumberingTemporaryRecordList);
		}

		/// <summary>
		/// The settings value goes by ref (1r) and the call reports only a bool.
		/// </summary>
		public bool GetNumberingSettings(ref dotNumberingSettingsType_t pNumberingSettings)
		{
			if (getNumberingSettings == null)
			{
				getNumberingSettings = new F.TargetMethod1r<dotNumberingSettingsType_t, bool>(_instance.GetNumberingSettings);
			}
			return _functionality.Invoke1r<dotNumberingSettingsType_t, bool>(ref pNumberingSettings, getNumberingSettings);
		}

		/// <summary>
		/// 3vvr: the property name and type go by value and the client id by ref. This returns
		/// bool, unlike the similar Export calls above that return int.
		/// </summary>
		public bool GetReportProperty(string property, int type, ref dotClientId_t pDotClientId)
		{
			if (getReportProperty == null)
			{
				getReportProperty = new F.TargetMethod3vvr<string, int, dotClientId_t, bool>(_instance.GetReportProperty);
			}
			return _functionality.Invoke3vvr<string, int, dotClientId_t, bool>(property, type, ref pDotClientId, getReportProperty);
		}

		/// <summary>
		/// The delegate is cached in setAssertEventCallback, not in a field named after
		/// RegisterAssertCallback.
		/// </summary>
		public bool RegisterAssertCallback(IAssertEventCallback callback)
		{
			if (setAssertEventCallback == null)
			{
				setAssertEventCallback = new F.TargetMethod1v<IAssertEventCallback, bool>(_instance.RegisterAssertCallback);
			}
			return _functionality.Invoke1v<IAssertEventCallback, bool>(callback, setAssertEventCallback);
		}

		#region Series numbering functions
		/// <summary>
		/// Two bools by value. A call site that swaps NumberSelectedSeries and IsFullNumbering
		/// still compiles.
		/// </summary>
		public int RunNumberingCommandWithPreview(bool NumberSelectedSeries, bool IsFullNumbering)
		{
			if (runNumberingCommandWithPreview == null)
			{
				runNumberingCommandWithPreview = new F.TargetMethod2vv<bool, bool, int>(_instance.RunNumberingCommandWithPreview);
			}
			return _functionality.Invoke2vv<bool, bool, int>(NumberSelectedSeries, IsFullNumbering, runNumberingCommandWithPreview);
		}

		/// <summary>
		/// AcceptNumberingResults and RejectNumberingResults are separate zero-argument int calls
		/// with their own cache fields. Any ordering relative to RunNumberingCommandWithPreview is
		/// left to the target.
		/// </summary>
		public int AcceptNumberingResults()
		{
			if (acceptNumberingResults == null)
			{
				acceptNumberingResults = new F.TargetMethod0<int>(_instance.AcceptNumberingResults);
			}
			return _functionality.Invoke0<int>(acceptNumberingResults);
		}

		public int RejectNumberingResults()
		{
			if (rejectNumberingResults == null)
			{
				rejectNumberingResults = new F.TargetMethod0<int>(_instance.RejectNumberingResults);
			}
			return _functionality.Invoke0<int>(rejectNumberingResults);
		}
		#endregion

		/// <summary>
		/// The results list goes by ref, so the target can supply a new list.
		/// </summary>
		public bool CheckABMNumbering(ref List<dotCheckABMResult_t> checkResults)
		{
			if (checkABMNumbering == null)
			{
				checkABMNumbering = new F.TargetMethod1r<List<dotCheckABMResult_t>, bool>(_instance.CheckABMNumbering);
			}

			return _functionality.Invoke1r<List<dotCheckABMResult_t>, bool>(ref checkResults, checkABMNumbering);
		}
		/// <summary>
		/// The path goes by value and the int result is returned as the invoke gives it.
		/// </summary>
		public int GetDeletedSubmittedPartsCount(string FilePath)
		{
			if (getDeletedSubmittedPartsCount == null)
			{
				getDeletedSubmittedPartsCount = new F.TargetMethod1v<string, int>(_instance.GetDeletedSubmittedPartsCount);
			}
			return _functionality.Invoke1v<string, int>(FilePath, getDeletedSubmittedPartsCount);
		}

		/// <summary>
		/// The cache field carries a trailing 2 (processABMNumbering2), and the list goes by value.
		/// </summary>
		public bool ProcessABMNumbering(List<int> selectedModelObjects)
		{
			if (processABMNumbering2 == null)
			{
				processABMNumbering2 = new F.TargetMethod1v<List<int>, bool>(_instance.ProcessABMNumbering);
			}
			return _functionality.Invoke1v<List<int>, bool>(selectedModelObjects, processABMNumbering2);
		}

		public bool UnnumberProcurementParts(List<int> partIds)
		{
			if (unnumberProcurementParts == null)
			{
				unnumberProcurementParts = new F.TargetMethod1v<List<int>, bool>(_instance.UnnumberProcurementParts);
			}
			return _functionality.Invoke1v<List<int>, bool>(partIds, unnumberProcurementParts);
		}

		/// <summary>
		/// 4vvrr: partIds and propertiesPath go by value, and the two file path strings go by ref.
		/// Strings cannot be changed in place, so ref is the only way new paths can reach the
		/// caller through these parameters.
		/// </summary>
		public bool SendCustomPartsToABMNumbering(List<int> partIds, string propertiesPath, ref string changesFilePath, ref string allHistoryFilePath)
		{
			if (sendCustomPartsToABMNumbering == null)
			{
				sendCustomPartsToABMNumbering = new F.TargetMethod4vvrr<List<int>, string, string, string, bool>(_instance.SendCustomPartsToABMNumbering);
			}
			return _functionality.Invoke4vvrr<List<int>, string, string, string, bool>(partIds, propertiesPath, ref changesFilePath, ref allHistoryFilePath, sendCustomPartsToABMNumbering);
		}

		/// <summary>
		/// GetAbmSettings and SetAbmSettings share the same 1r delegate type and both pass the
		/// settings by ref. Each keeps its own cache field.
		/// </summary>
		public bool GetAbmSettings(ref dotAbmSettings_t pAbmSettings)
		{
			if (getAbmSettings == null)
			{
				getAbmSettings = new F.TargetMethod1r<dotAbmSettings_t, bool>(_instance.GetAbmSettings);
			}
			return _functionality.Invoke1r<dotAbmSettings_t, bool>(ref pAbmSettings, getAbmSettings);
		}

		public bool SetAbmSettings(ref dotAbmSettings_t pAbmSettings)
		{
			if (setAbmSettings == null)
			{
				setAbmSettings = new F.TargetMethod1r<dotAbmSettings_t, bool>(_instance.SetAbmSettings);
			}
			return _functionality.Invoke1r<dotAbmSettings_t, bool>(ref pAbmSettings, setAbmSettings);
		}

		/// <summary>
		/// Zero-argument int call, cached in clearOldFabricatorSettings.
		/// </summary>
		public int ClearOldFabricatorSettings()
		{
			if (clearOldFabricatorSettings == null)
			{
				clearOldFabricatorSettings = new F.TargetMethod0<int>(_instance.ClearOldFabricatorSettings);
			}
			return _functionality.Invoke0<int>(clearOldFabricatorSettings);
		}

		public bool IsValidFabricatorProfile(string profileName)
		{
			if (isValidFabricatorProfile == null)
			{
				isValidFabricatorProfile = new F.TargetMethod1v<string, bool>(_instance.IsValidFabricatorProfile);
			}
			return _functionality.Invoke1v<string, bool>(profileName, isValidFabricatorProfile);
		}

		/// <summary>
		/// 3vvr: objectId and numOfDimensions go by value and profile goes by ref, so a profile
		/// name can come back in that string.
		/// </summary>
		public bool GetNormalizedPlateProfileName(int objectId, int numOfDimensions, ref string profile)
		{
			if (getNormalizedPlateProfileName == null)
			{
				getNormalizedPlateProfileName = new F.TargetMethod3vvr<int, int, string, bool>(_instance.GetNormalizedPlateProfileName);
			}
			return _functionality.Invoke3vvr<int, int, string, bool>(objectId, numOfDimensions, ref profile, getNormalizedPlateProfileName);
		}

		/// <summary>
		/// Two strings by value. The profile name comes first and the material name second, an
		/// order shared by every material call below.
		/// </summary>
		public bool IsValidFabricatorMaterial(string profileName, string materialName)
		{
			if (isValidFabricatorMaterial == null)
			{
				isValidFabricatorMaterial = new F.TargetMethod2vv<string, string, bool>(_instance.IsValidFabricatorMaterial);
			}
			return _functionality.Invoke2vv<string, string, bool>(profileName, materialName, isValidFabricatorMaterial);

		}

		public bool IsValidFabricatorFinish(string finishName)
		{
			if (isValidFabricatorFinish == null)
			{
				isValidFabricatorFinish = new F.TargetMethod1v<string, bool>(_instance.IsValidFabricatorFinish);
			}
			return _functionality.Invoke1v<string, bool>(finishName, isValidFabricatorFinish);
		}
		/// <summary>
		/// The accepted lists are served by Is, Add and Delete methods for profiles, materials and
		/// finishes. The material methods take a profile name and a material name, and the others
		/// take one name; each method has its own cache field.
		/// </summary>
		public bool IsProfileAccepted(string profileName)
		{
			if (isProfileAccepted == null)
			{
				isProfileAccepted = new F.TargetMethod1v<string, bool>(_instance.IsProfileAccepted);
			}
			return _functionality.Invoke1v<string, bool>(profileName, isProfileAccepted);
		}

		public bool IsMaterialAccepted(string profileName, string materialName)
		{
			if (isMaterialAccepted == null)
			{
				isMaterialAccepted = new F.TargetMethod2vv<string, string, bool>(_instance.IsMaterialAccepted);
			}
			return _functionality.Invoke2vv<string, string, bool>(profileName, materialName, isMaterialAccepted);
		}

		public bool IsFinishAccepted(string finishName)
		{
			if (isFinishAccepted == null)
			{
				isFinishAccepted = new F.TargetMethod1v<string, bool>(_instance.IsFinishAccepted);
			}
			return _functionality.Invoke1v<string, bool>(finishName, isFinishAccepted);
		}
		/// <summary>
		/// The Add methods mirror the Is methods above, with the same argument shapes and bool
		/// result.
		/// </summary>
		public bool AddAcceptedProfile(string profileName)
		{
			if (addAcceptedProfile == null)
			{
				addAcceptedProfile = new F.TargetMethod1v<string, bool>(_instance.AddAcceptedProfile);
			}
			return _functionality.Invoke1v<string, bool>(profileName, addAcceptedProfile);
		}

		public bool AddAcceptedMaterial(string profileName, string materialName)
		{
			if (addAcceptedMaterial == null)
			{
				addAcceptedMaterial = new F.TargetMethod2vv<string, string, bool>(_instance.AddAcceptedMaterial);
			}
			return _functionality.Invoke2vv<string, string, bool>(profileName, materialName, addAcceptedMaterial);
		}

		public bool AddAcceptedFinish(string finishName)
		{
			if (addAcceptedFinish == null)
			{
				addAcceptedFinish = new F.TargetMethod1v<string, bool>(_instance.AddAcceptedFinish);
			}
			return _functionality.Invoke1v<string, bool>(finishName, addAcceptedFinish);
		}
		/// <summary>
		/// The Delete methods close the set with the same shapes. Adding a new list kind here means
		/// three new cache fields and three delegates.
		/// </summary>
		public bool DeleteAcceptedProfile(string profileName)
		{
			if (deleteAcceptedProfile == null)
			{
				deleteAcceptedProfile = new F.TargetMethod1v<string, bool>(_instance.DeleteAcceptedProfile);
			}
			return _functionality.Invoke1v<string, bool>(profileName, deleteAcceptedProfile);
		}

		public bool DeleteAcceptedMaterial(string profileName, string materialName)
		{
			if (deleteAcceptedMaterial == null)
			{
				deleteAcceptedMaterial = new F.TargetMethod2vv<string, string, bool>(_instance.DeleteAcceptedMaterial);
			}
			return _functionality.Invoke2vv<string, string, bool>(profileName, materialName, deleteAcceptedMaterial);
		}

		public bool DeleteAcceptedFinish(string finishName)
		{
			if (deleteAcceptedFinish == null)
			{
				deleteAcceptedFinish = new F.TargetMethod1v<string, bool>(_instance.DeleteAcceptedFinish);
			}
			return _functionality.Invoke1v<string, bool>(finishName, deleteAcceptedFinish);
		}
	}
}
