#pragma warning disable 1587 // XML comment is not placed on a valid language element

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using GarlaDor.Internal;
using GarlaDor.Geometry3d;
using Tekla.Technology.Serialization;
using GarlaDor.Datatype;
using static GarlaDor.Internal.WrapperFunctionalityBase;
using GarlaDor.Model;
using VectorInternal = GarlaDor.Geometry3d.Vector;
using CoordinateSystemInternal = GarlaDor.Geometry3d.CoordinateSystem;

namespace GarlaDor.ModelInternal
{
	public partial class CDelegateWrapper : System.MarshalByRefObject, ICDelegate
	{



		/// <summary>
		/// Binds _instance.ExportSetTemporaryColors into _exportSetTemporaryColors only while the
		/// field is null, so later calls reuse one delegate instead of converting the method group
		/// each time. The struct is forwarded by ref through Invoke1r, so anything written into it
		/// reaches the caller's variable.
		/// </summary>
		public int ExportSetTemporaryColors(ref dotSetTemporaryColors_t pSetTemporaryColors)
		{
			if (_exportSetTemporaryColors == null)
			{
				// Converting a method group creates a delegate tied to the object _instance refers
				// to right now. If _instance were later pointed elsewhere, this cached delegate
				// would still call the object it was first bound with.
				_exportSetTemporaryColors = _instance.ExportSetTemporaryColors;
			}

			return _functionality.Invoke1r(ref pSetTemporaryColors, _exportSetTemporaryColors);
		}

		/// <summary>
		/// The ref parameter is the only path by which values written by the target come back to
		/// the caller. The int from Invoke1r is the status returned.
		/// </summary>
		public int ExportGetTemporaryColors(ref dotGetTemporaryColors_t pGetTemporaryColors)
		{
			if (_exportGetTemporaryColors == null)
			{
				_exportGetTemporaryColors = _instance.ExportGetTemporaryColors;
			}

			return _functionality.Invoke1r(ref pGetTemporaryColors, _exportGetTemporaryColors);
		}

		/// <summary>
		/// Set and reset take the same struct type and use the same Invoke1r helper. Only the bound
		/// target differs, so each field must stay paired with its own target method.
		/// </summary>
		public int ExportSetTemporaryVisibility(ref dotSetTemporaryStates_t pSetTemporaryState)
		{
			if (_exportSetTemporaryVisibility == null)
			{
				_exportSetTemporaryVisibility = _instance.ExportSetTemporaryVisibility;
			}

			return _functionality.Invoke1r(ref pSetTemporaryState, _exportSetTemporaryVisibility);
		}

		public int ExportResetTemporaryVisibility(ref dotSetTemporaryStates_t pSetTemporaryState)
		{
			if (_exportResetTemporaryVisibility == null)
			{
				_exportResetTemporaryVisibility = _instance.ExportResetTemporaryVisibility;
			}

			return _functionality.Invoke1r(ref pSetTemporaryState, _exportResetTemporaryVisibility);
		}

		/// <summary>
		/// The object list and the color struct both go by ref through the two-ref helper
		/// Invoke2rr. Because the list is passed by ref, the callee can replace the caller's list
		/// reference itself, not only its contents.
		/// </summary>
		public int ExportSetTemporaryColors_FAST(ref List<Identifier> pObjects, ref dotSetTemporaryColors_t pSetTemporaryColors)
		{
			if (_exportSetTemporaryColors_FAST == null)
			{
				_exportSetTemporaryColors_FAST = _instance.ExportSetTemporaryColors_FAST;
			}

			return _functionality.Invoke2rr(ref pObjects, ref pSetTemporaryColors, _exportSetTemporaryColors_FAST);
		}

		/// <summary>
		/// The two clear methods each take one identifier but bind separate targets, so calling one
		/// never sets or uses the other's cached delegate.
		/// </summary>
		public int ExportClearTemporaryState(ref dotIdentifier_t pObjectId)
		{
			if (_exportClearTemporaryState == null)
			{
				_exportClearTemporaryState = _instance.ExportClearTemporaryState;
			}

			return _functionality.Invoke1r(ref pObjectId, _exportClearTemporaryState);
		}

		public int ExportClearTemporaryColor(ref dotIdentifier_t pObjectId)
		{
			if (_exportClearTemporaryColor == null)
			{
				_exportClearTemporaryColor = _instance.ExportClearTemporaryColor;
			}

			return _functionality.Invoke1r(ref pObjectId, _exportClearTemporaryColor);
		}

