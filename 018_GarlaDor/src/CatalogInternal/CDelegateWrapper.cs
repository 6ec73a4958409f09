/*
 * Puts a thread-choosing layer between callers of the ICDelegate catalog interface and one
 * implementation of it. Every public method works in two steps. If its private delegate field is
 * still null, it binds a delegate to the same-named method of the wrapped instance and stores it.
 * It then passes its arguments and that delegate to the matching Invoke overload of the
 * functionality object and returns what that overload returns. The two constructor arguments are
 * the only state all methods share; each delegate field is used by exactly one method. Because the
 * class derives from MarshalByRefObject, callers in another application domain reach it through a
 * proxy.
 */
using System;
using System.Collections.Generic;
using GarlaDor.Internal;

namespace GarlaDor.CatalogInternal
{
    /// <summary>
    /// Forwards each ICDelegate call to the wrapped instance through the given functionality, which
    /// decides the thread the call runs on. Each method binds its delegate on first use.
    /// </summary>
    public class CDelegateWrapper : MarshalByRefObject, ICDelegate
    {
        /// <summary>
        /// Readonly, so every delegate a method binds targets this same object for the whole life
        /// of the wrapper.
        /// </summary>
        private readonly ICDelegate _Instance;
        /// <summary>
        /// The wrapper never calls _Instance directly: every forwarded method goes through one of
        /// this object's Invoke overloads, so whatever thread choice or waiting it does applies to
        /// all of them alike.
        /// </summary>
        private readonly WrapperFunctionalityBase _Functionality;

        /// <summary>
        /// Neither argument is checked here. A null Functionality shows up only when a forwarded
        /// method reaches its Invoke call. A null Instance shows up when a method first tries to
        /// bind its delegate.
        /// </summary>
        public CDelegateWrapper(ICDelegate Instance, WrapperFunctionalityBase Functionality)
        {
            // Only the reference is kept, so the wrapper and any other holder of this object work
            // on the same instance.
            _Instance = Instance;
            _Functionality = Functionality;
        }

        /// <summary>
        /// Reading the delegate type names: the digit counts the parameters, and each following
        /// letter gives, in order, whether that parameter goes by value (v) or by ref (r). The type
        /// arguments list the parameter types in the same order and end with the return type. Here
        /// that is one ref dotcatProfileItemEnumerator_t and an int result.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1r<dotcatProfileItemEnumerator_t, int> _ExportEnumerateProfiles;
        /// <summary>
        /// First call: the field is null, so a delegate over _Instance.ExportEnumerateProfiles is
        /// built and stored. Later calls skip straight to Invoke1r. pProfileEnumerator is passed on
        /// by ref, so the value Invoke1r leaves in it is what the caller reads afterwards.
        /// </summary>
        public virtual int ExportEnumerateProfiles(ref dotcatProfileItemEnumerator_t pProfileEnumerator) { if (_ExportEnumerateProfiles == null) _ExportEnumerateProfiles = new WrapperFunctionalityBase.TargetMethod1r<dotcatProfileItemEnumerator_t, int>(_Instance.ExportEnumerateProfiles); return _Functionality.Invoke1r(ref pProfileEnumerator, _ExportEnumerateProfiles); }

        private WrapperFunctionalityBase.TargetMethod1r<dotcatProfileItem_t, int> _ExportSelectProfileItem;
        /// <summary>
        /// Many methods below share this one-ref-struct, int-result shape; they differ only in the
        /// struct type and in the target method the delegate is bound to.
        /// </summary>
        public virtual int ExportSelectProfileItem(ref dotcatProfileItem_t pProfileItem) { if (_ExportSelectProfileItem == null) _ExportSelectProfileItem = new WrapperFunctionalityBase.TargetMethod1r<dotcatProfileItem_t, int>(_Instance.ExportSelectProfileItem); return _Functionality.Invoke1r(ref pProfileItem, _ExportSelectProfileItem); }

        private WrapperFunctionalityBase.TargetMethod1r<dotcatProfileItem_t, int> _ExportSelectParametricProfileItemByPrefix;
        public virtual int ExportSelectParametricProfileItemByPrefix(ref dotcatProfileItem_t pProfileItem) { if (_ExportSelectParametricProfileItemByPrefix == null) _ExportSelectParametricProfileItemByPrefix = new WrapperFunctionalityBase.TargetMethod1r<dotcatProfileItem_t, int>(_Instance.ExportSelectParametricProfileItemByPrefix); return _Functionality.Invoke1r(ref pProfileItem, _ExportSelectParametricProfileItemByPrefix); }

        private WrapperFunctionalityBase.TargetMethod1r<dotcatProfileItem_t, int> _ExportSelectParametricProfileItemByTypeAndSubType;
        public virtual int ExportSelectParametricProfileItemByTypeAndSubType(ref dotcatProfileItem_t pProfileItem) { if (_ExportSelectParametricProfileItemByTypeAndSubType == null) _ExportSelectParametricProfileItemByTypeAndSubType = new WrapperFunctionalityBase.TargetMethod1r<dotcatProfileItem_t, int>(_Instance.ExportSelectParametricProfileItemByTypeAndSubType); return _Functionality.Invoke1r(ref pProfileItem, _ExportSelectParametricProfileItemByTypeAndSubType); }

        private WrapperFunctionalityBase.TargetMethod1r<dotcatProfileItem_t, int> _ExportSelectParametricProfileItemByProfileName;
        public virtual int ExportSelectParametricProfileItemByProfileName(ref dotcatProfileItem_t pProfileItem) { if (_ExportSelectParametricProfileItemByProfileName == null) _ExportSelectParametricProfileItemByProfileName = new WrapperFunctionalityBase.TargetMethod1r<dotcatProfileItem_t, int>(_Instance.ExportSelectParametricProfileItemByProfileName); return _Functionality.Invoke1r(ref pProfileItem, _ExportSelectParametricProfileItemByProfileName); }

        /// <summary>
        /// Example of the naming: the target takes (int, int, int, ref dotcatProfileItem_t) and
        /// returns int. That gives TargetMethod4vvvr with type arguments int, int, int,
        /// dotcatProfileItem_t, int: four parameters, three v then one r, and the return type last.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod4vvvr<int, int, int, dotcatProfileItem_t, int> _ExportSelectProfileItemByTypeAndSubType;
        /// <summary>
        /// Only rProfileItem goes by ref. Changes the target makes to the three ints never reach
        /// the caller, while changes to the struct can.
        /// </summary>
        public virtual int ExportSelectProfileItemByTypeAndSubType(int ProfileItemType, int ProfileItemSubType, int CrossSectionNumber, ref dotcatProfileItem_t rProfileItem) { if (_ExportSelectProfileItemByTypeAndSubType == null) _ExportSelectProfileItemByTypeAndSubType = new WrapperFunctionalityBase.TargetMethod4vvvr<int, int, int, dotcatProfileItem_t, int>(_Instance.ExportSelectProfileItemByTypeAndSubType); return _Functionality.Invoke4vvvr(ProfileItemType, ProfileItemSubType, CrossSectionNumber, ref rProfileItem, _ExportSelectProfileItemByTypeAndSubType); }

