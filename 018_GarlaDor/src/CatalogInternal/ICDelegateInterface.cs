using System;
using System.Collections.Generic;


using Brimeto.Remoting;

using GarlaDor.Datatype;
using GarlaDor.Internal;
using GarlaDor.ModelInternal;
using GarlaDor.Catalogs;

namespace GarlaDor.CatalogInternal
{
	/// <summary>
	/// Calls on this interface go through the marshaler named here, so every parameter and return
	/// type must be a type that marshaler can carry; ref parameters are both read and written back
	/// to the caller.
	/// </summary>
	[RemotingService(typeof(ICDelegateMarshaler))]
	public interface ICDelegate
	{
    // used by the UI
    /// <summary>
    /// Export Enumerate profiles
    /// </summary>
    /// <param name="pProfileEnumerator">Pointer to profile enumerator. The enumerator data will be transferred using blocks of profibles.</param>
    /// <returns>The execution status</returns>
    int
    ExportEnumerateProfiles(ref dotcatProfileItemEnumerator_t pProfileEnumerator);

    /// <summary>
    /// Export Selectprofile item
    /// </summary>
    /// <param name="pProfileItem">Pointer to profile item</param>
    /// <returns>The execution status</returns>
    int
    ExportSelectProfileItem(ref dotcatProfileItem_t pProfileItem);

    /// <summary>
    /// Export Select parametric profile items, with prefix
    /// </summary>
    /// <param name="pProfileItem">Pointer to profile item</param>
    /// <returns>The execution status</returns>
    int
    ExportSelectParametricProfileItemByPrefix(ref dotcatProfileItem_t pProfileItem);

    /// <summary>
    /// Export Select parametric profile items, with profiletype and subtype
    /// </summary>
    /// <param name="pProfileItem">Pointer to profile item</param>
    /// <returns>The execution status</returns>
    int
        ExportSelectParametricProfileItemByTypeAndSubType(ref dotcatProfileItem_t pProfileItem);

    /// <summary>
    /// Export Select parametric profile items, with profilename
    /// </summary>
    /// <param name="pProfileItem">Pointer to profile item</param>
    /// <returns>The execution status</returns>
    int
        ExportSelectParametricProfileItemByProfileName(ref dotcatProfileItem_t pProfileItem);

    /// <summary>
    /// Export a Select profile by passing the type, subtype and crosssection number
    /// </summary>
    /// <param name="ProfileItemType">Profile Type</param>
    /// <param name="ProfileItemSubType">Profile sub type</param>
    /// <param name="CrossSectionNumber">Crosssection number</param>
    /// <param name="rProfileItem">Pointer to profile item</param>
    /// <returns>The execution status</returns>
    int
        ExportSelectProfileItemByTypeAndSubType(int ProfileItemType, int ProfileItemSubType, int CrossSectionNumber, ref dotcatProfileItem_t rProfileItem);

    /// <summary>
    /// Export Add cross section
    /// </summary>
    /// <param name="ProfileName">Profilename of the cross section</param>
    /// <param name="CrossSectionNumber">Cross sectionnumber of the cross section</param>
    /// <param name="Location">Cross sectionlocation of the cross section</param>
    /// <param name="Type">Type of the cross section</param>
    /// <param name="SubType">Subtype of the cross section</param>
    /// <returns>The execution status</returns>
    int
    AddCrossSection(    string ProfileName,
                        int CrossSectionNumber,
                        double Location,
                        int Type,
                        int SubType);

    /// <summary>
    /// Export Modify cross section
    /// </summary>
    /// <param name="ProfileName">Profilename of the cross section</param>
    /// <param name="CrossSectionNumber">Cross sectionnumber of the cross section</param>
    /// <param name="Location">Cross sectionlocation of the cross section</param>
    /// <param name="Type">Type of the cross section</param>
    /// <param name="SubType">Subtype of the cross section</param>
    /// <returns>The execution status</returns>
    int
    ModifyCrossSection( string ProfileName,
                        int CrossSectionNumber,
                        double Location,
                        int Type,
                        int SubType);

    /// <summary>
    /// Export Delete cross section
    /// </summary>
    /// <param name="ProfileName">Profilename of the cross section</param>
    /// <param name="CrossSectionNumber">Cross sectionnumber of the cross section</param>
    /// <returns>The execution status</returns>
    int
    DeleteCrossSection( string ProfileName,
                        int CrossSectionNumber);