		/// <summary>
		/// Parameterless operations go through Invoke0, which receives only the delegate.
		/// </summary>
		public int ExportClearAllTemporaryStates()
		{
			if (_exportClearAllTemporaryStates == null)
			{
				_exportClearAllTemporaryStates = _instance.ExportClearAllTemporaryStates;
			}

			return _functionality.Invoke0(_exportClearAllTemporaryStates);
		}


		/// <summary>
		/// Same parameterless shape as ExportClearAllTemporaryStates, with its own cache field.
		/// </summary>
		public int ExportUnhideParts()
		{
			if (_exportUnhideParts == null)
			{
				_exportUnhideParts = _instance.ExportUnhideParts;
			}

			return _functionality.Invoke0(_exportUnhideParts);
		}


		/// <summary>
		/// Getting and setting the camera share one argument shape, view and camera both by ref
		/// through Invoke2rr. Only the bound target differs.
		/// </summary>
		public int ExportGetViewCamera(ref dotView_t pView, ref dotCamera_t pCamera)
		{
			if (_exportGetViewCamera == null)
			{
				_exportGetViewCamera = _instance.ExportGetViewCamera;
			}

			return _functionality.Invoke2rr(ref pView, ref pCamera, _exportGetViewCamera);
		}

		public int ExportSetViewCamera(ref dotView_t pView, ref dotCamera_t pCamera)
		{
			if (_exportSetViewCamera == null)
			{
				_exportSetViewCamera = _instance.ExportSetViewCamera;
			}

			return _functionality.Invoke2rr(ref pView, ref pCamera, _exportSetViewCamera);
		}


		/// <summary>
		/// The two strings go by value through Invoke2vv. Their MarshalAs attributes describe them
		/// as pointers to null-terminated UTF-16 strings whenever this signature is marshalled to
		/// native code. Because the method is virtual, an override can skip the forwarding, and
		/// then this path never fills the cache field.
		/// </summary>
		public virtual int ExportDasStartCommand(
			[MarshalAs(UnmanagedType.LPWStr)] string CommandName,
			[MarshalAs(UnmanagedType.LPWStr)] string Parameter)
		{
			if (_exportDasStartCommand == null)
			{
				_exportDasStartCommand = _instance.ExportDasStartCommand;
			}

			return _functionality.Invoke2vv(CommandName, Parameter, _exportDasStartCommand);
		}

		/// <summary>
		/// Same shape as ExportDasStartCommand, but not virtual, so a derived class cannot replace
		/// it.
		/// </summary>
		public int ExportDasStartAction(
			[MarshalAs(UnmanagedType.LPWStr)] string ActionName,
			[MarshalAs(UnmanagedType.LPWStr)] string Parameter)
		{
			if (_exportDasStartAction == null)
			{
				_exportDasStartAction = _instance.ExportDasStartAction;
			}

			return _functionality.Invoke2vv(ActionName, Parameter, _exportDasStartAction);
		}

		/// <summary>
		/// One operation struct by ref through Invoke1r, and the undo method below follows the same
		/// pattern with its own struct type.
		/// </summary>
		public int ExportSaveOperation(ref dotSaveOperation_t pOperation)
		{
			if (_exportSaveOperation == null)
			{
				_exportSaveOperation = _instance.ExportSaveOperation;
			}

			return _functionality.Invoke1r(ref pOperation, _exportSaveOperation);
		}

		public int ExportUndoOperation(ref dotUndoOperation_t pOperation)
		{
			if (_exportUndoOperation == null)
			{
				_exportUndoOperation = _instance.ExportUndoOperation;
			}

			return _functionality.Invoke1r(ref pOperation, _exportUndoOperation);
		}

		/// <summary>
		/// The model-info struct is shared with ExportCreateNewModel, but each method caches its
		/// own delegate.
		/// </summary>
		public virtual int ExportGetDataBaseVersionInfoFromModel(ref dotModelInfo_t pInfo)
		{
			if (_exportGetDataBaseVersionInfoFromModel == null)
			{
				_exportGetDataBaseVersionInfoFromModel = _instance.ExportGetDataBaseVersionInfoFromModel;
			}

			return _functionality.Invoke1r(ref pInfo, _exportGetDataBaseVersionInfoFromModel);
		}