        /// <summary>
        /// AddCrossSection and ModifyCrossSection use the same delegate type, since both have the
        /// same five by-value parameters. They still keep separate fields because each delegate is
        /// bound to a different target method.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod5vvvvv<string, int, double, int, int, int> _AddCrossSection;
        /// <summary>
        /// With no ref parameters, the int return value is the only result the caller gets back
        /// from this call.
        /// </summary>
        public virtual int AddCrossSection(string ProfileName, int CrossSectionNumber, double Location, int Type, int SubType) { if (_AddCrossSection == null) _AddCrossSection = new WrapperFunctionalityBase.TargetMethod5vvvvv<string, int, double, int, int, int>(_Instance.AddCrossSection); return _Functionality.Invoke5vvvvv(ProfileName, CrossSectionNumber, Location, Type, SubType, _AddCrossSection); }

        private WrapperFunctionalityBase.TargetMethod5vvvvv<string, int, double, int, int, int> _ModifyCrossSection;
        public virtual int ModifyCrossSection(string ProfileName, int CrossSectionNumber, double Location, int Type, int SubType) { if (_ModifyCrossSection == null) _ModifyCrossSection = new WrapperFunctionalityBase.TargetMethod5vvvvv<string, int, double, int, int, int>(_Instance.ModifyCrossSection); return _Functionality.Invoke5vvvvv(ProfileName, CrossSectionNumber, Location, Type, SubType, _ModifyCrossSection); }

        /// <summary>
        /// A string and an int, both by value, give 2vv; the third type argument is the int return
        /// type.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod2vv<string, int, int> _DeleteCrossSection;
        public virtual int DeleteCrossSection(string ProfileName, int CrossSectionNumber) { if (_DeleteCrossSection == null) _DeleteCrossSection = new WrapperFunctionalityBase.TargetMethod2vv<string, int, int>(_Instance.DeleteCrossSection); return _Functionality.Invoke2vv(ProfileName, CrossSectionNumber, _DeleteCrossSection); }

        private WrapperFunctionalityBase.TargetMethod3vvv<string, int, int, int> _SetEquivalentType;
        public virtual int SetEquivalentType(string ProfileName, int CrossSectionNumber, int EquivalentType) { if (_SetEquivalentType == null) _SetEquivalentType = new WrapperFunctionalityBase.TargetMethod3vvv<string, int, int, int>(_Instance.SetEquivalentType); return _Functionality.Invoke3vvv(ProfileName, CrossSectionNumber, EquivalentType, _SetEquivalentType); }

        /// <summary>
        /// The isParametric flag is declared as a plain int, not a bool, and is forwarded by value
        /// unchanged; only the cross-section struct can carry data back.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod3vvr<string, int, dotcatProfileItemCrossSection_t, int> _GetProfileItemCrossSection;
        public virtual int GetProfileItemCrossSection(string ProfileName, int isParametric, ref dotcatProfileItemCrossSection_t CrossSection) { if (_GetProfileItemCrossSection == null) _GetProfileItemCrossSection = new WrapperFunctionalityBase.TargetMethod3vvr<string, int, dotcatProfileItemCrossSection_t, int>(_Instance.GetProfileItemCrossSection); return _Functionality.Invoke3vvr(ProfileName, isParametric, ref CrossSection, _GetProfileItemCrossSection); }

        private WrapperFunctionalityBase.TargetMethod1r<dotcatProfileItemPropertiesEnumerator_s, int> _ModifyProfileItemProperties;
        public virtual int ModifyProfileItemProperties(ref dotcatProfileItemPropertiesEnumerator_s ProfileItemProperties) { if (_ModifyProfileItemProperties == null) _ModifyProfileItemProperties = new WrapperFunctionalityBase.TargetMethod1r<dotcatProfileItemPropertiesEnumerator_s, int>(_Instance.ModifyProfileItemProperties); return _Functionality.Invoke1r(ref ProfileItemProperties, _ModifyProfileItemProperties); }

        /// <summary>
        /// Same 3vvr form as GetProfileItemCrossSection, but the leading types are int and int
        /// instead of string and int, so it is a different generic instantiation and cannot share
        /// that field.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod3vvr<int, int, dotcatProfileItemCrossSection_t, int> _GetProfileItemPropertiesByTypeAndSubType;
        public virtual int GetProfileItemPropertiesByTypeAndSubType(int Type, int SubType, ref dotcatProfileItemCrossSection_t CrossSection) { if (_GetProfileItemPropertiesByTypeAndSubType == null) _GetProfileItemPropertiesByTypeAndSubType = new WrapperFunctionalityBase.TargetMethod3vvr<int, int, dotcatProfileItemCrossSection_t, int>(_Instance.GetProfileItemPropertiesByTypeAndSubType); return _Functionality.Invoke3vvr(Type, SubType, ref CrossSection, _GetProfileItemPropertiesByTypeAndSubType); }

        /// <summary>
        /// Both structs travel by ref through Invoke2rr, so the caller may see changes to either
        /// one after the call returns.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod2rr<dotcatProfileItem_t, dotcatProfileItemSubTypeEnumerator_t, int> _ExportSelectProfileItemSubTypes;
        public virtual int ExportSelectProfileItemSubTypes(ref dotcatProfileItem_t pProfileItem, ref dotcatProfileItemSubTypeEnumerator_t pProfileItemSubTypeEnumerator) { if (_ExportSelectProfileItemSubTypes == null) _ExportSelectProfileItemSubTypes = new WrapperFunctionalityBase.TargetMethod2rr<dotcatProfileItem_t, dotcatProfileItemSubTypeEnumerator_t, int>(_Instance.ExportSelectProfileItemSubTypes); return _Functionality.Invoke2rr(ref pProfileItem, ref pProfileItemSubTypeEnumerator, _ExportSelectProfileItemSubTypes); }

        /// <summary>
        /// 2rv: a ref struct first, then a by-value string. The letters follow parameter order,
        /// which is why this is not 2vr like the methods that take a string first.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod2rv<dotcatProfileItem_t, string, int> _ExportProfileItemToFile;
        public virtual int ExportProfileItemToFile(ref dotcatProfileItem_t pProfileItem, string ExportFile) { if (_ExportProfileItemToFile == null) _ExportProfileItemToFile = new WrapperFunctionalityBase.TargetMethod2rv<dotcatProfileItem_t, string, int>(_Instance.ExportProfileItemToFile); return _Functionality.Invoke2rv(ref pProfileItem, ExportFile, _ExportProfileItemToFile); }

        /// <summary>
        /// The profile names struct goes by ref, followed by two by-value strings for path and file
        /// name, giving 3rvv.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod3rvv<dotcatProfileNames_t, string, string, int> _ExportProfileItemsToFile;
        public virtual int ExportProfileItemsToFile(ref dotcatProfileNames_t profileNames, string path, string fileName) { if (_ExportProfileItemsToFile == null) _ExportProfileItemsToFile = new WrapperFunctionalityBase.TargetMethod3rvv<dotcatProfileNames_t, string, string, int>(_Instance.ExportProfileItemsToFile); return _Functionality.Invoke3rvv(ref profileNames, path, fileName, _ExportProfileItemsToFile); }