    /// <summary>
    /// Export Set content of the equivalent database
    /// </summary>
    /// <param name="ProfileName">Profilename to set</param>
    /// <param name="CrossSectionNumber">Cross sectionnumber to set</param>
    /// <param name="EquivalentType">Equivalent type</param>
    /// <returns>The execution status</returns>
    int
    SetEquivalentType(
                        string ProfileName,
                        int CrossSectionNumber,
                        int EquivalentType);

    /// <summary>
    /// Export Get dotcatCrossSection_t
    /// </summary>
    /// <param name="ProfileName">The profile name</param>
    /// <param name="isParametric">is profile parametric (Bool(int))</param>
    /// <param name="CrossSection">Pointer to data structure to be filled</param>
    /// <returns>The execution status</returns>
    int
    GetProfileItemCrossSection( string ProfileName, 
                                int isParametric,
                                ref dotcatProfileItemCrossSection_t CrossSection);

    /// <summary>
    /// Export Set dotcatProfileItemProperties_s
    /// </summary>
    /// <param name="ProfileItemProperties">Pointer to data structure to read and be filled.</param>
    /// <returns>The execution status</returns>
    int
    ModifyProfileItemProperties(ref dotcatProfileItemPropertiesEnumerator_s ProfileItemProperties);

    /// <summary>
    /// Get the profile item default properties from catalog by type and sub type.
    /// </summary>
    /// <param name="Type">Type of the profile item</param>
    /// <param name="SubType">SubType of the profile item</param>
    /// <param name="CrossSection">Cross section and the properties as a struct</param>
    int
    GetProfileItemPropertiesByTypeAndSubType(int Type, int SubType, ref dotcatProfileItemCrossSection_t CrossSection);

    /// <summary>
    /// Export Select profile sub types
    /// </summary>
    /// <param name="pProfileItem">Defines the item</param>
    /// <param name="pProfileItemSubTypeEnumerator">Pointer to profile item sub types enumerator. The object will be
    /// filled with the sub types</param>
    /// <returns>The execution status</returns>
    int
        ExportSelectProfileItemSubTypes(ref dotcatProfileItem_t pProfileItem, ref dotcatProfileItemSubTypeEnumerator_t pProfileItemSubTypeEnumerator);

    /// <summary>
    /// Export Profile to file
    /// </summary>
    /// <param name="pProfileItem">Pointer to the profile item</param>
    /// <param name="ExportFile">File path to export the profile. If file already exists it is overwritten</param>
    /// <returns>The execution status</returns>
    int
    ExportProfileItemToFile(    ref dotcatProfileItem_t pProfileItem, 
                                string ExportFile);

    /// <summary>
    /// Export profile to file
    /// </summary>
    /// <param name="profileNames">names of the profiles to export</param>
    /// <param name="path">Export path</param>
    /// <param name="fileName">File to export, if empty then profile name is used</param>
    int ExportProfileItemsToFile(ref dotcatProfileNames_t profileNames, string path,
        string fileName);

    /// <summary>
    /// Export Profile tree to file
    /// </summary>
    /// <param name="pProfileTreePath">Pointer to the profile tree to export</param>
    /// <param name="ExportFile">File path to export the profile tree. If file already exists it is overwritten</param>
    /// <returns>The execution status</returns>
    int
        ExportProfileTreeToFile(    ref dotcatProfileTreePath_t pProfileTreePath, 
                                    string ExportFile);

    /// <summary>
    /// Export Get the prefix of the parametric profile
    /// </summary>
    /// <param name="pProfileItem">Pointer to profile item</param>
    /// <returns>The execution status</returns>
    int
        ExportGetParametricProfilePrefixFromSubtype(ref dotcatProfileItem_t pProfileItem);

    /// <summary>
    /// Export Get the crosssection
    /// </summary>
    /// <param name="pCrossSection">Pointer to data structure to be filled</param>
    /// <returns>The execution status</returns>
    int
        ExportGetProfileCrossSection(ref dotcatCrossSection_t pCrossSection);

    /// <summary>
    /// Export Add profile item
    /// </summary>
    /// <param name="pProfileItem">Pointer to profile item</param>
    /// <param name="pNewName">Profile name.</param>
    /// <returns>The execution status</returns>
    int
        ExportAddProfileItem(ref dotcatProfileItem_t pProfileItem, ref dotcatProfileName_t pNewName);