		/// <summary>
		/// Invoke2rr is used here with dotClientId_t and dotPoint_t and elsewhere with other pairs,
		/// so its two ref parameters are not tied to one type.
		/// </summary>
		public virtual int ExportBhMoveObjects(ref dotClientId_t clientId, ref dotPoint_t moveVector)
		{
			if (_exportBhMoveObjects == null)
			{
				_exportBhMoveObjects = _instance.ExportBhMoveObjects;
			}

			return _functionality.Invoke2rr(ref clientId, ref moveVector, _exportBhMoveObjects);
		}

		public virtual int ExportCreateNewModel(ref dotModelInfo_t pInfo)
		{
			if (_exportCreateNewModel == null)
			{
				_exportCreateNewModel = _instance.ExportCreateNewModel;
			}

			return _functionality.Invoke1r(ref pInfo, _exportCreateNewModel);
		}

		/// <summary>
		/// The sharing, model2, external-draw and translate-label methods below are all one-struct
		/// Invoke1r forwards, differing only in struct type and target.
		/// </summary>
		public virtual int ExportSharingOperation(ref dotSharingOperation_t pOperation)
		{
			if (_exportSharingOperation == null)
			{
				_exportSharingOperation = _instance.ExportSharingOperation;
			}

			return _functionality.Invoke1r(ref pOperation, _exportSharingOperation);
		}

		public virtual int ExportModel2Operation(ref dotModel2Operation_t pOperation)
		{
			if (_exportModel2Operation == null)
			{
				_exportModel2Operation = _instance.ExportModel2Operation;
			}

			return _functionality.Invoke1r(ref pOperation, _exportModel2Operation);
		}

		public virtual int ExportExternalDrawOperation(ref dotExternalDrawOperation_t pOperation)
		{
			if (_exportExternalDrawOperation == null)
			{
				_exportExternalDrawOperation = _instance.ExportExternalDrawOperation;
			}

			return _functionality.Invoke1r(ref pOperation, _exportExternalDrawOperation);
		}

		public virtual int ExportTranslateLabel(ref dotTranslateLabel_t pTranslateLabel)
		{
			if (_exportTranslateLabel == null)
			{
				_exportTranslateLabel = _instance.ExportTranslateLabel;
			}

			return _functionality.Invoke1r(ref pTranslateLabel, _exportTranslateLabel);
		}

		/// <summary>
		/// List handlers come in Export/Import pairs for int, double, string, path, point and edge
		/// lists. Each pair shares one struct type but caches two separate delegates, and every one
		/// is a single-ref Invoke1r call.
		/// </summary>
		public virtual int ExportIntListHandler(ref dotnetIntList_t pIntList)
		{
			if (_exportIntListHandler == null)
			{
				_exportIntListHandler = _instance.ExportIntListHandler;
			}

			return _functionality.Invoke1r(ref pIntList, _exportIntListHandler);
		}

		public virtual int ImportIntListHandler(ref dotnetIntList_t pIntList)
		{
			if (_importIntListHandler == null)
			{
				_importIntListHandler = _instance.ImportIntListHandler;
			}

			return _functionality.Invoke1r(ref pIntList, _importIntListHandler);
		}

		public virtual int ExportDoubleListHandler(ref dotnetDoubleList_t pDoubleList)
		{
			if (_exportDoubleListHandler == null)
			{
				_exportDoubleListHandler = _instance.ExportDoubleListHandler;
			}

			return _functionality.Invoke1r(ref pDoubleList, _exportDoubleListHandler);
		}

		public virtual int ImportDoubleListHandler(ref dotnetDoubleList_t pDoubleList)
		{
			if (_importDoubleListHandler == null)
			{
				_importDoubleListHandler = _instance.ImportDoubleListHandler;
			}

			return _functionality.Invoke1r(ref pDoubleList, _importDoubleListHandler);
		}

		public virtual int ExportStringListHandler(ref dotnetStringList_t pStringList)
		{
			if (_exportStringListHandler == null)
			{
				_exportStringListHandler = _instance.ExportStringListHandler;
			}

			return _functionality.Invoke1r(ref pStringList, _exportStringListHandler);
		}

		public virtual int ImportStringListHandler(ref dotnetStringList_t pStringList)
		{
			if (_importStringListHandler == null)
			{
				_importStringListHandler = _instance.ImportStringListHandler;
			}

			return _functionality.Invoke1r(ref pStringList, _importStringListHandler);
		}

		public virtual int ExportPathListHandler(ref dotnetPathList_t pPathList)
		{
			if (_exportPathListHandler == null)
			{
				_exportPathListHandler = _instance.ExportPathListHandler;
			}

			return _functionality.Invoke1r(ref pPathList, _exportPathListHandler);
		}

