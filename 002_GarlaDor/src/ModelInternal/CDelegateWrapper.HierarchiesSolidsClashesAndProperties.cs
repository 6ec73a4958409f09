using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Lifetime;
using GarlaDor.Internal;
using GarlaDor.Model;

namespace GarlaDor.ModelInternal
{
  /// <summary>
  /// C publisher which makes the callback(the C++ delegates) available to the managed architecture(core host in .NET)
  /// using different types of function pointers.
  /// </summary>
  /// <remarks>This class is derived from 'MarshalByRefObject' in order to be able to create an object of type
  /// 'CDelegateWrapper' in another application domain, which enables the communication with the core host through
  /// a proxy core object in the second app domain.</remarks>
  public partial class CDelegateWrapper : MarshalByRefObject, ICDelegate
  {
    /// <inheritdoc/>
    public virtual int ExportAttachPointCloud(ref dotPointCloud_t pPointCloud)
    {
      // Each export method binds a delegate to the method of the same name on _instance the first
      // time it runs and keeps it in a field, so later calls reuse it instead of building a new
      // delegate. _instance must be set before the first call to any of these methods. Once a
      // delegate is cached, a later change to _instance does not redirect that method.
      if (_exportAttachPointCloud == null)
      {
        // The method group conversion captures the _instance of this moment as the delegate
        // target, and that target stays fixed for as long as the field holds the delegate.
        _exportAttachPointCloud = _instance.ExportAttachPointCloud;
      }

      // The letters after InvokeN give how each argument is passed, in order: r for ref and v for
      // value. Ref arguments let the host write its results back into the caller's own variables,
      // so the returned int carries only the status.
      return _functionality.Invoke1r(ref pPointCloud, _exportAttachPointCloud);
    }

    /// <inheritdoc/>
    public virtual int ExportDetachPointCloud(string pointCloudGuid)
    {
      if (_exportDetachPointCloud == null)
      {
        _exportDetachPointCloud = _instance.ExportDetachPointCloud;
      }

      // The guid goes by value, so nothing the host does to it reaches the caller.
      return _functionality.Invoke1v(pointCloudGuid, _exportDetachPointCloud);
    }

    /// <inheritdoc/>
    public virtual int ExportGetPointClouds(ref dotClientId_t ClientId)
    {
      if (_exportGetPointClouds == null)
      {
        _exportGetPointClouds = _instance.ExportGetPointClouds;
      }

      return _functionality.Invoke1r(ref ClientId, _exportGetPointClouds);
    }

    /// <inheritdoc/>
    public virtual int ExportGetPointCloudVisibleInViews(ref dotClientId_t ClientId, string pointCloudGuid)
    {
      if (_exportGetPointCloudVisibleInViews == null)
      {
        _exportGetPointCloudVisibleInViews = _instance.ExportGetPointCloudVisibleInViews;
      }

      // This is a mixed form: the client id goes by ref and comes back with any change the host
      // makes, while the guid goes by value.
      return _functionality.Invoke2rv(ref ClientId, pointCloudGuid, _exportGetPointCloudVisibleInViews);
    }

    /// <inheritdoc/>
    public virtual int ExportSelectPointCloud(string pointCloudGuid, ref dotPointCloud_t pPointCloud)
    {
      if (_exportSelectPointCloud == null)
      {
        _exportSelectPointCloud = _instance.ExportSelectPointCloud;
      }

      // This uses Invoke2vr rather than Invoke2rv because the by-value guid comes before the ref
      // struct. The helper's letters must follow the parameter order of the delegate.
      return _functionality.Invoke2vr(pointCloudGuid, ref pPointCloud, _exportSelectPointCloud);
    }

    /// <inheritdoc/>
    public virtual int ExportSetPointCloudVisibility(string pointCloudGuid, int viewObjectId, int visible)
    {
      if (_exportSetPointCloudVisibility == null)
      {
        _exportSetPointCloudVisibility = _instance.ExportSetPointCloudVisibility;
      }

      // All three arguments go by value, so the host's answer can reach the caller only through
      // the returned int.
      return _functionality.Invoke3vvv(pointCloudGuid, viewObjectId, visible, _exportSetPointCloudVisibility);
    }

    #region Commands