    /// <summary>
    /// Export Copy profile item
    /// </summary>
    /// <param name="pProfileItem">Pointer to profile item</param>
    /// <param name="pNewName">Profile name of the object to be exported.
    /// And new profile name if renaming was made.</param>
    /// <returns>The execution status</returns>
    int
        ExportCopyProfileItem(ref dotcatProfileItem_t pProfileItem, ref dotcatProfileName_t pNewName);

    /// <summary>
    /// Export Get the parametric profile type according to its prefix/name
    /// </summary>
    /// <param name="pProfilePrefix">Profile prefix to look for</param>
    /// <param name="rProfileType">Contains the profile type, if found</param>
    /// <returns>The execution status</returns>
    int
        ExportGetParametricProfileTypeByPrefix(string pProfilePrefix, ref int rProfileType);

    /// <summary>
    /// Export Get the profile type according to its name
    /// </summary>
    /// <param name="pProfileName">Profile name to look for</param>
    /// <param name="rProfileType">Contains the profile type, if found</param>
    /// <returns>The execution status</returns>
    int
        ExportGetProfileType(string pProfileName, ref int rProfileType);

    /// <summary>
    /// Export Delete profile item
    /// </summary>
    /// <param name="pProfileItem">Pointer to profile item</param>
    /// <returns>The execution status</returns>
    int
        ExportDeleteProfileItem(ref dotcatProfileItem_t pProfileItem);

    /// <summary>
    /// Export Delete user parametric profile item
    /// </summary>
    /// <param name="pProfileItem">Pointer to profile item</param>
    /// <returns>The execution status</returns>
    int
        ExportDeleteUserParametricProfileItem(ref dotcatProfileItem_t pProfileItem);

    /// <summary>
    /// Export Modify profile item
    /// </summary>
    /// <param name="pProfileItem">Pointer to profile item</param>
    /// <returns>The execution status</returns>
    int
        ExportModifyProfileItem(ref dotcatProfileItem_t pProfileItem);

    /// <summary>
    /// Export Profile item properties
    /// </summary>
    /// <param name="pProfileItemProperties">Pointer to profile item properties</param>
    /// <returns>The execution status</returns>
    int
        ExportProfileItemProperties(ref dotcatProfileItemPropertiesEnumerator_s pProfileItemProperties);

    /// <summary>
    /// Rename a profile item
    /// </summary>
    /// <param name="pProfileItem">Pointer to profile item</param>
    /// <param name="pNewName">Pointer to new name to be stored</param>
    /// <returns>The execution status</returns>
    int
        ExportRenameProfileItem(ref dotcatProfileItem_t pProfileItem, ref dotcatProfileName_t pNewName);

    /// <summary>
    /// Export Save the profiles database
    /// </summary>
    /// <returns>The execution status</returns>
    int
        ExportSaveProfileDatabase();

    /// <summary>
    /// Export Save the profiles database, currently with a method which in practice does noting, but which does not fail
    /// </summary>
    /// <returns>The execution status</returns>
    int
        ExportSaveProfileDatabaseNew();

    /// <summary>
    /// Create a save point for profile database rollback
    /// </summary>
    /// <returns>The execution status</returns>
    bool
        ExportCreateSavePoint();

    /// <summary>
    /// Rollback profile database to save point
    /// </summary>
    /// <returns>The execution status</returns>
    bool
        ExportRollbackToSavePoint();

    /// <summary>
    /// Export Import library profiles, standard or multiple
    /// </summary>
    int
        ExportImportLibraryProfilesFromFolder(string Path);

    /// <summary>
    /// Export Initialize import library profiles, standard or multiple
    /// </summary>
    int
        ExportInitializeImportProfilesFromFolder(ref dotcatImportItem_t item, ref List<object> pConflicts);

    /// <summary>
    /// Export Finalize import library profiles, standard or multiple
    /// </summary>
    int
        ExportFinalizeImportProfilesFromFolder(ref List<object> pConflicts);

    /// <summary>
    /// Export Finalize profile import without saving the catalog
    /// </summary>
    bool
        ExportFinalizeImportProfilesFromFolderWithoutSave(ref List<object> pConflicts);

    /// <summary>
    /// Export Import parametric profiles, standard or multiple
    /// </summary>
    int
        ExportImportParametricProfilesFromFolder(string Path);