        private WrapperFunctionalityBase.TargetMethod2rv<dotcatProfileTreePath_t, string, int> _ExportProfileTreeToFile;
        public virtual int ExportProfileTreeToFile(ref dotcatProfileTreePath_t pProfileTreePath, string ExportFile) { if (_ExportProfileTreeToFile == null) _ExportProfileTreeToFile = new WrapperFunctionalityBase.TargetMethod2rv<dotcatProfileTreePath_t, string, int>(_Instance.ExportProfileTreeToFile); return _Functionality.Invoke2rv(ref pProfileTreePath, ExportFile, _ExportProfileTreeToFile); }

        private WrapperFunctionalityBase.TargetMethod1r<dotcatProfileItem_t, int> _ExportGetParametricProfilePrefixFromSubtype;
        public virtual int ExportGetParametricProfilePrefixFromSubtype(ref dotcatProfileItem_t pProfileItem) { if (_ExportGetParametricProfilePrefixFromSubtype == null) _ExportGetParametricProfilePrefixFromSubtype = new WrapperFunctionalityBase.TargetMethod1r<dotcatProfileItem_t, int>(_Instance.ExportGetParametricProfilePrefixFromSubtype); return _Functionality.Invoke1r(ref pProfileItem, _ExportGetParametricProfilePrefixFromSubtype); }

        private WrapperFunctionalityBase.TargetMethod1r<dotcatCrossSection_t, int> _ExportGetProfileCrossSection;
        public virtual int ExportGetProfileCrossSection(ref dotcatCrossSection_t pCrossSection) { if (_ExportGetProfileCrossSection == null) _ExportGetProfileCrossSection = new WrapperFunctionalityBase.TargetMethod1r<dotcatCrossSection_t, int>(_Instance.ExportGetProfileCrossSection); return _Functionality.Invoke1r(ref pCrossSection, _ExportGetProfileCrossSection); }

        /// <summary>
        /// Add, copy and rename of profile items all take the item and a new-name struct by ref, so
        /// they share the same 2rr delegate type with identical type arguments.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod2rr<dotcatProfileItem_t, dotcatProfileName_t, int> _ExportAddProfileItem;
        public virtual int ExportAddProfileItem(ref dotcatProfileItem_t pProfileItem, ref dotcatProfileName_t pNewName) { if (_ExportAddProfileItem == null) _ExportAddProfileItem = new WrapperFunctionalityBase.TargetMethod2rr<dotcatProfileItem_t, dotcatProfileName_t, int>(_Instance.ExportAddProfileItem); return _Functionality.Invoke2rr(ref pProfileItem, ref pNewName, _ExportAddProfileItem); }

        private WrapperFunctionalityBase.TargetMethod2rr<dotcatProfileItem_t, dotcatProfileName_t, int> _ExportCopyProfileItem;
        public virtual int ExportCopyProfileItem(ref dotcatProfileItem_t pProfileItem, ref dotcatProfileName_t pNewName) { if (_ExportCopyProfileItem == null) _ExportCopyProfileItem = new WrapperFunctionalityBase.TargetMethod2rr<dotcatProfileItem_t, dotcatProfileName_t, int>(_Instance.ExportCopyProfileItem); return _Functionality.Invoke2rr(ref pProfileItem, ref pNewName, _ExportCopyProfileItem); }

        /// <summary>
        /// 2vr: the prefix string goes in by value and the int comes back through ref. The caller
        /// must pass an already assigned int, because C# requires ref arguments, unlike out ones,
        /// to be definitely assigned.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod2vr<string, int, int> _ExportGetParametricProfileTypeByPrefix;
        public virtual int ExportGetParametricProfileTypeByPrefix(string pProfilePrefix, ref int rProfileType) { if (_ExportGetParametricProfileTypeByPrefix == null) _ExportGetParametricProfileTypeByPrefix = new WrapperFunctionalityBase.TargetMethod2vr<string, int, int>(_Instance.ExportGetParametricProfileTypeByPrefix); return _Functionality.Invoke2vr(pProfilePrefix, ref rProfileType, _ExportGetParametricProfileTypeByPrefix); }

        private WrapperFunctionalityBase.TargetMethod2vr<string, int, int> _ExportGetProfileType;
        public virtual int ExportGetProfileType(string pProfileName, ref int rProfileType) { if (_ExportGetProfileType == null) _ExportGetProfileType = new WrapperFunctionalityBase.TargetMethod2vr<string, int, int>(_Instance.ExportGetProfileType); return _Functionality.Invoke2vr(pProfileName, ref rProfileType, _ExportGetProfileType); }

        private WrapperFunctionalityBase.TargetMethod1r<dotcatProfileItem_t, int> _ExportDeleteProfileItem;
        public virtual int ExportDeleteProfileItem(ref dotcatProfileItem_t pProfileItem) { if (_ExportDeleteProfileItem == null) _ExportDeleteProfileItem = new WrapperFunctionalityBase.TargetMethod1r<dotcatProfileItem_t, int>(_Instance.ExportDeleteProfileItem); return _Functionality.Invoke1r(ref pProfileItem, _ExportDeleteProfileItem); }

        private WrapperFunctionalityBase.TargetMethod1r<dotcatProfileItem_t, int> _ExportDeleteUserParametricProfileItem;
        public virtual int ExportDeleteUserParametricProfileItem(ref dotcatProfileItem_t pProfileItem) { if (_ExportDeleteUserParametricProfileItem == null) _ExportDeleteUserParametricProfileItem = new WrapperFunctionalityBase.TargetMethod1r<dotcatProfileItem_t, int>(_Instance.ExportDeleteUserParametricProfileItem); return _Functionality.Invoke1r(ref pProfileItem, _ExportDeleteUserParametricProfileItem); }

        private WrapperFunctionalityBase.TargetMethod1r<dotcatProfileItem_t, int> _ExportModifyProfileItem;
        public virtual int ExportModifyProfileItem(ref dotcatProfileItem_t pProfileItem) { if (_ExportModifyProfileItem == null) _ExportModifyProfileItem = new WrapperFunctionalityBase.TargetMethod1r<dotcatProfileItem_t, int>(_Instance.ExportModifyProfileItem); return _Functionality.Invoke1r(ref pProfileItem, _ExportModifyProfileItem); }

        private WrapperFunctionalityBase.TargetMethod1r<dotcatProfileItemPropertiesEnumerator_s, int> _ExportProfileItemProperties;
        public virtual int ExportProfileItemProperties(ref dotcatProfileItemPropertiesEnumerator_s pProfileItemProperties) { if (_ExportProfileItemProperties == null) _ExportProfileItemProperties = new WrapperFunctionalityBase.TargetMethod1r<dotcatProfileItemPropertiesEnumerator_s, int>(_Instance.ExportProfileItemProperties); return _Functionality.Invoke1r(ref pProfileItemProperties, _ExportProfileItemProperties); }