		public virtual int ImportPathListHandler(ref dotnetPathList_t pPathList)
		{
			if (_importPathListHandler == null)
			{
				_importPathListHandler = _instance.ImportPathListHandler;
			}

			return _functionality.Invoke1r(ref pPathList, _importPathListHandler);
		}

		public virtual int ExportPointListHandler(ref dotnetPointList_t pPointList)
		{
			if (_exportPointListHandler == null)
			{
				_exportPointListHandler = _instance.ExportPointListHandler;
			}

			return _functionality.Invoke1r(ref pPointList, _exportPointListHandler);
		}

		public virtual int ImportPointListHandler(ref dotnetPointList_t pPointList)
		{
			if (_importPointListHandler == null)
			{
				_importPointListHandler = _instance.ImportPointListHandler;
			}

			return _functionality.Invoke1r(ref pPointList, _importPointListHandler);
		}

		public virtual int ExportEdgeListHandler(ref dotnetEdgeList_t pEdgeList)
		{
			if (_exportEdgeListHandler == null)
			{
				_exportEdgeListHandler = _instance.ExportEdgeListHandler;
			}

			return _functionality.Invoke1r(ref pEdgeList, _exportEdgeListHandler);
		}

		public virtual int ImportEdgeListHandler(ref dotnetEdgeList_t pEdgeList)
		{
			if (_importEdgeListHandler == null)
			{
				_importEdgeListHandler = _instance.ImportEdgeListHandler;
			}

			return _functionality.Invoke1r(ref pEdgeList, _importEdgeListHandler);
		}

		/// <summary>
		/// Returns bool rather than int, so the helper's result type follows the delegate passed
		/// in. checkCriteria goes by value, and the polymesh and invalid-info struct go by ref,
		/// matching the vrr suffix of Invoke3vrr.
		/// </summary>
		public virtual bool ExportValidatePolymesh(Int32 checkCriteria, ref dotPolymesh_t polymeshToValidate, ref dotPolymeshValidateInvalidInfo_t invalidInfo)
		{
			if (_exportValidatePolymesh == null)
			{
				_exportValidatePolymesh = _instance.ExportValidatePolymesh;
			}

			return _functionality.Invoke3vrr(checkCriteria, ref polymeshToValidate, ref invalidInfo, _exportValidatePolymesh);
		}

		/// <summary>
		/// Also returns bool, yet it uses the same Invoke2rr helper as the int-returning methods.
		/// Both the source and the result polymesh go by ref.
		/// </summary>
		public virtual bool ExportGetSolidBrep(ref dotPolymesh_t polymeshToClean, ref dotPolymesh_t polymeshCleaned)
		{
			if (_exportGetSolidBrep == null)
			{
				_exportGetSolidBrep = _instance.ExportGetSolidBrep;
			}

			return _functionality.Invoke2rr(ref polymeshToClean, ref polymeshCleaned, _exportGetSolidBrep);
		}


		/// <summary>
		/// The flag goes by value through Invoke1v. The two change-manager methods below share
		/// exactly this shape.
		/// </summary>
		public virtual int ExportAllowAutoSave(bool allowed)
		{
			if (_exportAllowAutoSave == null)
			{
				_exportAllowAutoSave = _instance.ExportAllowAutoSave;
			}

			return _functionality.Invoke1v(allowed, _exportAllowAutoSave);
		}


		public virtual int ExportChangeManagerAllowSave(bool SaveFlag)
		{
			if (_exportChangeManagerAllowSave == null)
			{
				_exportChangeManagerAllowSave = _instance.ExportChangeManagerAllowSave;
			}

			return _functionality.Invoke1v(SaveFlag, _exportChangeManagerAllowSave);
		}


		public virtual int ExportChangeManagerAllowNumbering(bool NumberingFlag)
		{
			if (_exportChangeManagerAllowNumbering == null)
			{
				_exportChangeManagerAllowNumbering = _instance.ExportChangeManagerAllowNumbering;
			}

			return _functionality.Invoke1v(NumberingFlag, _exportChangeManagerAllowNumbering);
		}


		/// <summary>
		/// Shadow area and its complement take the same dotAreaPolygons_t by ref but bind different
		/// targets.
		/// </summary>
		public virtual int ExportShadowArea(ref dotAreaPolygons_t pArgument)
		{
			if (_exportShadowArea == null)
			{
				_exportShadowArea = _instance.ExportShadowArea;
			}

			return _functionality.Invoke1r(ref pArgument, _exportShadowArea);
		}