    /// <inheritdoc/>
    public virtual int ExportDaoFindObject(int parentId, string type, string name, int position)
    {
      if (_exportDaoFindObject == null)
      {
        _exportDaoFindObject = _instance.ExportDaoFindObject;
      }

      // Every argument goes by value, so any result reaches the caller only through the returned
      // int.
      return _functionality.Invoke4vvvv(parentId, type, name, position, _exportDaoFindObject);
    }

    /// <inheritdoc/>
    public virtual int ExportCleanDrawingFiles(bool Silent, string BackupPath)
    {
      if (_exportCleanDrawingFiles == null)
      {
        _exportCleanDrawingFiles = _instance.ExportCleanDrawingFiles;
      }

      return _functionality.Invoke2vv(Silent, BackupPath, _exportCleanDrawingFiles);
    }

    /// <summary>
    /// Send Hierarchic definition to Model's listener
    /// </summary>
    /// <param name="pHierarchicDefinition">Pointer to the hierarchic definition data</param>
    /// <returns>COM status code</returns>
    public virtual int ExportHierarchicDefinition(ref dotHierarchicDefinition_t pHierarchicDefinition)
    {
      if (_exportHierarchicDefinition == null)
      {
        _exportHierarchicDefinition = _instance.ExportHierarchicDefinition;
      }

      return _functionality.Invoke1r(ref pHierarchicDefinition, _exportHierarchicDefinition);
    }

    /// <summary>
    /// Send Hierarchic object ie a model object with an Identifier to Model's listener
    /// </summary>
    /// <param name="pHierarchicObject">Pointer to the Hierarchic object data</param>
    /// <returns>COM status code</returns>
    public virtual int ExportHierarchicObject(ref dotHierarchicObject_t pHierarchicObject)
    {
      if (_exportHierarchicObject == null)
      {
        _exportHierarchicObject = _instance.ExportHierarchicObject;
      }

      return _functionality.Invoke1r(ref pHierarchicObject, _exportHierarchicObject);
    }

    /// <summary>
    /// The hierarchic list goes by ref, so any change the host makes to it is visible to the caller
    /// after the call.
    /// </summary>
    public virtual int ExportHierarchicObjectChildrenOperation(ref dotHierarchicList_t pHierarchicList)
    {
      if (_exportHierarchicObjectChildrenOperation == null)
      {
        _exportHierarchicObjectChildrenOperation = _instance.ExportHierarchicObjectChildrenOperation;
      }

      return _functionality.Invoke1r(ref pHierarchicList, _exportHierarchicObjectChildrenOperation);
    }

    /// <summary>
    /// Send instructions how to manage building hierarchy - save site information
    /// </summary>
    /// <param name="Operation">Managing structure</param>
    /// <returns>COM status code</returns>
    public virtual int ExportGetBuildingHierarchyChildObjectGuids(ref dotBuildingHierarchyOperation_t Operation)
    {
      if (_exportGetBuildingHierarchyChildObjectGuids == null)
      {
        _exportGetBuildingHierarchyChildObjectGuids = _instance.ExportGetBuildingHierarchyChildObjectGuids;
      }

      return _functionality.Invoke1r(ref Operation, _exportGetBuildingHierarchyChildObjectGuids);
    }

    /// <summary>
    /// Send instructions how to manage building hierarchy - save site information
    /// </summary>
    /// <param name="Operation">Managing structure</param>
    /// <returns>COM status code</returns>
    public virtual int ExportBuildingHierarchyOperation(ref dotBuildingHierarchyOperation_t Operation)
    {
      if (_exportBuildingHierarchyOperation == null)
      {
        _exportBuildingHierarchyOperation = _instance.ExportBuildingHierarchyOperation;
      }

      return _functionality.Invoke1r(ref Operation, _exportBuildingHierarchyOperation);
    }

    /// <summary>
    /// Manage building hierarchy site information
    /// </summary>
    /// <param name="Site">Managing site structure</param>
    /// <returns>COM status code</returns>
    public virtual int ExportBuildingHierarchySiteOperation(ref dotBuildingHierarchySiteOperation_t Site)
    {
      if (_exportBuildingHierarchySiteOperation == null)
      {
        _exportBuildingHierarchySiteOperation = _instance.ExportBuildingHierarchySiteOperation;
      }

      return _functionality.Invoke1r(ref Site, _exportBuildingHierarchySiteOperation);
    }