    /// <summary>
    /// Export import materials from . cfg files to database
    /// </summary>
    /// <param name="Path">Directory to search for files</param>
    /// <returns>The execution status</returns>
    int
        ExportImportMaterialsFromFolder(string Path);

    /// <summary>
    /// Export Import custom components to database
    /// </summary>
    /// <param name="Path">Directory to search for files</param>
    /// <returns>The execution status</returns>
    int
        ExportImportCustomComponentsFromPath(string Path);
    /// <summary>
    /// Same import as the method above; ForcedUpdate is passed through so the caller can ask for
    /// components to be updated even when the update check would skip them.
    /// </summary>
    int
    ExportImportCustomComponentsFromPathWithUpdateCheck(string Path, bool ForcedUpdate);

    /// <summary>
    /// Export Import rebars from folder
    /// </summary>
    /// <param name="Path">Directory to search for files</param>
    /// <returns>The execution status</returns>
    int
        ExportImportRebarsFromFolder(string Path);

    /// <summary>
    /// Export Import meshes from folder
    /// </summary>
    /// <param name="Path">Directory to search for files</param>
    /// <returns>The execution status</returns>
    int
        ExportImportMeshesFromFolder(string Path);

    /// <summary>
    /// Export import bolt assemblies from folder
    /// </summary>
    /// <param name="Path">Directory to search for files</param>
    /// <returns>The execution status</returns>
    int
        ExportImportBoltAssembliesFromFolder(string Path);

    /// <summary>
    /// Export Enumerate materials
    /// </summary>
    /// <param name="pMaterialEnumerator">Pointer to material enumerator. The enumerator data will be transferred using blocks of materials.</param>
    /// <returns>The execution status</returns>
    int
        ExportEnumerateMaterials(ref dotcatMaterialItemEnumerator_t pMaterialEnumerator);

    /// <summary>
    /// Export Select material item
    /// </summary>
    /// <param name="pMaterialItem">Pointer to material item. The variable is set to contain the material data. The caller can read the data from the object. If no material is found, the object is emptied</param>
    /// <returns>The execution status</returns>
    int
    ExportSelectMaterialItem(ref dotcatMaterialItem_t pMaterialItem);

    /// <summary>
    /// Export Read material name max length
    /// </summary>
    /// <returns>Material name max length</returns>
    int
        ExportMaterialNameMaxLength();

    /// <summary>
    /// Export Add material item with filled material data
    /// </summary>
    /// <param name="materialItem">Pointer to material item, containing the data.</param>
    /// <returns>The execution status</returns>
    int
        ExportInsertMaterialItem(ref dotcatMaterialItem_t materialItem);

    /// <summary>
    /// Export Modify material item with filled material data
    /// </summary>
    /// <param name="materialItem">Pointer to material item, containing the data.</param>
    /// <returns>The execution status</returns>
    int
        ExportModifyMaterialItem(ref dotcatMaterialItem_t materialItem);

    /// <summary>
    /// Export Delete material item
    /// </summary>
    /// <param name="pMaterialItem">Pointer to material item. The material data will be read from the object.</param>
    /// <returns>The execution status</returns>
    int
        ExportDeleteMaterialItem(ref dotcatMaterialItem_t pMaterialItem);

    /// <summary>
    /// Export Check if the material item exists
    /// </summary>
    /// <param name="pMaterialItem">The material item to be checked. Material name and grade will be read from the object.</param>
    /// <returns>The execution status</returns>
    int
        ExportMaterialExists(ref dotcatMaterialItem_t pMaterialItem);

    /// <summary>
    /// Export Export material to .cfg file
    /// </summary>
    /// <param name="pMaterialItem">Material name and grade are read from the object</param>
    /// <param name="ExportFile">Export file path, including the file name and extension</param>
    /// <returns>The execution status</returns>
    int
        ExportMaterialItemToFile(ref dotcatMaterialItem_t pMaterialItem, string ExportFile);

    /// <summary>
    /// Export Enumerate bolts
    /// </summary>
    /// <param name="pBoltEnumerator">Pointer to bolt enumerator. The enumerator data will be transferred using blocks of bolts.</param>
    /// <returns>The execution status</returns>
    int
        ExportEnumerateBolts(ref dotcatBoltItemEnumerator_t pBoltEnumerator);