		public virtual int ExportShadowAreaComplement(ref dotAreaPolygons_t pArgument)
		{
			if (_exportShadowAreaComplement == null)
			{
				_exportShadowAreaComplement = _instance.ExportShadowAreaComplement;
			}

			return _functionality.Invoke1r(ref pArgument, _exportShadowAreaComplement);
		}


		/// <summary>
		/// The identifier and the color struct both go by ref, so the color written by the target
		/// reaches the caller.
		/// </summary>
		public virtual int ExportGetColorRepresentationForObject(ref dotIdentifier_t pIdentifier, ref dotColor_t pColor)
		{
			if (_exportGetColorRepresentationForObject == null)
			{
				_exportGetColorRepresentationForObject = _instance.ExportGetColorRepresentationForObject;
			}

			return _functionality.Invoke2rr(ref pIdentifier, ref pColor, _exportGetColorRepresentationForObject);
		}


		/// <summary>
		/// The reference model id goes by value and the identifier by ref, through Invoke2vr. Note
		/// the reverse ordering in Invoke2rv, which the fetch methods further down use.
		/// </summary>
		public int ExportGetReferenceModelObjectByExternalGuid(Int32 referenceModelId, ref dotIdentifier_t externalGuid)
		{
			if (_exportGetReferenceModelObjectByExternalGuid == null)
			{
				_exportGetReferenceModelObjectByExternalGuid = _instance.ExportGetReferenceModelObjectByExternalGuid;
			}

			return _functionality.Invoke2vr(referenceModelId, ref externalGuid, _exportGetReferenceModelObjectByExternalGuid);
		}


		public int ExportCheckObject1ModifiedAfterObject2(ref dotIdentifier_t object1, ref dotIdentifier_t object2)
		{
			if (_exportCheckObject1ModifiedAfterObject2 == null)
			{
				_exportCheckObject1ModifiedAfterObject2 = _instance.ExportCheckObject1ModifiedAfterObject2;
			}

			return _functionality.Invoke2rr(ref object1, ref object2, _exportCheckObject1ModifiedAfterObject2);
		}

		/// <summary>
		/// The singular form takes a dotIdentifier_t and the plural form below takes a
		/// dotClientId_t. Both forward one ref through Invoke1r.
		/// </summary>
		public int ExportObjectIncludedToCopyOrMoveOperation(ref dotIdentifier_t object1)
		{
			if (_exportObjectIncludedToCopyOrMoveOperation == null)
			{
				_exportObjectIncludedToCopyOrMoveOperation = _instance.ExportObjectIncludedToCopyOrMoveOperation;
			}

			return _functionality.Invoke1r(ref object1, _exportObjectIncludedToCopyOrMoveOperation);
		}

		public int ExportObjectsIncludedToCopyOrMoveOperation(ref dotClientId_t object1)
		{
			if (_exportObjectsIncludedToCopyOrMoveOperation == null)
			{
				_exportObjectsIncludedToCopyOrMoveOperation = _instance.ExportObjectsIncludedToCopyOrMoveOperation;
			}

			return _functionality.Invoke1r(ref object1, _exportObjectsIncludedToCopyOrMoveOperation);
		}


		/// <summary>
		/// The argument type is dotGetAdvancedOption_t, passed by ref through Invoke1r.
		/// </summary>
		public virtual int ExportSetAdvancedOption(ref dotGetAdvancedOption_t pArgument)
		{
			if (_exportSetAdvancedOption == null)
			{
				_exportSetAdvancedOption = _instance.ExportSetAdvancedOption;
			}

			return _functionality.Invoke1r(ref pArgument, _exportSetAdvancedOption);
		}

		public virtual int ExportGetBeamPositioningBox(ref dotBeamPositioningBox_t pBeamPositioningBox)
		{
			if (_exportGetBeamPositioningBox == null)
			{
				_exportGetBeamPositioningBox = _instance.ExportGetBeamPositioningBox;
			}

			return _functionality.Invoke1r(ref pBeamPositioningBox, _exportGetBeamPositioningBox);
		}

		/// <summary>
		/// The cache field here is named _gdrShowPreviewDrawing, so any rename must keep the check,
		/// the assignment and the Invoke1v call on that same field. The drawing id goes by value
		/// through Invoke1v, which the bool flags also use.
		/// </summary>
		public virtual int GrdrShowPreviewDrawing(Int32 DrawingId)
		{
			if (_gdrShowPreviewDrawing == null)
			{
				_gdrShowPreviewDrawing = _instance.GrdrShowPreviewDrawing;
			}

			return _functionality.Invoke1v(DrawingId, _gdrShowPreviewDrawing);
		}