    /// <summary>
    /// Manage building hierarchy building information
    /// </summary>
    /// <param name="Building">Managing building structure</param>
    /// <param name="contour">Contour structure</param>
    /// <returns>COM status code</returns>
    public virtual int ExportBuildingHierarchyBuildingOperation(
      ref dotBuildingHierarchyBuildingOperation_t Building,
      ref List<dotContourPoint_t> contour)
    {
      // This field is spelled with a capital E, unlike its neighbours. A rename must change the
      // check, the assignment and the call together.
      if (_ExportBuildingHierarchyBuildingOperation == null)
      {
        _ExportBuildingHierarchyBuildingOperation = _instance.ExportBuildingHierarchyBuildingOperation;
      }

      // Both the building struct and the contour list go by ref. The host may replace the list
      // reference itself, not only its items, so callers must read contour again after the call
      // rather than keep the list they passed in.
      return _functionality.Invoke2rr(ref Building, ref contour, _ExportBuildingHierarchyBuildingOperation);
    }

    /// <summary>
    /// Manage building hierarchy Storey information
    /// </summary>
    /// <param name="StoreyOperation">Managing building storey structure</param>
    /// <returns>COM status code</returns>
    public virtual int ExportBuildingHierarchyStoreyOperation(
      ref dotBuildingHierarchyStoreyOperation_t StoreyOperation)
    {
      if (_exportBuildingHierarchyStoreyOperation == null)
      {
        _exportBuildingHierarchyStoreyOperation = _instance.ExportBuildingHierarchyStoreyOperation;
      }

      return _functionality.Invoke1r(ref StoreyOperation, _exportBuildingHierarchyStoreyOperation);
    }

    /// <summary>
    /// Manage building hierarchy override information
    /// </summary>
    /// <param name="OverrideOperation">Managing building override structure</param>
    /// <returns>COM status code</returns>
    public virtual int ExportBuildingHierarchyOverrideOperation(
      ref dotBuildingHierarchyOverrideOperation_t OverrideOperation)
    {
      if (_exportBuildingHierarchyOverrideOperation == null)
      {
        _exportBuildingHierarchyOverrideOperation = _instance.ExportBuildingHierarchyOverrideOperation;
      }

      return _functionality.Invoke1r(ref OverrideOperation, _exportBuildingHierarchyOverrideOperation);
    }

    /// <summary>
    /// The get-objects struct goes by ref like the other hierarchy operations, so whatever the host
    /// writes into it reaches the caller.
    /// </summary>
    public virtual int ExportBuildingHierarchyGetObjectsOperation(
      ref dotBuildingHierarchyGetObjectsOperation_t GetObjectsOperation)
    {
      if (_exportBuildingHierarchyGetObjectsOperation == null)
      {
        _exportBuildingHierarchyGetObjectsOperation = _instance.ExportBuildingHierarchyGetObjectsOperation;
      }

      return _functionality.Invoke1r(ref GetObjectsOperation, _exportBuildingHierarchyGetObjectsOperation);
    }

    /// <summary>
    /// Manage building spaces
    /// </summary>
    /// <param name="operation">Managing building spaces structure</param>
    /// <param name="contour">Contour structure</param>
    /// <returns>COM status code</returns>
    public virtual int ExportBuildingSpacesOperation(
      ref dotBuildingSpacesSpaceOperation_t operation,
      ref List<dotContourPoint_t> contour)
    {
      if (_exportBuildingSpacesOperation == null)
      {
        _exportBuildingSpacesOperation = _instance.ExportBuildingSpacesOperation;
      }

      // As in the building operation, contour may come back as a different list object.
      return _functionality.Invoke2rr(ref operation, ref contour, _exportBuildingSpacesOperation);
    }

    /// <summary>
    /// Tell command listener to delete an object from the Model
    /// </summary>
    /// <param name="pIdentifier">Model's object identifier</param>
    /// <returns>COM status code</returns>
    public virtual int ExportDeleteObject(ref dotIdentifier_t pIdentifier)
    {
      if (_exportDeleteObject == null)
      {
        _exportDeleteObject = _instance.ExportDeleteObject;
      }

      return _functionality.Invoke1r(ref pIdentifier, _exportDeleteObject);
    }