        private WrapperFunctionalityBase.TargetMethod2rr<dotcatProfileItem_t, dotcatProfileName_t, int> _ExportRenameProfileItem;
        public virtual int ExportRenameProfileItem(ref dotcatProfileItem_t pProfileItem, ref dotcatProfileName_t pNewName) { if (_ExportRenameProfileItem == null) _ExportRenameProfileItem = new WrapperFunctionalityBase.TargetMethod2rr<dotcatProfileItem_t, dotcatProfileName_t, int>(_Instance.ExportRenameProfileItem); return _Functionality.Invoke2rr(ref pProfileItem, ref pNewName, _ExportRenameProfileItem); }

        /// <summary>
        /// TargetMethod0 has the return type as its only type argument, and Invoke0 receives
        /// nothing but the delegate.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod0<int> _ExportSaveProfileDatabase;
        /// <summary>
        /// This method and ExportSaveProfileDatabaseNew share a delegate type but bind different
        /// targets. The two fields must stay distinct; if they were mixed up, one method would run
        /// the other's target without any compile error.
        /// </summary>
        public virtual int ExportSaveProfileDatabase() { if (_ExportSaveProfileDatabase == null) _ExportSaveProfileDatabase = new WrapperFunctionalityBase.TargetMethod0<int>(_Instance.ExportSaveProfileDatabase); return _Functionality.Invoke0(_ExportSaveProfileDatabase); }

        private WrapperFunctionalityBase.TargetMethod0<int> _ExportSaveProfileDatabaseNew;
        public virtual int ExportSaveProfileDatabaseNew() { if (_ExportSaveProfileDatabaseNew == null) _ExportSaveProfileDatabaseNew = new WrapperFunctionalityBase.TargetMethod0<int>(_Instance.ExportSaveProfileDatabaseNew); return _Functionality.Invoke0(_ExportSaveProfileDatabaseNew); }

        /// <summary>
        /// The same zero-parameter form, but with bool as the result. The type argument has to
        /// match the target's return type, or the delegate construction would not compile.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod0<bool> _ExportCreateSavePoint;
        public virtual bool ExportCreateSavePoint() { if (_ExportCreateSavePoint == null) _ExportCreateSavePoint = new WrapperFunctionalityBase.TargetMethod0<bool>(_Instance.ExportCreateSavePoint); return _Functionality.Invoke0(_ExportCreateSavePoint); }

        private WrapperFunctionalityBase.TargetMethod0<bool> _ExportRollbackToSavePoint;
        public virtual bool ExportRollbackToSavePoint() { if (_ExportRollbackToSavePoint == null) _ExportRollbackToSavePoint = new WrapperFunctionalityBase.TargetMethod0<bool>(_Instance.ExportRollbackToSavePoint); return _Functionality.Invoke0(_ExportRollbackToSavePoint); }

        private WrapperFunctionalityBase.TargetMethod1v<string, int> _ExportImportLibraryProfilesFromFolder;
        public virtual int ExportImportLibraryProfilesFromFolder(string Path) { if (_ExportImportLibraryProfilesFromFolder == null) _ExportImportLibraryProfilesFromFolder = new WrapperFunctionalityBase.TargetMethod1v<string, int>(_Instance.ExportImportLibraryProfilesFromFolder); return _Functionality.Invoke1v(Path, _ExportImportLibraryProfilesFromFolder); }

        /// <summary>
        /// The conflicts list is a reference type passed by ref. The target can add to the caller's
        /// list, and it can also replace it with another list or null; the caller's variable then
        /// holds whatever was left in it.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod2rr<dotcatImportItem_t, List<object>, int> _ExportInitializeImportProfilesFromFolder;
        public virtual int ExportInitializeImportProfilesFromFolder(ref dotcatImportItem_t item, ref List<object> pConflicts) { if (_ExportInitializeImportProfilesFromFolder == null) _ExportInitializeImportProfilesFromFolder = new WrapperFunctionalityBase.TargetMethod2rr<dotcatImportItem_t, List<object>, int>(_Instance.ExportInitializeImportProfilesFromFolder); return _Functionality.Invoke2rr(ref item, ref pConflicts, _ExportInitializeImportProfilesFromFolder); }

        private WrapperFunctionalityBase.TargetMethod1r<List<object>, int> _ExportFinalizeImportProfilesFromFolder;
        /// <summary>
        /// Only the conflicts list is passed, by ref. The WithoutSave variant below returns bool
        /// instead of int, so its delegate type differs only in the last type argument.
        /// </summary>
        public virtual int ExportFinalizeImportProfilesFromFolder(ref List<object> pConflicts) { if (_ExportFinalizeImportProfilesFromFolder == null) _ExportFinalizeImportProfilesFromFolder = new WrapperFunctionalityBase.TargetMethod1r<List<object>, int>(_Instance.ExportFinalizeImportProfilesFromFolder); return _Functionality.Invoke1r(ref pConflicts, _ExportFinalizeImportProfilesFromFolder); }

        private WrapperFunctionalityBase.TargetMethod1r<List<object>, bool> _ExportFinalizeImportProfilesFromFolderWithoutSave;
        public virtual bool ExportFinalizeImportProfilesFromFolderWithoutSave(ref List<object> pConflicts) { if (_ExportFinalizeImportProfilesFromFolderWithoutSave == null) _ExportFinalizeImportProfilesFromFolderWithoutSave = new WrapperFunctionalityBase.TargetMethod1r<List<object>, bool>(_Instance.ExportFinalizeImportProfilesFromFolderWithoutSave); return _Functionality.Invoke1r(ref pConflicts, _ExportFinalizeImportProfilesFromFolderWithoutSave); }

        private WrapperFunctionalityBase.TargetMethod1v<string, int> _ExportImportParametricProfilesFromFolder;
        public virtual int ExportImportParametricProfilesFromFolder(string Path) { if (_ExportImportParametricProfilesFromFolder == null) _ExportImportParametricProfilesFromFolder = new WrapperFunctionalityBase.TargetMethod1v<string, int>(_Instance.ExportImportParametricProfilesFromFolder); return _Functionality.Invoke1v(Path, _ExportImportParametricProfilesFromFolder); }

        private WrapperFunctionalityBase.TargetMethod1v<string, int> _ExportImportMaterialsFromFolder;
        /// <summary>
        /// One by-value path string and an int result. Several folder imports here share this exact
        /// delegate type while binding different targets.
        /// </summary>
        public virtual int ExportImportMaterialsFromFolder(string Path) { if (_ExportImportMaterialsFromFolder == null) _ExportImportMaterialsFromFolder = new WrapperFunctionalityBase.TargetMethod1v<string, int>(_Instance.ExportImportMaterialsFromFolder); return _Functionality.Invoke1v(Path, _ExportImportMaterialsFromFolder); }