		/// <summary>
		/// The property struct and the string list both go by ref, so the callee can read the
		/// entries and also swap the caller's list reference. The setter below has the identical
		/// signature.
		/// </summary>
		public int ExportGetStringPropertyFromDatabase(ref dotStringProperty_t pProperty, ref List<string> stringValues)
		{
			if (_exportGetStringPropertyFromDatabase == null)
			{
				_exportGetStringPropertyFromDatabase = _instance.ExportGetStringPropertyFromDatabase;
			}

			return _functionality.Invoke2rr(ref pProperty, ref stringValues, _exportGetStringPropertyFromDatabase);
		}


		public int ExportSetStringPropertyToDatabase(ref dotStringProperty_t pProperty, ref List<string> stringValues)
		{
			if (_exportSetStringPropertyToDatabase == null)
			{
				_exportSetStringPropertyToDatabase = _instance.ExportSetStringPropertyToDatabase;
			}

			return _functionality.Invoke2rr(ref pProperty, ref stringValues, _exportSetStringPropertyToDatabase);
		}


		/// <summary>
		/// Returns the Serializable&lt;List&lt;ModelObject&gt;&gt; straight from Invoke2rv, with
		/// the enumerator passed by ref and SelectInstances by value.
		/// </summary>
		public Serializable<List<ModelObject>> ExportGetSnapshotFromDatabase(ref dotEnumerator_t Enumerator, bool SelectInstances)
		{
			if (_exportGetSnapshotFromDatabase == null)
			{
				_exportGetSnapshotFromDatabase = _instance.ExportGetSnapshotFromDatabase;
			}

			return _functionality.Invoke2rv(ref Enumerator, SelectInstances, _exportGetSnapshotFromDatabase);
		}


		/// <summary>
		/// The guid-string and integer-id fetch variants share Invoke2rv with the snapshot method.
		/// Only the list element type and the target differ, and only the id variant is virtual.
		/// </summary>
		public Serializable<List<ModelObject>> ExportFetchFromDatabase(ref List<string> Guids, bool SelectInstances)
		{
			if (_exportFetchFromDatabase == null)
			{
				_exportFetchFromDatabase = _instance.ExportFetchFromDatabase;
			}

			return _functionality.Invoke2rv(ref Guids, SelectInstances, _exportFetchFromDatabase);
		}

		public virtual Serializable<List<ModelObject>> ExportFetchFromDatabaseWithIds(ref List<Int32> Ids, bool SelectInstances)
		{
			if (_exportFetchFromDatabaseWithIds == null)
			{
				_exportFetchFromDatabaseWithIds = _instance.ExportFetchFromDatabaseWithIds;
			}

			return _functionality.Invoke2rv(ref Ids, SelectInstances, _exportFetchFromDatabaseWithIds);
		}

		/// <summary>
		/// Five ref arguments go through Invoke5rrrrr: the solid, plus four lists for faces,
		/// vectors, shell indexes and face origin ids. The face list nests three levels, a list of
		/// lists of point lists.
		/// </summary>
		public int ExportGetSolidSerialized(ref dotSolid_t dotSolid,
											ref List<List<List<dotPoint_t>>> serializedFaceList,
											ref List<dotPoint_t> serializedVectorList,
											ref List<int> serializedShellIndexList,
											ref List<int> serializedFaceOriginIdList)
		{
			// Braces are left out, but the lazy bind works the same way: the assignment runs only
			// while the field is null.
			if (_exportGetSolidSerialized == null)
				_exportGetSolidSerialized = _instance.ExportGetSolidSerialized;

			return _functionality.Invoke5rrrrr(ref dotSolid, 
				ref serializedFaceList, 
				ref serializedVectorList, 
				ref serializedShellIndexList, 
				ref serializedFaceOriginIdList, 
				_exportGetSolidSerialized);
		}

		/// <summary>
		/// The solid and the polymesh both go by ref through Invoke2rr, with the same brace-less
		/// lazy bind as the serializer above.
		/// </summary>
		public int ExportGetSolidMerged(
			ref dotSolid_t dotSolid,
			ref dotPolymesh_t polymeshes)
		{
			if (_exportGetSolidMerged == null)
				_exportGetSolidMerged = _instance.ExportGetSolidMerged;

			return _functionality.Invoke2rr(ref dotSolid,
				ref polymeshes,
				_exportGetSolidMerged);
		}
	}
}