    /// <summary>
    /// Send enumerator and bounding box of those models objects which should be in the visibility range
    /// </summary>
    /// <param name="pEnumerator">Model objects enumerator</param>
    /// <returns>COM status code</returns>
    public virtual int ExportEnumerateObjects(ref dotEnumerator_t pEnumerator)
    {
      if (_exportEnumerateObjects == null)
      {
        _exportEnumerateObjects = _instance.ExportEnumerateObjects;
      }

      return _functionality.Invoke1r(ref pEnumerator, _exportEnumerateObjects);
    }

    /// <summary>
    /// Send Solid for specific shape (model object)
    /// </summary>
    /// <param name="pSolid">Pointer to solid object</param>
    /// <returns>COM status code</returns>
    public virtual int ExportGetSolid(ref dotSolid_t pSolid)
    {
      if (_exportGetSolid == null)
      {
        _exportGetSolid = _instance.ExportGetSolid;
      }

      return _functionality.Invoke1r(ref pSolid, _exportGetSolid);
    }

    /// <summary>
    /// Send Solid for specific intersection
    /// </summary>
    /// <param name="pSolid">Pointer to solid object</param>
    /// <returns>COM status code</returns>
    public virtual int ExportGetIntersectionSolid(ref dotIntersectionSolid_t pSolid)
    {
      if (_exportGetIntersectionSolid == null)
      {
        _exportGetIntersectionSolid = _instance.ExportGetIntersectionSolid;
      }

      return _functionality.Invoke1r(ref pSolid, _exportGetIntersectionSolid);
    }

    /// <summary>
    /// The intersection points struct goes by ref so the host can fill it for the caller.
    /// </summary>
    public virtual int ExportGetIntersectionPoints(
      ref dotIntersectionPoints_t pIntersectionPoints)
    {
      if (_exportGetIntersectionPoints == null)
      {
        _exportGetIntersectionPoints = _instance.ExportGetIntersectionPoints;
      }

      return _functionality.Invoke1r(ref pIntersectionPoints, _exportGetIntersectionPoints);
    }

    /// <summary>
    /// Send modifications happened in GarlaDor to Model
    /// </summary>
    /// <param name="pModelCommit">Commit</param>
    /// <returns>COM status code</returns>
    public virtual int ExportCommitChanges(ref dotModelCommit_t pModelCommit)
    {
      if (_exportCommitChanges == null)
      {
        _exportCommitChanges = _instance.ExportCommitChanges;
      }

      return _functionality.Invoke1r(ref pModelCommit, _exportCommitChanges);
    }

    /// <summary>
    /// A single entry point serves both running and stopping. The bool goes by value, and its
    /// effect is decided by the host.
    /// </summary>
    public virtual int ExportRunOrStopClashCheck(
      bool RunningClashCheck)
    {
      if (_exportRunOrStopClashCheck == null)
      {
        _exportRunOrStopClashCheck = _instance.ExportRunOrStopClashCheck;
      }

      return _functionality.Invoke1v(RunningClashCheck, _exportRunOrStopClashCheck);
    }

    /// <summary>
    /// Only minDistance is a double. Invoke5vvvvv forwards the five values by position, so they
    /// must stay in this exact order. Swapping two of the int options still compiles but hands the
    /// host the wrong setting.
    /// </summary>
    public virtual int ExportRunClashCheckWithOptions(
      int betweenReferenceModels,
      int betweenReferenceModelsAndComponents,
      int objectsInsideReferenceModels,
      double minDistance,
      int betweenParts)
    {
      if (_exportRunClashCheckWithOptions == null)
      {
        _exportRunClashCheckWithOptions = _instance.ExportRunClashCheckWithOptions;
      }

      return _functionality.Invoke5vvvvv(
        betweenReferenceModels,
        betweenReferenceModelsAndComponents,
        objectsInsideReferenceModels,
        minDistance,
        betweenParts,
        _exportRunClashCheckWithOptions);
    }