        private WrapperFunctionalityBase.TargetMethod1v<string, int> _ExportImportCustomComponentsFromPath;
        public virtual int ExportImportCustomComponentsFromPath(string Path) { if (_ExportImportCustomComponentsFromPath == null) _ExportImportCustomComponentsFromPath = new WrapperFunctionalityBase.TargetMethod1v<string, int>(_Instance.ExportImportCustomComponentsFromPath); return _Functionality.Invoke1v(Path, _ExportImportCustomComponentsFromPath); }

        /// <summary>
        /// ForcedUpdate is a bool passed by value through Invoke2vv, so any change the target makes
        /// to it stays on the target's side.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod2vv<string, bool, int> _ExportImportCustomComponentsFromPathWithUpdateCheck;
        public virtual int ExportImportCustomComponentsFromPathWithUpdateCheck(string Path, bool ForcedUpdate) { if (_ExportImportCustomComponentsFromPathWithUpdateCheck == null) _ExportImportCustomComponentsFromPathWithUpdateCheck = new WrapperFunctionalityBase.TargetMethod2vv<string, bool, int>(_Instance.ExportImportCustomComponentsFromPathWithUpdateCheck); return _Functionality.Invoke2vv(Path, ForcedUpdate, _ExportImportCustomComponentsFromPathWithUpdateCheck); }

        private WrapperFunctionalityBase.TargetMethod1v<string, int> _ExportImportRebarsFromFolder;
        public virtual int ExportImportRebarsFromFolder(string Path) { if (_ExportImportRebarsFromFolder == null) _ExportImportRebarsFromFolder = new WrapperFunctionalityBase.TargetMethod1v<string, int>(_Instance.ExportImportRebarsFromFolder); return _Functionality.Invoke1v(Path, _ExportImportRebarsFromFolder); }

        private WrapperFunctionalityBase.TargetMethod1v<string, int> _ExportImportMeshesFromFolder;
        public virtual int ExportImportMeshesFromFolder(string Path) { if (_ExportImportMeshesFromFolder == null) _ExportImportMeshesFromFolder = new WrapperFunctionalityBase.TargetMethod1v<string, int>(_Instance.ExportImportMeshesFromFolder); return _Functionality.Invoke1v(Path, _ExportImportMeshesFromFolder); }

        private WrapperFunctionalityBase.TargetMethod1v<string, int> _ExportImportBoltAssembliesFromFolder;
        /// <summary>
        /// Same 1v shape as the other folder imports; the path reaches the target as given, because
        /// the wrapper does not inspect or adjust arguments.
        /// </summary>
        public virtual int ExportImportBoltAssembliesFromFolder(string Path) { if (_ExportImportBoltAssembliesFromFolder == null) _ExportImportBoltAssembliesFromFolder = new WrapperFunctionalityBase.TargetMethod1v<string, int>(_Instance.ExportImportBoltAssembliesFromFolder); return _Functionality.Invoke1v(Path, _ExportImportBoltAssembliesFromFolder); }

        private WrapperFunctionalityBase.TargetMethod1r<dotcatMaterialItemEnumerator_t, int> _ExportEnumerateMaterials;
        public virtual int ExportEnumerateMaterials(ref dotcatMaterialItemEnumerator_t pMaterialEnumerator) { if (_ExportEnumerateMaterials == null) _ExportEnumerateMaterials = new WrapperFunctionalityBase.TargetMethod1r<dotcatMaterialItemEnumerator_t, int>(_Instance.ExportEnumerateMaterials); return _Functionality.Invoke1r(ref pMaterialEnumerator, _ExportEnumerateMaterials); }

        private WrapperFunctionalityBase.TargetMethod1r<dotcatMaterialItem_t, int> _ExportSelectMaterialItem;
        public virtual int ExportSelectMaterialItem(ref dotcatMaterialItem_t pMaterialItem) { if (_ExportSelectMaterialItem == null) _ExportSelectMaterialItem = new WrapperFunctionalityBase.TargetMethod1r<dotcatMaterialItem_t, int>(_Instance.ExportSelectMaterialItem); return _Functionality.Invoke1r(ref pMaterialItem, _ExportSelectMaterialItem); }

        /// <summary>
        /// No parameters and an int result: the value is returned rather than written into a
        /// struct.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod0<int> _ExportMaterialNameMaxLength;
        public virtual int ExportMaterialNameMaxLength() { if (_ExportMaterialNameMaxLength == null) _ExportMaterialNameMaxLength = new WrapperFunctionalityBase.TargetMethod0<int>(_Instance.ExportMaterialNameMaxLength); return _Functionality.Invoke0(_ExportMaterialNameMaxLength); }

        private WrapperFunctionalityBase.TargetMethod1r<dotcatMaterialItem_t, int> _ExportInsertMaterialItem;
        public virtual int ExportInsertMaterialItem(ref dotcatMaterialItem_t materialItem) { if (_ExportInsertMaterialItem == null) _ExportInsertMaterialItem = new WrapperFunctionalityBase.TargetMethod1r<dotcatMaterialItem_t, int>(_Instance.ExportInsertMaterialItem); return _Functionality.Invoke1r(ref materialItem, _ExportInsertMaterialItem); }

        private WrapperFunctionalityBase.TargetMethod1r<dotcatMaterialItem_t, int> _ExportModifyMaterialItem;
        public virtual int ExportModifyMaterialItem(ref dotcatMaterialItem_t materialItem) { if (_ExportModifyMaterialItem == null) _ExportModifyMaterialItem = new WrapperFunctionalityBase.TargetMethod1r<dotcatMaterialItem_t, int>(_Instance.ExportModifyMaterialItem); return _Functionality.Invoke1r(ref materialItem, _ExportModifyMaterialItem); }

        private WrapperFunctionalityBase.TargetMethod1r<dotcatMaterialItem_t, int> _ExportDeleteMaterialItem;
        public virtual int ExportDeleteMaterialItem(ref dotcatMaterialItem_t pMaterialItem) { if (_ExportDeleteMaterialItem == null) _ExportDeleteMaterialItem = new WrapperFunctionalityBase.TargetMethod1r<dotcatMaterialItem_t, int>(_Instance.ExportDeleteMaterialItem); return _Functionality.Invoke1r(ref pMaterialItem, _ExportDeleteMaterialItem); }

        /// <summary>
        /// Although named like a yes/no question, this returns int and takes the material item by
        /// ref. The wrapper passes the int through unchanged, so reading its values is left to the
        /// caller.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1r<dotcatMaterialItem_t, int> _ExportMaterialExists;
        public virtual int ExportMaterialExists(ref dotcatMaterialItem_t pMaterialItem) { if (_ExportMaterialExists == null) _ExportMaterialExists = new WrapperFunctionalityBase.TargetMethod1r<dotcatMaterialItem_t, int>(_Instance.ExportMaterialExists); return _Functionality.Invoke1r(ref pMaterialItem, _ExportMaterialExists); }

