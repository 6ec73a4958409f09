/*
 * Connects the ICDelegate catalog service to the Brimeto remoting layer and decides which
 * ICDelegate implementation callers reach. A generated marshaler registers the host and proxy
 * factories for the interface. GenericDelegateFake implements every member by handing the return
 * value over to a strategy type. DelegateProxy keeps one process-wide GenericDelegateProxy whose
 * Delegate callers read, and which CDelegateSetter replaces for unit tests and DeactivateInterface
 * replaces on deactivation. The static callbacks DeactivateInterface, DotNetProxy.Run and
 * EventHandler.OnEvent are exposed by name through the Callback attribute, and each returns an int
 * status.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using DotNetKit;
using GarlaDor.Internal;
using GarlaDor.ModelInternal;
using Brimeto.Remoting;
using Brimeto.Remoting.CodeGeneration;
using System.Runtime.CompilerServices;
using GarlaDor.Geometry3d;
using GarlaDor.CatalogInternal.RemotingPrivate.Hosts;
using GarlaDor.CatalogInternal.RemotingPrivate.Proxies;

// DO NOT RENAME NAMESPACE
namespace GarlaDor.CatalogInternal
{
    /// <summary>
    /// The marshaler has no members of its own; the generic base pairs ICDelegate with
    /// ICDelegateRemotingHostFactory for the serving side and ICDelegateRemotingProxyFactory for
    /// the calling side. GenericDelegateFake below also implements ICDelegate, so a new interface
    /// member must be added there too for this file to compile.
    /// </summary>
    [RemotingServiceMarshaler(typeof(ICDelegate))]
    internal class ICDelegateMarshaler : GeneratedRemotingServiceMarshaler<ICDelegate, ICDelegateRemotingHostFactory, ICDelegateRemotingProxyFactory>
    {

    }

    #region Fakes
    /// <summary>
    /// Generic fake. Provide a strategy to do something if it is not implemented.
    /// For instance the default are to return successfully. Or you can raise an exception.
    /// </summary>
    /// <typeparam name="ReturnStrategy"></typeparam>
    [ExcludeFromCodeCoverage]
    public class GenericDelegateFake<ReturnStrategy> : ICDelegate
        where ReturnStrategy : GarlaDor.RemotingHelper.IReturnStrategy, new()
    {
        /// <summary>
        /// Every member of this fake has the same two steps: build a fresh ReturnStrategy and
        /// return whatever its Return&lt;T&gt;() gives for the declared return type. No argument is
        /// read and no ref parameter is assigned, so the caller's ref values come back exactly as
        /// passed. All members are virtual, so a test subclass can override just the calls it cares
        /// about.
        /// </summary>
        public virtual int ExportEnumerateProfiles(ref dotcatProfileItemEnumerator_t pProfileEnumerator)
        {
            // A new strategy per call is possible because of the new() constraint on
            // ReturnStrategy; no strategy state carries over from one call to the next.
            ReturnStrategy returner = new ReturnStrategy();
            // The int is not a computed status: for DelegateFake it comes from
            // RaiseNotImplementedStrategy, and for the fake that DeactivateInterface installs it
            // comes from ReturnDefaultStrategy.
            return returner.Return<int>();
        }

        /// <summary>
        /// The fake builds no list itself, so callers get whatever the chosen strategy yields for
        /// this reference type and must handle that value.
        /// </summary>
        public virtual List<Tuple<string, string>> ExportFinishList()
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<List<Tuple<string, string>>>();
        }
        /// <summary>
        /// pProfileItem is not filled in, so a selection through the fake leaves the caller's item
        /// as it was before the call.
        /// </summary>
        public virtual int ExportSelectProfileItem(ref dotcatProfileItem_t pProfileItem)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }
        public virtual int ExportSelectParametricProfileItemByPrefix(ref dotcatProfileItem_t pProfileItem)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }
        public virtual int ExportSelectParametricProfileItemByTypeAndSubType(ref dotcatProfileItem_t pProfileItem)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }
        public virtual int ExportSelectParametricProfileItemByProfileName(ref dotcatProfileItem_t pProfileItem)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }
        /// <summary>
        /// The three int arguments are ignored and rProfileItem is not written, unlike a real
        /// lookup by type and subtype.
        /// </summary>
        public virtual int ExportSelectProfileItemByTypeAndSubType(int ProfileItemType, int ProfileItemSubType, int CrossSectionNumber, ref dotcatProfileItem_t rProfileItem)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }
        public virtual int ExportSelectProfileItemSubTypes(ref dotcatProfileItem_t pProfileItem, ref dotcatProfileItemSubTypeEnumerator_t pProfileItemSubTypeEnumerator)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }
        public virtual int AddCrossSection(string ProfileName, int CrossSectionNumber, double Location, int Type, int SubType)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }
        public virtual int ModifyCrossSection(string ProfileName, int CrossSectionNumber, double Location, int Type, int SubType)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }
        public virtual int DeleteCrossSection(string ProfileName, int CrossSectionNumber)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }
        public virtual int SetEquivalentType(string ProfileName, int CrossSectionNumber, int EquivalentType)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }
        /// <summary>
        /// isParemetric and ProfileName are not read, and CrossSection keeps the caller's value.
        /// </summary>
        public virtual int GetProfileItemCrossSection(string ProfileName, int isParemetric, ref dotcatProfileItemCrossSection_t CrossSection)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }
        public virtual int ModifyProfileItemProperties(ref dotcatProfileItemPropertiesEnumerator_s ProfileItemProperties)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }
        public virtual int GetProfileItemPropertiesByTypeAndSubType(int Type, int SubType, ref dotcatProfileItemCrossSection_t CrossSection)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }

        /// <summary>
        /// Export members of the fake write no file; ExportFile is never read.
        /// </summary>
        public virtual int ExportProfileItemToFile(ref dotcatProfileItem_t pProfileItem, string ExportFile)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }
        public virtual int ExportProfileItemsToFile(ref dotcatProfileNames_t profileNames, string path, string fileName)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }

        public virtual int ExportProfileTreeToFile(ref dotcatProfileTreePath_t pProfileTreePath, string ExportFile)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }
        public virtual int ExportGetParametricProfilePrefixFromSubtype(ref dotcatProfileItem_t pProfileItem)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }
        public virtual int ExportGetProfileCrossSection(ref dotcatCrossSection_t pCrossSection)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }
        public virtual int ExportAddProfileItem(ref dotcatProfileItem_t pProfileItem, ref dotcatProfileName_t pNewName)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }
        public virtual int ExportCopyProfileItem(ref dotcatProfileItem_t pProfileItem, ref dotcatProfileName_t pNewName)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }
        public virtual int ExportGetParametricProfileTypeByPrefix(string pProfilePrefix, ref int rProfileType)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }
        public virtual int ExportGetProfileType(string pProfileName, ref int rProfileType)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }
        public virtual int ExportDeleteProfileItem(ref dotcatProfileItem_t pProfileItem)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }
        public virtual int ExportDeleteUserParametricProfileItem(ref dotcatProfileItem_t pProfileItem)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }
        public virtual int ExportModifyProfileItem(ref dotcatProfileItem_t pProfileItem)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }
        public virtual int ExportProfileItemProperties(ref dotcatProfileItemPropertiesEnumerator_s pProfileItemProperties)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }
        public virtual int ExportRenameProfileItem(ref dotcatProfileItem_t pProfileItem, ref dotcatProfileName_t pNewName)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }
        /// <summary>
        /// Both save variants return only the strategy's int; nothing is persisted.
        /// </summary>
        public virtual int ExportSaveProfileDatabase()
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }
        public virtual int ExportSaveProfileDatabaseNew()
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }
        /// <summary>
        /// The save point pair goes through Return&lt;bool&gt;, so its result is the strategy's
        /// bool value rather than an int status.
        /// </summary>
        public virtual bool ExportCreateSavePoint()
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<bool>();
        }
        public virtual bool ExportRollbackToSavePoint()
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<bool>();
        }
        public virtual int ExportImportLibraryProfilesFromFolder(string Path)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }
        /// <summary>
        /// The conflict list reference and its contents stay as the caller supplied them, because
        /// the fake neither reassigns pConflicts nor adds entries.
        /// </summary>
        public virtual int ExportInitializeImportProfilesFromFolder(ref dotcatImportItem_t item, ref List<object> pConflicts)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }
        public virtual int ExportFinalizeImportProfilesFromFolder(ref List<object> pConflicts)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }
        /// <summary>
        /// The fully qualified List&lt;object&gt; here is the same type as the List&lt;object&gt;
        /// used by the neighbouring import members.
        /// </summary>
        public virtual bool ExportFinalizeImportProfilesFromFolderWithoutSave(ref System.Collections.Generic.List<object> pConflicts)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<bool>();
        }
        public virtual int ExportImportParametricProfilesFromFolder(string Path)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }
        public virtual int ExportImportMaterialsFromFolder(string Path)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }
        public virtual int ExportImportCustomComponentsFromPath(string Path)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }
        public virtual int ExportImportCustomComponentsFromPathWithUpdateCheck(string Path, bool ForcedUpdate)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }
        public virtual int ExportImportRebarsFromFolder(string Path)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }
        public virtual int ExportImportMeshesFromFolder(string Path)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }
        public virtual int ExportImportBoltAssembliesFromFolder(string Path)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }
        /// <summary>
        /// pMaterialEnumerator is not populated, so a caller iterating it afterwards sees only what
        /// it held before the call.
        /// </summary>
        public virtual int ExportEnumerateMaterials(ref dotcatMaterialItemEnumerator_t pMaterialEnumerator)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }
        public virtual int ExportSelectMaterialItem(ref dotcatMaterialItem_t pMaterialItem)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }
        public virtual int ExportMaterialNameMaxLength()
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }
        public virtual int ExportInsertMaterialItem(ref dotcatMaterialItem_t materialItem)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }
        public virtual int ExportModifyMaterialItem(ref dotcatMaterialItem_t materialItem)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }
        public virtual int ExportDeleteMaterialItem(ref dotcatMaterialItem_t pMaterialItem)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }
        public virtual int ExportMaterialExists(ref dotcatMaterialItem_t pMaterialItem)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }

        public virtual int ExportMaterialItemToFile(ref dotcatMaterialItem_t pMaterialItem, string ExportFile)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }

        public virtual int ExportEnumerateBolts(ref dotcatBoltItemEnumerator_t pBoltEnumerator)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }
        /// <summary>
        /// BoltLengths is left untouched, so a caller that passed an empty list still has an empty
        /// list afterwards.
        /// </summary>
        public virtual int ExportEnumerateBoltLengths(string Grade, double Size, ref List<double> BoltLengths)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }
        public virtual int ExportBoltAssemblyToFile(ref dotcatBoltItemExport_t pBoltItemExport)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }

        public virtual int ExportRebarToFile(ref dotcatRebarItemExport_t pRebarItemExport)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }

        public virtual int ExportMeshToFile(ref dotcatMeshItemExport_t pMeshItemExport)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }

        public virtual int EnumerateShapes(ref dotcatShapeEnumerator_t pShapeEnumerator)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }
        public virtual int ExportEnumeratePrinters(ref dotcatPrinterItemEnumerator_t pPrinterEnumerator)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }
        public virtual int ExportEnumerateComponents(ref dotcatComponentItemEnumerator_t pComponentEnumerator)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }
        public virtual int ExportCustomComponentItemToFile(ref dotcatComponentName_t pComponentItem, string ExportFile)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }

        public virtual int ExportShapeItemToFile(ref dotcatShape_t pShapeItem, string ExportFile)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }

        public virtual int ExportEnumerateUserProperties(ref dotcatUserPropertyItemEnumerator_t pUserPropertyEnumerator)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }
        public virtual int ExportGetTranslatedOptionLabels(ref dotcatUserPropertyOption2_t userPropertyOption2)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }
        public virtual int ExportInsertUserPropertyItem(ref dotcatUserPropertyItem_t pUserPropertyItem)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }
        public virtual int ExportModifyUserPropertyItem(ref dotcatUserPropertyItem_t pUserPropertyItem)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }
        public virtual int ExportDeleteUserPropertyItem(ref dotcatUserPropertyItem_t pUserPropertyItem)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }
        public virtual int ExportSelectUserPropertyItem(ref dotcatUserPropertyItem_t pUserPropertyItem)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }
        public virtual int ExportSelectUserPropertyItemObjectTypes(ref dotcatUserPropertyItemObjectTypes_t pUserPropertyItemObjectTypes)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }
        public virtual int ExportUserPropertyItemObjectTypeOperation(ref dotcatUserPropertyItemObjectTypeOperation_t pUserPropertyItemObjectTypeOperation)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }
        public virtual int ExportConvertFabricatorProfilesAndMaterialsToTS(ref dotcatFabricatorDataFilePaths_t DataFilePaths)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }
        /// <summary>
        /// Path keeps the caller's value; the fake supplies no model path.
        /// </summary>
        public virtual int ExportGetModelPath(ref string Path)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }

        /// <summary>
        /// Neither entry nor shape is read or written; only the strategy's int comes back.
        /// </summary>
        public virtual int ImportShape(ref dotcatShapeImport_t entry, ref dotcatShape_t shape)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }

        public virtual int SelectShape(ref dotcatShape_t vo)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }

        public virtual int DeleteShape(ref dotcatShape_t vo)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }

        /// <summary>
        /// pResultShape is not written and AllowGeoDuplicates has no effect.
        /// </summary>
        public virtual int InsertShape(ref dotcatShape_t input, ref dotcatShape_t pResultShape, bool AllowGeoDuplicates)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }

        public virtual int GetShapeByGuid(ref dotcatShape_t shape, string shapeGuid)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }

        /// <summary>
        /// The existence checks return the strategy's int for every geohash or name, so they cannot
        /// tell a present shape from an absent one.
        /// </summary>
        public virtual int ShapeExists(string geohash)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }

        public virtual int ShapeExistsByName(string name)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }

        public virtual int ModifyShape(ref dotcatShape_t input, ref dotcatShape_t result)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }

        /// <summary>
        /// pIsSolid keeps the caller's value, so a test that reads it must set it beforehand or
        /// override this member.
        /// </summary>
        public virtual int CleanAndModifyShape(ref dotcatShape_t pInput, ref dotcatShapeCleanParams_t cleaningParams, ref bool pIsSolid)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }

        public virtual int CleanAndModifyShapeByName(string name, ref dotcatShapeCleanParams_t cleaningParams, ref bool isSolid)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }

        public virtual int RenameShape(ref dotcatShape_t input, string Name)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }

        /// <summary>
        /// The last member of the fake; like the rest, it ignores its Name argument.
        /// </summary>
        public virtual int ShapeLocation(string Name)
        {
            ReturnStrategy returner = new ReturnStrategy();
            return returner.Return<int>();
        }
    }

    /// <summary>
    /// Closing the generic over RaiseNotImplementedStrategy gives a fake whose every inherited
    /// member answers through that strategy. Tests derive from it and override only the members
    /// they expect to be called.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class DelegateFake : GenericDelegateFake<GarlaDor.RemotingHelper.RaiseNotImplementedStrategy>
    {
        /// <summary>
        /// The constructor only chains to the base class, which declares no constructor and so uses
        /// the implicit parameterless one.
        /// </summary>
        public DelegateFake() : base() { }
    }

    /// <summary>
    /// Holds the single proxy through which the rest of the code reaches the current ICDelegate: a
    /// remote service, a test double, or the fake installed on deactivation.
    /// </summary>
    internal static class DelegateProxy
    {
        /// <summary>
        /// The static constructor runs once, on the first use of any DelegateProxy member, and
        /// reads AreWeUnitTesting.Value at that moment. This code does not pass later changes of
        /// the flag to the proxy it has already built.
        /// </summary>
        static DelegateProxy()
        {
            // The proxy gets three arguments: the remoting channel name from Remoter, a factory
            // that wraps a resolved ICDelegate and a FormWrapperFunctionality into a
            // CDelegateWrapper, and the unit-testing flag as it stands at construction.
            proxy = new GarlaDor.RemotingHelper.GenericDelegateProxy<ICDelegate, CDelegate>(Remoter.ChannelName,
                (ICDelegate i, GarlaDor.Internal.FormWrapperFunctionality wf) => { return new CDelegateWrapper(i, wf); },
                GarlaDor.GarlaDorInternal.AreWeUnitTesting.Value);
        }

        /// <summary>
        /// Reads and writes go straight to the proxy's Delegate. The setter is internal, so only
        /// code in this assembly, such as CDelegateSetter and DeactivateInterface, can swap the
        /// implementation.
        /// </summary>
        public static ICDelegate Delegate
        {
            get { return proxy.Delegate; }
            internal set { proxy.Delegate = value; }
        }

        /// <summary>
        /// Exposed under the callback name given in the attribute; Param is not used.
        /// </summary>
        [Callback("GarlaDor.Catalogs.DeactivateInterface")]
        public static int DeactivateInterface(string Param)
        {
            // The delegate is swapped before the services are disposed, so any call that reads
            // Delegate after this line reaches a fake returning strategy defaults rather than a
            // disposed remoting service.
            Delegate = new GenericDelegateFake<GarlaDor.RemotingHelper.ReturnDefaultStrategy>();
            // Remoter's service is disposed first, then the helper's, and both come after the swap
            // above.
            Remoter.DisposeService();
            GarlaDor.Internal.RemotingProxyHelper.DisposeService();
            // Always reports 1. There is no try block, so an exception from either dispose call
            // propagates instead of changing the return value.
            return 1;
        }

        /// <summary>
        /// Assigned only in the static constructor and readonly afterwards: the proxy object itself
        /// is never replaced, only its Delegate.
        /// </summary>
        static readonly GarlaDor.RemotingHelper.GenericDelegateProxy<ICDelegate, CDelegate> proxy;
    }

    [Serializable]
    static public class CDelegateSetter
    {
        /// <summary>
        /// Installs a test implementation. Passing null turns test mode back off and hands null to
        /// the proxy's Delegate setter.
        /// </summary>
        static public void SetInstanceForUnitTesting(ICDelegate cdelegate)
        {
            // The flag is set before DelegateProxy.Delegate is touched. If this is the first use
            // of DelegateProxy, its static constructor therefore sees the updated flag when it
            // builds the proxy.
            GarlaDor.GarlaDorInternal.AreWeUnitTesting.Value = cdelegate != null;
            DelegateProxy.Delegate = cdelegate;
        }
    }
    #endregion

    public class DotNetProxy
    {
        /// <summary>
        /// Exposed under the callback name in the attribute; param is ignored.
        /// </summary>
        [Callback("RunDotNetCatalogProxy")]
        public static int Run(string param)
        {
            // Sets up the Remoter sandbox and returns 0, whereas the other callbacks here return
            // 1.
            Remoter.InitializeSandBox();
            return 0;
        }
    }


    [Serializable]
    public static class EventHandler
    {
        /// <summary>
        /// Dispatches catalog events by name; param carries the event name.
        /// </summary>
        [Callback("GarlaDor.CatalogInternal.EventHandler.OnEvent")]
        public static int OnEvent(string param)
        {
            // The string == comparison is ordinal and case-sensitive. Any other value, including
            // null, falls through without action.
            if (param == "OnShapeCatalogChanged")
            {
                ShapeHandler.TriggerShapeCatalogChanged();
            }
            // Returns 1 whether or not the event name was recognised, so callers cannot use this
            // value to tell a handled event from an ignored one.
            return 1;
        }
    }
}