    /// <summary>
    /// All three go by ref in the order Identifier1, Identifier2, ClientId. The two identifiers
    /// share a type, so swapping them still compiles but changes what the host receives in each
    /// position.
    /// </summary>
    public virtual int ExportGetIntersectionBoundingBoxes(
      ref dotIdentifier_t Identifier1,
      ref dotIdentifier_t Identifier2,
      ref dotClientId_t ClientId)
    {
      if (_exportGetIntersectionBoundingBoxes == null)
      {
        _exportGetIntersectionBoundingBoxes = _instance.ExportGetIntersectionBoundingBoxes;
      }

      return _functionality.Invoke3rrr(ref Identifier1, ref Identifier2, ref ClientId, _exportGetIntersectionBoundingBoxes);
    }

    /// <summary>
    /// Detected clash
    /// </summary>
    /// <param name="pClash">Clash</param>
    /// <returns>COM status code</returns>
    public virtual int ExportGetDetectedClash(ref dotClash_t pClash)
    {
      if (_exportGetDetectedClash == null)
      {
        _exportGetDetectedClash = _instance.ExportGetDetectedClash;
      }

      return _functionality.Invoke1r(ref pClash, _exportGetDetectedClash);
    }

    /// <summary>
    /// Number of detected clashes
    /// </summary>
    /// <param name="pClashes">Number of clashes</param>
    /// <returns>COM status code</returns>
    public virtual int ExportGetNumberOfClashes(ref int pClashes)
    {
      if (_exportGetNumberOfClashes == null)
      {
        _exportGetNumberOfClashes = _instance.ExportGetNumberOfClashes;
      }

      // The count is written into pClashes through the ref. The returned int is the status, not
      // the number of clashes.
      return _functionality.Invoke1r(ref pClashes, _exportGetNumberOfClashes);
    }

    /// <summary>
    /// Sent by GarlaDor when a GarlaDor specific command is executed.
    /// </summary>
    /// <param name="TSCommand">Executed command</param>
    /// <param name="TSCommandParam">Command parameters</param>
    /// <param name="Status">Command status(true-start, false-end)</param>
    /// <returns>COM status code</returns>
    public virtual int ExportGetCommandStatus(
      ref string TSCommand,
      ref string TSCommandParam,
      ref bool Status)
    {
      if (_exportGetCommandStatus == null)
      {
        _exportGetCommandStatus = _instance.ExportGetCommandStatus;
      }

      // All three go by ref, so the host fills in the command, its parameters and the start or end
      // flag for the caller.
      return _functionality.Invoke3rrr(ref TSCommand, ref TSCommandParam, ref Status, _exportGetCommandStatus);
    }

    /// <summary>
    /// This has the same three-ref form as the command status: the host may write the category,
    /// event name and content back into the caller's strings.
    /// </summary>
    public virtual int ExportGetTrackEvent(
      ref string category,
      ref string eventName,
      ref string eventContent)
    {
      if (_exportGetTrackEvent == null)
      {
        _exportGetTrackEvent = _instance.ExportGetTrackEvent;
      }

      return _functionality.Invoke3rrr(ref category, ref eventName, ref eventContent, _exportGetTrackEvent);
    }

    /// <summary>
    /// The view id comes back through pViewId, while the returned int is only the status.
    /// </summary>
    public virtual int ExportGetViewIdFromCameraChangedEvent(ref int pViewId)
    {
      if (_exportGetViewIdFromCameraChangedEvent == null)
      {
        _exportGetViewIdFromCameraChangedEvent = _instance.ExportGetViewIdFromCameraChangedEvent;
      }

      return _functionality.Invoke1r(ref pViewId, _exportGetViewIdFromCameraChangedEvent);
    }

    /// <summary>
    /// These are five by-ref outputs in a fixed order, and Invoke5rrrrr writes each back by
    /// position. Four of them are ints, so reordering them would still compile while mixing up
    /// object type, subtype, commit type and source type.
    /// </summary>
    public virtual int ExportGetCommitData(
      ref dotIdentifier_t pId,
      ref int pObjectType,
      ref int pObjectSubType,
      ref int pCommitType,
      ref int pCommitSourceType)
    {
      if (_exportGetCommitData == null)
      {
        _exportGetCommitData = _instance.ExportGetCommitData;
      }

      return _functionality.Invoke5rrrrr(
        ref pId,
        ref pObjectType,
        ref pObjectSubType,
        ref pCommitType,
        ref pCommitSourceType,
        _exportGetCommitData);
    }

    #endregion

    #region Get Properties