    /// <summary>
    /// Export Enumerate bolt lengths
    /// </summary>
    /// <param name="Grade">Grade of the bolt</param>
    /// <param name="Size">Size (diameter) of the bolt</param>
    /// <param name="BoltLengths">Pointer to bolt enumerator.</param>
    /// <returns>Empty list if no lengths match given grade and size, list filled with bolt lengths that can be used to enumerate header items</returns>
    int
        ExportEnumerateBoltLengths(string Grade, double Size, ref List<double> BoltLengths);
    
    /// <summary>
    /// Export Export bolt assembly to file
    /// </summary>
    /// <param name="pBoltItemExport">Bolt item to export</param>
    /// <returns>The execution status</returns>
    int
        ExportBoltAssemblyToFile(ref dotcatBoltItemExport_t pBoltItemExport);

    /// <summary>
    /// Export Export rebar to file
    /// </summary>
    /// <param name="pRebarItemExport">Rebar item to export</param>
    /// <returns>The execution status</returns>
    int
        ExportRebarToFile(ref dotcatRebarItemExport_t pRebarItemExport);

    /// <summary>
    /// Export Export mesh to file
    /// </summary>
    /// <param name="pMeshItemExport">Mesh item to export</param>
    /// <returns>The execution status</returns>
    int
        ExportMeshToFile(ref dotcatMeshItemExport_t pMeshItemExport);

    /// <summary>
    /// Enumerate all shapes
    /// </summary>
    /// <param name="pShapeEnumerator">Pointer to shape enumerator</param>
    /// <returns>The execuation status</returns>
    int
        EnumerateShapes(ref dotcatShapeEnumerator_t pShapeEnumerator);

    /// <summary>
    /// Export Enumerate printers
    /// </summary>
    /// <param name="pPrinterEnumerator">Pointer to printer enumerator. The enumerator data will be transferred using blocks of printers.</param>
    /// <returns>The execution status</returns>
    int
        ExportEnumeratePrinters(ref dotcatPrinterItemEnumerator_t pPrinterEnumerator);

    /// <summary>
    /// Export Enumerate components
    /// </summary>
    /// <param name="pComponentEnumerator">Pointer to component enumerator. The enumerator data will be transferred using blocks of components.</param>
    /// <returns>The execution status</returns>
    int
        ExportEnumerateComponents(ref dotcatComponentItemEnumerator_t pComponentEnumerator);

    /// <summary>
    /// Export Export custom component to file
    /// </summary>
    /// <param name="pComponentItem">Component name</param>
    /// <param name="ExportFile">Export file path, including the file name and extension.</param>
    /// <returns>The execution status</returns>
    int
        ExportCustomComponentItemToFile(ref dotcatComponentName_t pComponentItem, string ExportFile);

    /// <summary>
    /// Export an shape item to file. 
    /// </summary>
    /// <param name="pShapeItem">The name of the shape to export</param>
    /// <param name="ExportFile">Export file path, including the file name and extension.</param>
    /// <returns>The execution status of the method</returns>
    int
        ExportShapeItemToFile(ref dotcatShape_t pShapeItem, string ExportFile);

    /// <summary>
    /// Export Enumerate user properties
    /// </summary>
    /// <param name="pUserPropertyEnumerator">Pointer to user property enumerator</param>
    /// <returns>The execution status</returns>
    int
        ExportEnumerateUserProperties(ref dotcatUserPropertyItemEnumerator_t pUserPropertyEnumerator);

    /// <summary>
    /// Export Get translated label texts for options directly from the database
    /// </summary>
    /// <param name="userPropertyOption2">User property definition and string list where the option labels will be saved</param>
    /// <returns>The execution status</returns>
    int
        ExportGetTranslatedOptionLabels(ref dotcatUserPropertyOption2_t userPropertyOption2);

    /// <summary>
    /// Export Add user property item
    /// </summary>
    /// <param name="pUserPropertyItem">Pointer to user property item</param>
    /// <returns>The execution status</returns>
    int
        ExportInsertUserPropertyItem(ref dotcatUserPropertyItem_t pUserPropertyItem);

    /// <summary>
    /// Export Modify user property item
    /// </summary>
    /// <param name="pUserPropertyItem">Pointer to user property item</param>
    /// <returns>The execution status</returns>
    int
        ExportModifyUserPropertyItem(ref dotcatUserPropertyItem_t pUserPropertyItem);

    /// <summary>
    /// Export Delete user property item
    /// </summary>
    /// <param name="pUserPropertyItem">Pointer to user property item</param>
    /// <returns>The execution status</returns>
    int
        ExportDeleteUserPropertyItem(ref dotcatUserPropertyItem_t pUserPropertyItem);