        private WrapperFunctionalityBase.TargetMethod2rv<dotcatMaterialItem_t, string, int> _ExportMaterialItemToFile;
        public virtual int ExportMaterialItemToFile(ref dotcatMaterialItem_t pMaterialItem, string ExportFile) { if (_ExportMaterialItemToFile == null) _ExportMaterialItemToFile = new WrapperFunctionalityBase.TargetMethod2rv<dotcatMaterialItem_t, string, int>(_Instance.ExportMaterialItemToFile); return _Functionality.Invoke2rv(ref pMaterialItem, ExportFile, _ExportMaterialItemToFile); }

        private WrapperFunctionalityBase.TargetMethod1r<dotcatBoltItemEnumerator_t, int> _ExportEnumerateBolts;
        public virtual int ExportEnumerateBolts(ref dotcatBoltItemEnumerator_t pBoltEnumerator) { if (_ExportEnumerateBolts == null) _ExportEnumerateBolts = new WrapperFunctionalityBase.TargetMethod1r<dotcatBoltItemEnumerator_t, int>(_Instance.ExportEnumerateBolts); return _Functionality.Invoke1r(ref pBoltEnumerator, _ExportEnumerateBolts); }

        /// <summary>
        /// 3vvr with string, double and ref List&lt;double&gt;: the grade and size go in by value,
        /// and only the list variable can change.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod3vvr<string, double, List<double>, int> _ExportEnumerateBoltLengths;
        /// <summary>
        /// A null BoltLengths is passed on as is; nothing in this layer creates a list for the
        /// caller.
        /// </summary>
        public virtual int ExportEnumerateBoltLengths(string Grade, double Size, ref List<double> BoltLengths) { if (_ExportEnumerateBoltLengths == null) _ExportEnumerateBoltLengths = new WrapperFunctionalityBase.TargetMethod3vvr<string, double, List<double>, int>(_Instance.ExportEnumerateBoltLengths); return _Functionality.Invoke3vvr(Grade, Size, ref BoltLengths, _ExportEnumerateBoltLengths); }

        private WrapperFunctionalityBase.TargetMethod1r<dotcatBoltItemExport_t, int> _ExportBoltAssemblyToFile;
        public virtual int ExportBoltAssemblyToFile(ref dotcatBoltItemExport_t pBoltItemExport) { if (_ExportBoltAssemblyToFile == null) _ExportBoltAssemblyToFile = new WrapperFunctionalityBase.TargetMethod1r<dotcatBoltItemExport_t, int>(_Instance.ExportBoltAssemblyToFile); return _Functionality.Invoke1r(ref pBoltItemExport, _ExportBoltAssemblyToFile); }

        private WrapperFunctionalityBase.TargetMethod1r<dotcatRebarItemExport_t, int> _ExportRebarToFile;
        public virtual int ExportRebarToFile(ref dotcatRebarItemExport_t pRebarItemExport) { if (_ExportRebarToFile == null) _ExportRebarToFile = new WrapperFunctionalityBase.TargetMethod1r<dotcatRebarItemExport_t, int>(_Instance.ExportRebarToFile); return _Functionality.Invoke1r(ref pRebarItemExport, _ExportRebarToFile); }

        private WrapperFunctionalityBase.TargetMethod1r<dotcatMeshItemExport_t, int> _ExportMeshToFile;
        public virtual int ExportMeshToFile(ref dotcatMeshItemExport_t pMeshItemExport) { if (_ExportMeshToFile == null) _ExportMeshToFile = new WrapperFunctionalityBase.TargetMethod1r<dotcatMeshItemExport_t, int>(_Instance.ExportMeshToFile); return _Functionality.Invoke1r(ref pMeshItemExport, _ExportMeshToFile); }

        private WrapperFunctionalityBase.TargetMethod1r<dotcatShapeEnumerator_t, int> _EnumerateShapes;
        /// <summary>
        /// This one has no Export prefix but follows the same single-ref-struct pattern, with a
        /// shape enumerator struct.
        /// </summary>
        public virtual int EnumerateShapes(ref dotcatShapeEnumerator_t pShapeEnumerator) { if (_EnumerateShapes == null) _EnumerateShapes = new WrapperFunctionalityBase.TargetMethod1r<dotcatShapeEnumerator_t, int>(_Instance.EnumerateShapes); return _Functionality.Invoke1r(ref pShapeEnumerator, _EnumerateShapes); }

        private WrapperFunctionalityBase.TargetMethod1r<dotcatPrinterItemEnumerator_t, int> _ExportEnumeratePrinters;
        public virtual int ExportEnumeratePrinters(ref dotcatPrinterItemEnumerator_t pPrinterEnumerator) { if (_ExportEnumeratePrinters == null) _ExportEnumeratePrinters = new WrapperFunctionalityBase.TargetMethod1r<dotcatPrinterItemEnumerator_t, int>(_Instance.ExportEnumeratePrinters); return _Functionality.Invoke1r(ref pPrinterEnumerator, _ExportEnumeratePrinters); }

        private WrapperFunctionalityBase.TargetMethod1r<dotcatComponentItemEnumerator_t, int> _ExportEnumerateComponents;
        public virtual int ExportEnumerateComponents(ref dotcatComponentItemEnumerator_t pComponentEnumerator) { if (_ExportEnumerateComponents == null) _ExportEnumerateComponents = new WrapperFunctionalityBase.TargetMethod1r<dotcatComponentItemEnumerator_t, int>(_Instance.ExportEnumerateComponents); return _Functionality.Invoke1r(ref pComponentEnumerator, _ExportEnumerateComponents); }

        private WrapperFunctionalityBase.TargetMethod2rv<dotcatComponentName_t, string, int> _ExportCustomComponentItemToFile;
        /// <summary>
        /// The first struct here is dotcatComponentName_t rather than an item struct. The form is
        /// still 2rv, like the other to-file methods taking a ref struct and a file name string.
        /// </summary>
        public virtual int ExportCustomComponentItemToFile(ref dotcatComponentName_t pComponentItem, string ExportFile) { if (_ExportCustomComponentItemToFile == null) _ExportCustomComponentItemToFile = new WrapperFunctionalityBase.TargetMethod2rv<dotcatComponentName_t, string, int>(_Instance.ExportCustomComponentItemToFile); return _Functionality.Invoke2rv(ref pComponentItem, ExportFile, _ExportCustomComponentItemToFile); }

        private WrapperFunctionalityBase.TargetMethod2rv<dotcatShape_t, string, int> _ExportShapeItemToFile;
        public virtual int ExportShapeItemToFile(ref dotcatShape_t pShapeItem, string ExportFile) { if (_ExportShapeItemToFile == null) _ExportShapeItemToFile = new WrapperFunctionalityBase.TargetMethod2rv<dotcatShape_t, string, int>(_Instance.ExportShapeItemToFile); return _Functionality.Invoke2rv(ref pShapeItem, ExportFile, _ExportShapeItemToFile); }