    /// <summary>
    /// Populate an empty ModelObject with GarlaDor specific DOT-type of the object.
    /// </summary>
    /// <param name="pModelObject">Pointer to ModelObject class</param>
    /// <returns>COM status code</returns>
    public virtual int ExportGetDotType(ref dotModelObject_t pModelObject)
    {
      if (_exportGetDotType == null)
      {
        _exportGetDotType = _instance.ExportGetDotType;
      }

      return _functionality.Invoke1r(ref pModelObject, _exportGetDotType);
    }

    /// <summary>
    /// Populate an empty ModelObject with GarlaDor specific Part Mark of the object.
    /// </summary>
    /// <param name="pPartMark">Pointer to ModelObject class</param>
    /// <returns>COM status code</returns>
    public virtual int ExportGetPartMark(ref dotPartMark_t pPartMark)
    {
      if (_exportGetPartMark == null)
      {
        _exportGetPartMark = _instance.ExportGetPartMark;
      }

      return _functionality.Invoke1r(ref pPartMark, _exportGetPartMark);
    }

    /// <summary>
    /// The model object and the coordinate system both go by ref, so the host can write into either
    /// of them.
    /// </summary>
    public virtual int ExportGetCoordinateSystem(ref dotModelObject_t pModelObject, ref dotCoordinateSystem_t pCoordinateSystem)
    {
      if (_exportGetCoordinateSystem == null)
      {
        _exportGetCoordinateSystem = _instance.ExportGetCoordinateSystem;
      }

      return _functionality.Invoke2rr(ref pModelObject, ref pCoordinateSystem, _exportGetCoordinateSystem);
    }

    /// <summary>
    /// Set user defined coordinate system to assembly.
    /// </summary>
    /// <param name="pAssembly">Pointer to assembly object</param>
    /// <param name="pCoordinateSystem">Pointer to coordinate system</param>
    /// <returns>COM status code</returns>
    public virtual int ExportSetUserDefinedAssemblyCoordSys(ref dotAssembly_t pAssembly, ref dotCoordinateSystem_t pCoordinateSystem)
    {
      if (_exportSetUserDefinedAssemblyCoordSys == null)
      {
        _exportSetUserDefinedAssemblyCoordSys = _instance.ExportSetUserDefinedAssemblyCoordSys;
      }

      return _functionality.Invoke2rr(ref pAssembly, ref pCoordinateSystem, _exportSetUserDefinedAssemblyCoordSys);
    }

    /// <summary>
    /// Check does the assembly have user defined coordinate system
    /// </summary>
    /// <param name="pAssembly">Pointer to assembly object</param>
    /// <returns>COM status code</returns>
    public virtual int ExportHasUserDefinedAssemblyCoordSys(ref dotAssembly_t pAssembly)
    {
      if (_exportHasUserDefinedAssemblyCoordSys == null)
      {
        _exportHasUserDefinedAssemblyCoordSys = _instance.ExportHasUserDefinedAssemblyCoordSys;
      }

      return _functionality.Invoke1r(ref pAssembly, _exportHasUserDefinedAssemblyCoordSys);
    }

    /// <summary>
    /// Delete assembly user defined coordinate system
    /// </summary>
    /// <param name="pAssembly">Pointer to assembly object</param>
    /// <returns>COM status code</returns>
    public virtual int ExportDeleteUserDefinedAssemblyCoordSys(ref dotAssembly_t pAssembly)
    {
      if (_exportDeleteUserDefinedAssemblyCoordSys == null)
      {
        _exportDeleteUserDefinedAssemblyCoordSys = _instance.ExportDeleteUserDefinedAssemblyCoordSys;
      }

      return _functionality.Invoke1r(ref pAssembly, _exportDeleteUserDefinedAssemblyCoordSys);
    }

    /// <summary>
    /// Send information about current plane
    /// </summary>
    /// <param name="pPlane">Current plane</param>
    /// <returns>COM status code</returns>
    public virtual int ExportGetPlane(ref dotPlane_t pPlane)
    {
      if (_exportGetPlane == null)
      {
        _exportGetPlane = _instance.ExportGetPlane;
      }

      return _functionality.Invoke1r(ref pPlane, _exportGetPlane);
    }