    /// <summary>
    /// Export Select user property item
    /// </summary>
    /// <param name="pUserPropertyItem">Pointer to user property item</param>
    /// <returns>The execution status</returns>
    int
        ExportSelectUserPropertyItem(ref dotcatUserPropertyItem_t pUserPropertyItem);

    /// <summary>
    /// Export Select user property item's object types
    /// </summary>
    /// <param name="pUserPropertyItemObjectTypes">Pointer to user property item object types</param>
    /// <returns>The execution status</returns>
    int
        ExportSelectUserPropertyItemObjectTypes(ref dotcatUserPropertyItemObjectTypes_t pUserPropertyItemObjectTypes);

    /// <summary>
    /// Export Add or delete user property item's object type
    /// </summary>
    /// <param name="pUserPropertyItemObjectTypeOperation">Pointer to user property item object type operation</param>
    /// <returns>The execution status</returns>
    int
    ExportUserPropertyItemObjectTypeOperation(ref dotcatUserPropertyItemObjectTypeOperation_t pUserPropertyItemObjectTypeOperation);

    /// <summary>
    /// Takes two file paths in one record, each limited to 1024 characters when marshalled, and
    /// returns an execution status like the other operations.
    /// </summary>
    int ExportConvertFabricatorProfilesAndMaterialsToTS(ref dotcatFabricatorDataFilePaths_t FabricatorDataFilePaths);

    /// <summary>
    /// Returns pairs of strings rather than a status code, so an empty list is the only way to tell
    /// that there is nothing to report.
    /// </summary>
    List<Tuple<string, string>> ExportFinishList();

    /// <summary>
    /// The path comes back through the ref string, so the caller must read it from the argument
    /// rather than from the return value, which is the status.
    /// </summary>
    int
        ExportGetModelPath(ref string Path);

    // used by the catalog browser
    int ImportShape(ref dotcatShapeImport_t entry, ref dotcatShape_t shape);

    /// <summary>
    /// The shape record is both the lookup key and the output; its fields are overwritten with the
    /// stored data.
    /// </summary>
    int SelectShape(ref dotcatShape_t vo);

    /// <summary>
    /// Deletes the shape identified by the record passed in and returns a status code.
    /// </summary>
    int DeleteShape(ref dotcatShape_t vo);

    /// <summary>
    /// The input is left as given and the stored result, including any values assigned on insert,
    /// is written to pResultShape; AllowGeoDuplicates lets a shape with the same geometry as an
    /// existing one be stored.
    /// </summary>
    int InsertShape(ref dotcatShape_t input, ref dotcatShape_t pResultShape, bool AllowGeoDuplicates);

    /// <summary>
    /// The guid is passed as a plain string, and the found data is written into the shape argument.
    /// </summary>
    int GetShapeByGuid(ref dotcatShape_t shape, string shapeGuid);

    /// <summary>
    /// Looks up by geometry hash, not by name; see ShapeExistsByName for the name check.
    /// </summary>
    int ShapeExists(string geohash);

    /// <summary>
    /// Name based counterpart of ShapeExists; the two can disagree when two names share one
    /// geometry.
    /// </summary>
    int ShapeExistsByName(string Name);

    /// <summary>
    /// Like InsertShape, the modified data is returned through the separate result record.
    /// </summary>
    int ModifyShape(ref dotcatShape_t input, ref dotcatShape_t result);

    /// <summary>
    /// Cleans the geometry with the given parameters before modifying, and reports through pIsSolid
    /// whether the result is a solid.
    /// </summary>
    int CleanAndModifyShape(ref dotcatShape_t pInput, ref dotcatShapeCleanParams_t cleaningParams, ref bool pIsSolid);

    /// <summary>
    /// Same as CleanAndModifyShape but finds the shape by name instead of taking the full record.
    /// </summary>
    int CleanAndModifyShapeByName(string name, ref dotcatShapeCleanParams_t cleaningParams, 
                                                      ref bool isSolid);

    /// <summary>
    /// The new name is a separate argument; the record identifies the shape to rename.
    /// </summary>
    int RenameShape(ref dotcatShape_t input, string Name);

    /// <summary>
    /// The returned int is meant to be read as a ShapeLocation value, where Error is zero.
    /// </summary>
    int ShapeLocation(string Name);
}
}