        private WrapperFunctionalityBase.TargetMethod1r<dotcatUserPropertyItemEnumerator_t, int> _ExportEnumerateUserProperties;
        public virtual int ExportEnumerateUserProperties(ref dotcatUserPropertyItemEnumerator_t pUserPropertyEnumerator) { if (_ExportEnumerateUserProperties == null) _ExportEnumerateUserProperties = new WrapperFunctionalityBase.TargetMethod1r<dotcatUserPropertyItemEnumerator_t, int>(_Instance.ExportEnumerateUserProperties); return _Functionality.Invoke1r(ref pUserPropertyEnumerator, _ExportEnumerateUserProperties); }

        /// <summary>
        /// One ref struct and an int result, like the other single-struct dotcat calls; the struct
        /// type alone sets it apart.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1r<dotcatUserPropertyOption2_t, int> _ExportGetTranslatedOptionLabels;
        public virtual int ExportGetTranslatedOptionLabels(ref dotcatUserPropertyOption2_t userPropertyOption2) { if (_ExportGetTranslatedOptionLabels == null) _ExportGetTranslatedOptionLabels = new WrapperFunctionalityBase.TargetMethod1r<dotcatUserPropertyOption2_t, int>(_Instance.ExportGetTranslatedOptionLabels); return _Functionality.Invoke1r(ref userPropertyOption2, _ExportGetTranslatedOptionLabels); }

        private WrapperFunctionalityBase.TargetMethod1r<dotcatUserPropertyItem_t, int> _ExportInsertUserPropertyItem;
        public virtual int ExportInsertUserPropertyItem(ref dotcatUserPropertyItem_t pUserPropertyItem) { if (_ExportInsertUserPropertyItem == null) _ExportInsertUserPropertyItem = new WrapperFunctionalityBase.TargetMethod1r<dotcatUserPropertyItem_t, int>(_Instance.ExportInsertUserPropertyItem); return _Functionality.Invoke1r(ref pUserPropertyItem, _ExportInsertUserPropertyItem); }

        private WrapperFunctionalityBase.TargetMethod1r<dotcatUserPropertyItem_t, int> _ExportModifyUserPropertyItem;
        public virtual int ExportModifyUserPropertyItem(ref dotcatUserPropertyItem_t pUserPropertyItem) { if (_ExportModifyUserPropertyItem == null) _ExportModifyUserPropertyItem = new WrapperFunctionalityBase.TargetMethod1r<dotcatUserPropertyItem_t, int>(_Instance.ExportModifyUserPropertyItem); return _Functionality.Invoke1r(ref pUserPropertyItem, _ExportModifyUserPropertyItem); }

        private WrapperFunctionalityBase.TargetMethod1r<dotcatUserPropertyItem_t, int> _ExportDeleteUserPropertyItem;
        public virtual int ExportDeleteUserPropertyItem(ref dotcatUserPropertyItem_t pUserPropertyItem) { if (_ExportDeleteUserPropertyItem == null) _ExportDeleteUserPropertyItem = new WrapperFunctionalityBase.TargetMethod1r<dotcatUserPropertyItem_t, int>(_Instance.ExportDeleteUserPropertyItem); return _Functionality.Invoke1r(ref pUserPropertyItem, _ExportDeleteUserPropertyItem); }

        private WrapperFunctionalityBase.TargetMethod1r<dotcatUserPropertyItem_t, int> _ExportSelectUserPropertyItem;
        public virtual int ExportSelectUserPropertyItem(ref dotcatUserPropertyItem_t pUserPropertyItem) { if (_ExportSelectUserPropertyItem == null) _ExportSelectUserPropertyItem = new WrapperFunctionalityBase.TargetMethod1r<dotcatUserPropertyItem_t, int>(_Instance.ExportSelectUserPropertyItem); return _Functionality.Invoke1r(ref pUserPropertyItem, _ExportSelectUserPropertyItem); }

        private WrapperFunctionalityBase.TargetMethod1r<dotcatUserPropertyItemObjectTypes_t, int> _ExportSelectUserPropertyItemObjectTypes;
        public virtual int ExportSelectUserPropertyItemObjectTypes(ref dotcatUserPropertyItemObjectTypes_t pUserPropertyItemObjectTypes) { if (_ExportSelectUserPropertyItemObjectTypes == null) _ExportSelectUserPropertyItemObjectTypes = new WrapperFunctionalityBase.TargetMethod1r<dotcatUserPropertyItemObjectTypes_t, int>(_Instance.ExportSelectUserPropertyItemObjectTypes); return _Functionality.Invoke1r(ref pUserPropertyItemObjectTypes, _ExportSelectUserPropertyItemObjectTypes); }

        private WrapperFunctionalityBase.TargetMethod1r<dotcatUserPropertyItemObjectTypeOperation_t, int> _ExportUserPropertyItemObjectTypeOperation;
        public virtual int ExportUserPropertyItemObjectTypeOperation(ref dotcatUserPropertyItemObjectTypeOperation_t pUserPropertyItemObjectTypeOperation) { if (_ExportUserPropertyItemObjectTypeOperation == null) _ExportUserPropertyItemObjectTypeOperation = new WrapperFunctionalityBase.TargetMethod1r<dotcatUserPropertyItemObjectTypeOperation_t, int>(_Instance.ExportUserPropertyItemObjectTypeOperation); return _Functionality.Invoke1r(ref pUserPropertyItemObjectTypeOperation, _ExportUserPropertyItemObjectTypeOperation); }

        private WrapperFunctionalityBase.TargetMethod1r<dotcatFabricatorDataFilePaths_t, int> _ExportConvertFabricatorProfilesAndMaterialsToTS;
        public virtual int ExportConvertFabricatorProfilesAndMaterialsToTS(ref dotcatFabricatorDataFilePaths_t FabricatorDataFilePaths) { if (_ExportConvertFabricatorProfilesAndMaterialsToTS == null) _ExportConvertFabricatorProfilesAndMaterialsToTS = new WrapperFunctionalityBase.TargetMethod1r<dotcatFabricatorDataFilePaths_t, int>(_Instance.ExportConvertFabricatorProfilesAndMaterialsToTS); return _Functionality.Invoke1r(ref FabricatorDataFilePaths, _ExportConvertFabricatorProfilesAndMaterialsToTS); }

        /// <summary>
        /// The return type is nested generic: TargetMethod0&lt;List&lt;Tuple&lt;string,
        /// string&gt;&gt;&gt;. Invoke0 hands that list straight back to the caller, with no
        /// conversion in this class.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod0<List<Tuple<string, string>>> _ExportFinishList;
        public virtual List<Tuple<string, string>> ExportFinishList() { if (_ExportFinishList == null) _ExportFinishList = new WrapperFunctionalityBase.TargetMethod0<List<Tuple<string, string>>>(_Instance.ExportFinishList); return _Functionality.Invoke0(_ExportFinishList); }

        /// <summary>
        /// Strings are immutable, so a result can only come back through this parameter if the
        /// target replaces the reference. The ref makes that replacement visible to the caller.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1r<string, int> _ExportGetModelPath;
        public virtual int ExportGetModelPath(ref string Path) { if (_ExportGetModelPath == null) _ExportGetModelPath = new WrapperFunctionalityBase.TargetMethod1r<string, int>(_Instance.ExportGetModelPath); return _Functionality.Invoke1r(ref Path, _ExportGetModelPath); }