    /// <summary>
    /// Change plane in GarlaDor and reset it in the Model
    /// </summary>
    /// <param name="pPlane">New plane</param>
    /// <returns>COM status code</returns>
    public virtual int ExportSetPlane(ref dotPlane_t pPlane)
    {
      if (_exportSetPlane == null)
      {
        _exportSetPlane = _instance.ExportSetPlane;
      }

      return _functionality.Invoke1r(ref pPlane, _exportSetPlane);
    }

    /// <summary>
    /// The transformation plane is read into pPlane through the ref. The struct type is the same
    /// one the setter takes.
    /// </summary>
    public virtual int ExportGetTransformationPlane(ref dotTransformationPlane_t pPlane)
    {
      if (_exportGetTransformationPlane == null)
      {
        _exportGetTransformationPlane = _instance.ExportGetTransformationPlane;
      }

      return _functionality.Invoke1r(ref pPlane, _exportGetTransformationPlane);
    }

    /// <summary>
    /// The new plane goes by ref, so any change the host makes to it is visible to the caller
    /// afterwards.
    /// </summary>
    public virtual int ExportSetTransformationPlane(ref dotTransformationPlane_t pPlane)
    {
      if (_exportSetTransformationPlane == null)
      {
        _exportSetTransformationPlane = _instance.ExportSetTransformationPlane;
      }

      return _functionality.Invoke1r(ref pPlane, _exportSetTransformationPlane);
    }

    /// <summary>
    /// The point list goes by ref, so the caller may get back a different list object than the one
    /// it passed.
    /// </summary>
    public virtual int ExportGetPointInputChangedEvent(
      ref List<ContourPoint> pPoints)
    {
      if (_exportGetPointInputChangedEvent == null)
      {
        _exportGetPointInputChangedEvent = _instance.ExportGetPointInputChangedEvent;
      }

      return _functionality.Invoke1r(ref pPoints, _exportGetPointInputChangedEvent);
    }

    /// <summary>
    /// Send input geometry data
    /// </summary>
    /// <param name="pClientID">ID Of client application</param>
    /// <param name="pPoints">List of points</param>
    /// <returns>COM status code</returns>
    public virtual int ExportStartPolyLineInputGeometry(ref dotInputGeometry_t pClientID, ref List<ContourPoint> pPoints)
    {
      if (_exportStartPolyLineInputGeometry == null)
      {
        _exportStartPolyLineInputGeometry = _instance.ExportStartPolyLineInputGeometry;
      }

      return _functionality.Invoke2rr(ref pClientID, ref pPoints, _exportStartPolyLineInputGeometry);
    }

    /// <summary>
    /// Send data about an object which properties should be changed
    /// </summary>
    /// <param name="pProperty">Pointer to Set Property data</param>
    /// <returns>COM status code</returns>
    public virtual int ExportSetProperty(ref dotSetProperty_t pProperty)
    {
      if (_exportSetProperty == null)
      {
        _exportSetProperty = _instance.ExportSetProperty;
      }

      return _functionality.Invoke1r(ref pProperty, _exportSetProperty);
    }

    /// <summary>
    /// Sets the specified properties for the specified object
    /// </summary>
    public virtual int ExportSetProperties(List<dotSetProperty_t> Properties)
    {
      if (_exportSetProperties == null)
      {
        _exportSetProperties = _instance.ExportSetProperties;
      }

      // Unlike the single-property form and the ref-list methods, the list goes by value. The host
      // cannot hand back a different list through this call.
      return _functionality.Invoke1v(Properties, _exportSetProperties);
    }

    /// <summary>
    /// Async path for delivering requested report properties
    /// </summary>
    /// <param name="pProperties">Pointer to GetProperties structure</param>
    /// <returns>COM status code</returns>
    public virtual int ExportGetAllReportProperties(ref List<dotGetProperties_t> pProperties)
    {
      if (_exportGetAllReportProperties == null)
      {
        _exportGetAllReportProperties = _instance.ExportGetAllReportProperties;
      }

      // The report properties list goes by ref, so the list reference itself may be replaced by
      // the host.
      return _functionality.Invoke1r(ref pProperties, _exportGetAllReportProperties);
    }