        private WrapperFunctionalityBase.TargetMethod2rr<dotcatShapeImport_t, dotcatShape_t, int> _ImportShape;
        public virtual int ImportShape(ref dotcatShapeImport_t entry, ref dotcatShape_t shape) { if (_ImportShape == null) _ImportShape = new WrapperFunctionalityBase.TargetMethod2rr<dotcatShapeImport_t, dotcatShape_t, int>(_Instance.ImportShape); return _Functionality.Invoke2rr(ref entry, ref shape, _ImportShape); }

        /// <summary>
        /// SelectShape and DeleteShape both take a single ref dotcatShape_t named vo and use the
        /// same TargetMethod1r&lt;dotcatShape_t, int&gt; type, each with its own field.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1r<dotcatShape_t, int> _SelectShape;
        public virtual int SelectShape(ref dotcatShape_t vo) { if (_SelectShape == null) _SelectShape = new WrapperFunctionalityBase.TargetMethod1r<dotcatShape_t, int>(_Instance.SelectShape); return _Functionality.Invoke1r(ref vo, _SelectShape); }

        private WrapperFunctionalityBase.TargetMethod1r<dotcatShape_t, int> _DeleteShape;
        public virtual int DeleteShape(ref dotcatShape_t vo) { if (_DeleteShape == null) _DeleteShape = new WrapperFunctionalityBase.TargetMethod1r<dotcatShape_t, int>(_Instance.DeleteShape); return _Functionality.Invoke1r(ref vo, _DeleteShape); }

        /// <summary>
        /// 3rrv: two shape structs by ref, input then result, followed by the AllowGeoDuplicates
        /// flag by value.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod3rrv<dotcatShape_t, dotcatShape_t, bool, int> _InsertShape;
        public virtual int InsertShape(ref dotcatShape_t input, ref dotcatShape_t pResultShape, bool AllowGeoDuplicates) { if (_InsertShape == null) _InsertShape = new WrapperFunctionalityBase.TargetMethod3rrv<dotcatShape_t, dotcatShape_t, bool, int>(_Instance.InsertShape); return _Functionality.Invoke3rrv(ref input, ref pResultShape, AllowGeoDuplicates, _InsertShape); }

        /// <summary>
        /// The shape struct comes first by ref, and the guid follows as a by-value string, hence
        /// 2rv rather than 2vr.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod2rv<dotcatShape_t, string, int> _GetShapeByGuid;
        public virtual int GetShapeByGuid(ref dotcatShape_t shape, string shapeGuid) { if (_GetShapeByGuid == null) _GetShapeByGuid = new WrapperFunctionalityBase.TargetMethod2rv<dotcatShape_t, string, int>(_Instance.GetShapeByGuid); return _Functionality.Invoke2rv(ref shape, shapeGuid, _GetShapeByGuid); }

        private WrapperFunctionalityBase.TargetMethod1v<string, int> _ShapeExists;
        public virtual int ShapeExists(string geohash) { if (_ShapeExists == null) _ShapeExists = new WrapperFunctionalityBase.TargetMethod1v<string, int>(_Instance.ShapeExists); return _Functionality.Invoke1v(geohash, _ShapeExists); }

        private WrapperFunctionalityBase.TargetMethod1v<string, int> _ShapeExistsByName;
        public virtual int ShapeExistsByName(string Name) { if (_ShapeExistsByName == null) _ShapeExistsByName = new WrapperFunctionalityBase.TargetMethod1v<string, int>(_Instance.ShapeExistsByName); return _Functionality.Invoke1v(Name, _ShapeExistsByName); }

        /// <summary>
        /// Both parameters are dotcatShape_t by ref, input then result, and are passed to Invoke2rr
        /// in that order. Swapping them would still compile.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod2rr<dotcatShape_t, dotcatShape_t, int> _ModifyShape;
        public virtual int ModifyShape(ref dotcatShape_t input, ref dotcatShape_t result) { if (_ModifyShape == null) _ModifyShape = new WrapperFunctionalityBase.TargetMethod2rr<dotcatShape_t, dotcatShape_t, int>(_Instance.ModifyShape); return _Functionality.Invoke2rr(ref input, ref result, _ModifyShape); }

        /// <summary>
        /// 3rrr: all three parameters go by ref, including the bool pIsSolid. Each is read from the
        /// caller's variable and can be written back to it.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod3rrr<dotcatShape_t, dotcatShapeCleanParams_t, bool, int> _CleanAndModifyShape;
        public virtual int CleanAndModifyShape(ref dotcatShape_t pInput, ref dotcatShapeCleanParams_t cleaningParams, ref bool pIsSolid) { if (_CleanAndModifyShape == null) _CleanAndModifyShape = new WrapperFunctionalityBase.TargetMethod3rrr<dotcatShape_t, dotcatShapeCleanParams_t, bool, int>(_Instance.CleanAndModifyShape); return _Functionality.Invoke3rrr(ref pInput, ref cleaningParams, ref pIsSolid, _CleanAndModifyShape); }

        /// <summary>
        /// Same as CleanAndModifyShape except that the first parameter is a by-value name string,
        /// which makes the form 3vrr.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod3vrr<string, dotcatShapeCleanParams_t, bool, int> _CleanAndModifyShapeByName;
        public virtual int CleanAndModifyShapeByName(string name, ref dotcatShapeCleanParams_t cleaningParams, ref bool isSolid) { if (_CleanAndModifyShapeByName == null) _CleanAndModifyShapeByName = new WrapperFunctionalityBase.TargetMethod3vrr<string, dotcatShapeCleanParams_t, bool, int>(_Instance.CleanAndModifyShapeByName); return _Functionality.Invoke3vrr(name, ref cleaningParams, ref isSolid, _CleanAndModifyShapeByName); }

        private WrapperFunctionalityBase.TargetMethod2rv<dotcatShape_t, string, int> _RenameShape;
        public virtual int RenameShape(ref dotcatShape_t input, string Name) { if (_RenameShape == null) _RenameShape = new WrapperFunctionalityBase.TargetMethod2rv<dotcatShape_t, string, int>(_Instance.RenameShape); return _Functionality.Invoke2rv(ref input, Name, _RenameShape); }

        /// <summary>
        /// The last forwarded method; it has the same 1v shape and delegate type as ShapeExists and
        /// ShapeExistsByName.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1v<string, int> _ShapeLocation;
        public virtual int ShapeLocation(string Name) { if (_ShapeLocation == null) _ShapeLocation = new WrapperFunctionalityBase.TargetMethod1v<string, int>(_Instance.ShapeLocation); return _Functionality.Invoke1v(Name, _ShapeLocation); }
        /// <summary>The wrapper lives as long as its process: remote callers hold it.</summary>
        public override object InitializeLifetimeService()
        {
            // A null lease means remoting never ends this object's lifetime on a timer. Proxies
            // held in other domains stay connected while this domain lives.
            return null;
        }
    }
}