    /// <summary>
    /// Async path for delivering requested properties
    /// </summary>
    /// <param name="pProperties">Pointer to GetProperties structure</param>
    /// <returns>COM status code</returns>
    public virtual int ExportGetAllProperties(ref dotGetProperties_t pProperties, ref List<object> pNames, ref List<object> pValues)
    {
      if (_exportGetAllProperties == null)
      {
        _exportGetAllProperties = _instance.ExportGetAllProperties;
      }

      // The request struct and both lists go by ref. Either pNames or pValues may come back as a
      // different list, so read both again after the call.
      return _functionality.Invoke3rrr(ref pProperties, ref pNames, ref pValues, _exportGetAllProperties);
    }

    /// <summary>
    /// Async path for delivering requested properties
    /// </summary>
    /// <param name="pProperties">Pointer to GetProperties structure</param>
    /// <returns>COM status code</returns>
    public virtual int ExportGetProperties(ref dotGetProperties_t pProperties)
    {
      if (_exportGetProperties == null)
      {
        _exportGetProperties = _instance.ExportGetProperties;
      }

      return _functionality.Invoke1r(ref pProperties, _exportGetProperties);
    }

    #endregion

    #region Get Static Project Information

    /// <summary>
    /// The model info struct goes by ref, so whatever the host writes into it reaches the caller.
    /// </summary>
    public virtual int ExportGetSetModelInfo(ref dotModelInfo_t pInfo)
    {
      if (_exportGetSetModelInfo == null)
      {
        _exportGetSetModelInfo = _instance.ExportGetSetModelInfo;
      }

      return _functionality.Invoke1r(ref pInfo, _exportGetSetModelInfo);
    }

    /// <summary>
    /// Getting and modifying project info share the same struct type, and both calls pass it by
    /// ref.
    /// </summary>
    public virtual int ExportGetProjectInfo(ref dotProjectInfo_t pInfo)
    {
      if (_exportGetProjectInfo == null)
      {
        _exportGetProjectInfo = _instance.ExportGetProjectInfo;
      }

      return _functionality.Invoke1r(ref pInfo, _exportGetProjectInfo);
    }

    public virtual int ExportModifyProjectInfo(ref dotProjectInfo_t pInfo)
    {
      if (_exportModifyProjectInfo == null)
      {
        _exportModifyProjectInfo = _instance.ExportModifyProjectInfo;
      }

      return _functionality.Invoke1r(ref pInfo, _exportModifyProjectInfo);
    }

    /// <summary>
    /// Fabricator project get and modify follow the same pattern as project info, with one by-ref
    /// struct each.
    /// </summary>
    public virtual int ExportGetFabricatorProject(ref dotFabricatorProject_t pInfo)
    {
      if (_exportGetFabricatorProject == null)
      {
        _exportGetFabricatorProject = _instance.ExportGetFabricatorProject;
      }

      return _functionality.Invoke1r(ref pInfo, _exportGetFabricatorProject);
    }

    public virtual int ExportModifyFabricatorProject(ref dotFabricatorProject_t pInfo)
    {
      if (_exportModifyFabricatorProject == null)
      {
        _exportModifyFabricatorProject = _instance.ExportModifyFabricatorProject;
      }

      return _functionality.Invoke1r(ref pInfo, _exportModifyFabricatorProject);
    }

    #endregion

    #region Component Stack

    /// <summary>
    /// Initialize component stacks
    /// </summary>
    /// <returns>COM status code</returns>
    public virtual int ExportInitializeComponentStacks()
    {
      if (_exportInitializeComponentStacks == null)
      {
        _exportInitializeComponentStacks = _instance.ExportInitializeComponentStacks;
      }

      // Invoke0 forwards a call with no arguments, so only the status comes back.
      return _functionality.Invoke0(_exportInitializeComponentStacks);
    }

    /// <summary>
    /// Add component attribute to stack
    /// </summary>
    /// <param name="pAttr">Attribute structure</param>
    /// <returns>COM status code</returns>
    public virtual int ExportAddComponentAttributeToStack(ref dotComponentAttribute_t pAttr)
    {
      if (_exportAddComponentAttributeToStack == null)
      {
        _exportAddComponentAttributeToStack = _instance.ExportAddComponentAttributeToStack;
      }

      return _functionality.Invoke1r(ref pAttr, _exportAddComponentAttributeToStack);
    }

    #endregion
  }
}
