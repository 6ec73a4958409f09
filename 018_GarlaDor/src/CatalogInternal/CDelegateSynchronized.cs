/*
 * Connects managed callers to the native catalog library. A long list of P/Invoke declarations
 * covers profiles, cross sections, materials, bolts, rebars, meshes, shapes, components, user
 * properties and folder imports, and most public methods forward to one of them and return its int
 * status unchanged. A few methods translate between managed lists and fixed-size native buffers:
 * import conflicts move in windows of at most 100 entries, shape enumeration goes through an
 * unmanaged buffer owned by the nested CoTaskMemN helper, and finishes and the model path are read
 * out of native memory as strings. The same class implements ISynchronizeInvoke by queuing
 * delegates through DotNetKit.Synchronize, and its ref-taking EndInvoke overloads return the
 * updated first argument once the queued call has run.
 */
namespace GarlaDor.CatalogInternal
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.InteropServices;
	using System.Diagnostics;
	using System.Text;
	using System.Security;

	using GarlaDor;
	using GarlaDor.Catalogs;
	using GarlaDor.Model;

	// AutoDual with a fixed Guid exposes the public members to COM as a dual interface whose
	// layout follows those members, so removing, reordering or changing the signature of a public
	// member changes what COM clients bind to. The class serves two roles: ISynchronizeInvoke for
	// moving work onto the DotNetKit synchronization thread, and ICDelegate for the catalog
	// operations.
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("5F18D19C-B831-465A-8E7E-2D3D54E6EDFC")]
#pragma warning disable CA1822 // Method does not access instance data and can be marked as static (Making this static would break binary/API backward compatibility)
	public sealed class CDelegateSynchronized : System.ComponentModel.ISynchronizeInvoke, ICDelegate
#pragma warning restore CA1822 // Method does not access instance data and can be marked as static
	{
		/// <summary>
		/// When false, InvokeRequired reports false on every thread, so callers run work directly
		/// instead of queuing it.
		/// </summary>
		private bool AKitSynchronization = true;

		/// <summary>
		/// Every import from here through dotcatRenameShape uses the default calling convention and
		/// returns an int status that most wrappers below pass back unchanged; ref structure
		/// parameters let the native side read and fill the caller's structure in place.
		/// </summary>
		[DllImport("garlador_application.dll")]
		public static extern int dotcatExportEnumerateProfiles(ref dotcatProfileItemEnumerator_t pProfileEnumerator);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatExportSelectProfileItem(ref dotcatProfileItem_t pProfileItem);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatExportSelectParametricProfileItemByPrefix(ref dotcatProfileItem_t pProfileItem);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatExportSelectParametricProfileItemByTypeAndSubType(ref dotcatProfileItem_t pProfileItem);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatExportSelectParametricProfileItemByProfileName(ref dotcatProfileItem_t pProfileItem);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatExportSelectProfileItemByTypeAndSubType(int ProfileItemType, int ProfileItemSubType, int CrossSectionNumber, ref dotcatProfileItem_t rProfileItem);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatExportSelectProfileItemSubTypes(ref dotcatProfileItem_t pProfileItem, ref dotcatProfileItemSubTypeEnumerator_t pProfileItemSubTypeEnumerator);

		/// <summary>
		/// No CharSet is given on these imports, so string parameters use the default DllImport
		/// marshalling, which is ANSI.
		/// </summary>
		[DllImport("garlador_application.dll")]
		public static extern int dotcatAddCrossSection(string ProfileName, int CrossSectionNumber, double Location, int Type, int SubType);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatModifyCrossSection(string ProfileName, int CrossSectionNumber, double Location, int Type, int SubType);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatDeleteCrossSection(string ProfileName, int CrossSectionNumber);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatSetEquivalentType(string ProfileName, int CrossSectionNumber, int EquivalentType);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatGetProfileItemCrossSection(string ProfileName, int isParametric, ref dotcatProfileItemCrossSection_t CrossSection);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatModifyProfileItemProperties(ref dotcatProfileItemPropertiesEnumerator_s ProfileItemProperties);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatGetProfileItemPropertiesByTypeAndSubType(int Type, int SubType, ref dotcatProfileItemCrossSection_t CrossSection);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatExportProfileItemToFile(ref dotcatProfileItem_t pProfileItem, string ExportFile);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatExportProfileItemsToFile(ref dotcatProfileNames_t profileNames, string path, string fileName);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatExportProfileTreeToFile(ref dotcatProfileTreePath_t pProfileTreePath, string ExportFile);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatExportGetParametricProfilePrefixFromSubtype(ref dotcatProfileItem_t pProfileItem);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatExportGetProfileCrossSection(ref dotcatCrossSection_t pCrossSection);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatExportAddProfileItem(ref dotcatProfileName_t pNewName, ref dotcatProfileItem_t pProfileItem);
		
		[DllImport("garlador_application.dll")]
		public static extern int dotcatExportCopyProfileItem(ref dotcatProfileItem_t pProfileItem, ref dotcatProfileName_t pNewName);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatExportGetParametricProfileTypeByPrefix(string pProfilePrefix, ref int rProfileType);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatExportGetProfileType(string pProfileName, ref int rProfileType);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatExportDeleteProfileItem(ref dotcatProfileItem_t pProfileItem);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatExportDeleteUserParametricProfileItem(ref dotcatProfileItem_t pProfileItem);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatExportModifyProfileItem(ref dotcatProfileItem_t pProfileItem);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatExportProfileItemProperties(ref dotcatProfileItemPropertiesEnumerator_s pProfileItemProperties);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatExportRenameProfileItem(ref dotcatProfileName_t pNewName, ref dotcatProfileItem_t pProfileItem);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatExportSaveProfileDatabase();

		[DllImport("garlador_application.dll")]
		public static extern int dotcatExportSaveProfileDatabaseNew();

		[DllImport("garlador_application.dll")]
		public static extern int dotcatExportCreateSavePoint();

		[DllImport("garlador_application.dll")]
		public static extern int dotcatExportRollbackToSavePoint();

		[DllImport("garlador_application.dll")]
		public static extern int dotcatExportImportLibraryProfilesFromFolder(string Path);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatExportInitializeImportProfilesFromFolder(ref dotcatImportItem_t item);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatExportFinalizeImportProfilesFromFolder(ref dotcatImportItem_t item);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatExportFinalizeImportProfilesFromFolderWithoutSave(ref dotcatImportItem_t item);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatExportImportParametricProfilesFromFolder(string Path);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatExportImportMaterialsFromFolder(string Path);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatExportImportCustomComponentsFromPath(string Path);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatExportImportCustomComponentsFromPathWithUpdateCheck(string Path, bool ForcedUpdate);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatExportImportRebarsFromFolder(string Path);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatExportImportMeshesFromFolder(string Path);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatExportImportBoltAssembliesFromFolder(string Path);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatExportEnumerateMaterials(ref dotcatMaterialItemEnumerator_t pMaterialEnumerator);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatExportSelectMaterialItem(ref dotcatMaterialItem_t pMaterialItem);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatExportMaterialNameMaxLength();

		[DllImport("garlador_application.dll")]
		public static extern int dotcatExportInsertMaterialItem(ref dotcatMaterialItem_t materialItem);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatExportModifyMaterialItem(ref dotcatMaterialItem_t materialItem);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatExportDeleteMaterialItem(ref dotcatMaterialItem_t pMaterialItem);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatExportMaterialExists(ref dotcatMaterialItem_t pMaterialItem);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatExportMaterialItemToFile(ref dotcatMaterialItem_t pMaterialItem, string ExportFile);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatExportEnumerateBolts(ref dotcatBoltItemEnumerator_t pBoltEnumerator);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatExportEnumerateBoltLengths(ref dotcatBoltLengthEnumerator_t pBoltEnumerator);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatExportBoltAssemblyToFile(ref dotcatBoltItemExport_t pBoltItemExport);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatExportRebarToFile(ref dotcatRebarItemExport_t pRebarItemExport);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatExportMeshToFile(ref dotcatMeshItemExport_t pMeshItemExport);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatEnumerateShapes(ref dotcatInteropShapeEnumerator_t pShapeEnumerator);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatExportEnumeratePrinters(ref dotcatPrinterItemEnumerator_t pPrinterEnumerator);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatExportEnumerateComponents(ref dotcatComponentItemEnumerator_t pComponentEnumerator);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatExportCustomComponentItemToFile(ref dotcatComponentName_t pComponentItem, string ExportFile);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatExportShapeItemToFile(ref dotcatShape_t pShapeItem, string ExportFile);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatExportEnumerateUserProperties(ref dotcatUserPropertyItemEnumerator_t pUserPropertyEnumerator);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatExportGetTranslatedOptionLabels(ref dotcatUserPropertyOption2_t userPropertyOption2);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatExportInsertUserPropertyItem(ref dotcatUserPropertyItem_t pUserPropertyItem);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatExportModifyUserPropertyItem(ref dotcatUserPropertyItem_t pUserPropertyItem);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatExportDeleteUserPropertyItem(ref dotcatUserPropertyItem_t pUserPropertyItem);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatExportSelectUserPropertyItem(ref dotcatUserPropertyItem_t pUserPropertyItem);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatExportSelectUserPropertyItemObjectTypes(ref dotcatUserPropertyItemObjectTypes_t pUserPropertyItemObjectTypes);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatExportUserPropertyItemObjectTypeOperation(ref dotcatUserPropertyItemObjectTypeOperation_t pObjectTypeUserPropertyItemOperation);

		/// <summary>
		/// Unlike its neighbours this import takes the paths structure by value, so the native side
		/// works on a copy.
		/// </summary>
		[DllImport("garlador_application.dll")]
		public static extern int dotExportConvertFabricatorProfilesAndMaterialsToTS(dotcatFabricatorDataFilePaths_t FabricatorDataFilePaths);

		/// <summary>
		/// Private because ExportGetModelPath is its sole caller; the StringBuilder is marshalled
		/// as a writable character buffer the native side writes into.
		/// </summary>
		[DllImport("garlador_application.dll")]
		private static extern int dotdiaGetModelPath(StringBuilder Path);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatImportShape(ref dotcatShapeImport_t pEntry, ref dotcatShape_t pShape);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatShapeLocation(string Name);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatSelectShape(ref dotcatShape_t pShape);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatDeleteShape(ref dotcatShape_t pShape);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatInsertShape(ref dotcatShape_t pInput, ref dotcatShape_t pResultShape, bool AllowGeoDuplicates);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatGetShapeByGuid(ref dotcatShape_t shape, string shapeGuid);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatShapeExists(string GeoHash);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatShapeExistsByName(string Name);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatModifyShape(ref dotcatShape_t pInput, ref dotcatShape_t pResultShape);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatCleanAndModifyShape(ref dotcatShape_t pInput, ref dotcatShapeCleanParams_t cleaningParams, ref bool pIsSolid);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatCleanAndModifyShapeByName(string name, ref dotcatShapeCleanParams_t cleaningParam, ref bool pIsSolids);

		[DllImport("garlador_application.dll")]
		public static extern int dotcatRenameShape(ref dotcatShape_t pShape, string Name);

		/// <summary>
		/// Cdecl, unlike the imports above, and with the unmanaged-code security check suppressed;
		/// the native side hands back two parallel arrays of string pointers and one shared length,
		/// which ExportFinishList converts and releases.
		/// </summary>
		[DllImport("GarlaDor_application.dll", CallingConvention = CallingConvention.Cdecl)]
		[SuppressUnmanagedCodeSecurity]
		unsafe private static extern void tsReadFinishes(
			out char** finishes,
			out char** descriptions,
			out int length);


		// This constructor must be used in default application domain to make callbacks work.
		// See TS-11021.
		public CDelegateSynchronized()
		{
			// Domains whose friendly name starts with "test-domain-" or "domain-" return early and
			// skip the check, so the object can be created there; in every other domain it must be
			// the default one.
			AppDomain domain = AppDomain.CurrentDomain;
			if (domain.FriendlyName.StartsWith("test-domain-") ||
			    domain.FriendlyName.StartsWith("domain-"))
			{
				return;
			}
			// This is Trace.Assert rather than Debug.Assert, so the check is compiled into release
			// builds as well.
			Trace.Assert(AppDomain.CurrentDomain.IsDefaultAppDomain(), "CDelegateSynchronized must be instantiated in default application domain");
		}

		/// <summary>
		/// Follows the ISynchronizeInvoke contract: callers test this and, when it is true, route
		/// the work through Invoke or BeginInvoke so it runs on the DotNetKit synchronization
		/// thread; when false they call directly.
		/// </summary>
		public bool InvokeRequired
		{
			get
			{
				// With AKitSynchronization false the caller's own thread is always reported as
				// acceptable, whichever thread that is.
				if (AKitSynchronization == false)
				{
					// When PT is in use we should not touch the MainWindow from the MT thread.
					//   This avoids cross-thread operation not valid from happening, which
					//   could happen due to MessageBoxes being shown after exceptions, for example.
					return false;
				}

				// return false if already in synchronization thread
				return !DotNetKit.Synchronize.RunningInSynchronizationThread();
			}
		}

		/// <summary>
		/// Wraps the delegate and its argument array in a DotNetKit.AsyncResult and queues it
		/// without waiting; that same object is the handle that EndInvoke and the ref overloads
		/// below take, and they read its Args after the call.
		/// </summary>
		public IAsyncResult BeginInvoke(Delegate method, object[] args)
		{
			DotNetKit.AsyncResult result = new DotNetKit.AsyncResult(method, args);
			DotNetKit.Synchronize.Enqueue(result);
			return result;
		}

		/// <summary>
		/// Blocks on the result's wait handle until the queued call has run, then returns its
		/// return value; a result that is not a DotNetKit.AsyncResult makes the cast throw
		/// InvalidCastException after the wait.
		/// </summary>
		public object EndInvoke(IAsyncResult result)
		{
			result.AsyncWaitHandle.WaitOne();
			return((DotNetKit.AsyncResult)(object)result).Result;
		}

		/// <summary>
		/// Synchronous form: it queues the call and waits for it, so the calling thread stays
		/// blocked until the delegate has run.
		/// </summary>
		public object Invoke(Delegate method, object[] args)
		{
			IAsyncResult result = BeginInvoke(method, args);
			return EndInvoke(result);
		}

	/// <summary>
	/// For delegates that take their structure by ref: after waiting, the updated enumerator is
	/// read from slot 0 of the argument array, not from the caller's variable, so the call must
	/// have been queued with that structure as its first argument; any other type in slot 0 makes
	/// the cast throw InvalidCastException.
	/// </summary>
	public object EndInvoke(ref dotcatProfileItemEnumerator_t pEnumerator, IAsyncResult result)
	{
		result.AsyncWaitHandle.WaitOne();
		DotNetKit.AsyncResult AsyncResult = (DotNetKit.AsyncResult)(object)result;
		object[] Args = AsyncResult.Args;
		pEnumerator = (dotcatProfileItemEnumerator_t)Args[0];
		return AsyncResult.Result;
	}

	/// <summary>
	/// Same write-back pattern as the profile enumerator overload, for a single profile item in
	/// slot 0.
	/// </summary>
	public object EndInvoke(ref dotcatProfileItem_t pProfileItem, IAsyncResult result)
	{
		result.AsyncWaitHandle.WaitOne();
		DotNetKit.AsyncResult AsyncResult = (DotNetKit.AsyncResult)(object)result;
		object[] Args = AsyncResult.Args;
		pProfileItem = (dotcatProfileItem_t)Args[0];
		return AsyncResult.Result;
	}

	/// <summary>
	/// Same write-back pattern, for a material enumerator in slot 0.
	/// </summary>
	public object EndInvoke(ref dotcatMaterialItemEnumerator_t pEnumerator, IAsyncResult result)
	{
		result.AsyncWaitHandle.WaitOne();
		DotNetKit.AsyncResult AsyncResult = (DotNetKit.AsyncResult)(object)result;
		object[] Args = AsyncResult.Args;
		pEnumerator = (dotcatMaterialItemEnumerator_t)Args[0];
		return AsyncResult.Result;
	}

	/// <summary>
	/// Same write-back pattern, for a bolt enumerator in slot 0.
	/// </summary>
	public object EndInvoke(ref dotcatBoltItemEnumerator_t pEnumerator, IAsyncResult result)
	{
		result.AsyncWaitHandle.WaitOne();
		DotNetKit.AsyncResult AsyncResult = (DotNetKit.AsyncResult)(object)result;
		object[] Args = AsyncResult.Args;
		pEnumerator = (dotcatBoltItemEnumerator_t)Args[0];
		return AsyncResult.Result;
	}

	/// <summary>
	/// Same write-back pattern, for the managed shape enumerator in slot 0 (the form
	/// EnumerateShapes fills, not the interop form).
	/// </summary>
	public object EndInvoke(ref dotcatShapeEnumerator_t pEnumerator, IAsyncResult result)
	{
		result.AsyncWaitHandle.WaitOne();
		DotNetKit.AsyncResult AsyncResult = (DotNetKit.AsyncResult)(object)result;
		object[] Args = AsyncResult.Args;
		pEnumerator = (dotcatShapeEnumerator_t)Args[0];
		return AsyncResult.Result;
	}

	/// <summary>
	/// Same write-back pattern, for a printer enumerator in slot 0.
	/// </summary>
	public object EndInvoke(ref dotcatPrinterItemEnumerator_t pEnumerator, IAsyncResult result)
	{
		result.AsyncWaitHandle.WaitOne();
		DotNetKit.AsyncResult AsyncResult = (DotNetKit.AsyncResult)(object)result;
		object[] Args = AsyncResult.Args;
		pEnumerator = (dotcatPrinterItemEnumerator_t)Args[0];
		return AsyncResult.Result;
	}

	/// <summary>
	/// Plain pass-through: the native call fills the caller's enumerator in place and its status is
	/// returned untouched, as in the wrappers that follow.
	/// </summary>
	public int ExportEnumerateProfiles(ref dotcatProfileItemEnumerator_t pProfileEnumerator)
		{
			return dotcatExportEnumerateProfiles(ref pProfileEnumerator);
		}

		public int ExportSelectProfileItem(ref dotcatProfileItem_t pProfileItem)
		{
			return dotcatExportSelectProfileItem(ref pProfileItem);
		}

		public int ExportSelectParametricProfileItemByPrefix(ref dotcatProfileItem_t pProfileItem)
		{
			return dotcatExportSelectParametricProfileItemByPrefix(ref pProfileItem);
		}

		public int ExportSelectParametricProfileItemByTypeAndSubType(ref dotcatProfileItem_t pProfileItem)
		{
			return dotcatExportSelectParametricProfileItemByTypeAndSubType(ref pProfileItem);
		}

		public int ExportSelectParametricProfileItemByProfileName(ref dotcatProfileItem_t pProfileItem)
		{
			return dotcatExportSelectParametricProfileItemByProfileName(ref pProfileItem);
		}

		/// <summary>
		/// Type, subtype and cross-section number go by value; only the profile item comes back
		/// through the ref.
		/// </summary>
		public int ExportSelectProfileItemByTypeAndSubType(int ProfileItemType, int ProfileItemSubType, int CrossSectionNumber, ref dotcatProfileItem_t rProfileItem)
		{
			return dotcatExportSelectProfileItemByTypeAndSubType(ProfileItemType, ProfileItemSubType, CrossSectionNumber, ref rProfileItem);
		}

		/// <summary>
		/// Both structures go by ref, so the native side can read the item and fill the subtype
		/// enumerator in the same call.
		/// </summary>
		public int ExportSelectProfileItemSubTypes(ref dotcatProfileItem_t pProfileItem, ref dotcatProfileItemSubTypeEnumerator_t pProfileItemSubTypeEnumerator)
		{
			return dotcatExportSelectProfileItemSubTypes(ref pProfileItem, ref pProfileItemSubTypeEnumerator);
		}

		public int AddCrossSection(string ProfileName, int CrossSectionNumber, double Location, int Type, int SubType)
		{
			return dotcatAddCrossSection(ProfileName, CrossSectionNumber, Location, Type, SubType);
		}

		public int ModifyCrossSection(string ProfileName, int CrossSectionNumber, double Location, int Type, int SubType)
		{
			return dotcatModifyCrossSection(ProfileName, CrossSectionNumber, Location, Type, SubType);
		}

		public int DeleteCrossSection(string ProfileName, int CrossSectionNumber)
		{
			return dotcatDeleteCrossSection(ProfileName, CrossSectionNumber);
		}

		public int SetEquivalentType(string ProfileName, int CrossSectionNumber, int EquivalentType)
		{
			return dotcatSetEquivalentType(ProfileName, CrossSectionNumber, EquivalentType);
		}

		public int GetProfileItemCrossSection(string ProfileName, int isParametric, ref dotcatProfileItemCrossSection_t CrossSection)
		{
			return dotcatGetProfileItemCrossSection(ProfileName, isParametric, ref CrossSection);
		}

		public int ModifyProfileItemProperties(ref dotcatProfileItemPropertiesEnumerator_s ProfileItemProperties)
		{
			return dotcatModifyProfileItemProperties(ref ProfileItemProperties);
		}

		public int GetProfileItemPropertiesByTypeAndSubType(int Type, int SubType, ref dotcatProfileItemCrossSection_t CrossSection)
		{
			return dotcatGetProfileItemPropertiesByTypeAndSubType(Type, SubType, ref CrossSection);
		}

		public int ExportProfileItemToFile(ref dotcatProfileItem_t pProfileItem, string ExportFile)
		{
			return dotcatExportProfileItemToFile(ref pProfileItem, ExportFile);
		}

		public int ExportProfileItemsToFile(ref dotcatProfileNames_t profileNames, string path, string fileName)
		{
			return dotcatExportProfileItemsToFile(ref profileNames, path, fileName);
		}

		public int ExportProfileTreeToFile(ref dotcatProfileTreePath_t pProfileTreePath, string ExportFile)
		{
			return dotcatExportProfileTreeToFile(ref pProfileTreePath, ExportFile);
		}

		public int ExportGetParametricProfilePrefixFromSubtype(ref dotcatProfileItem_t pProfileItem)
		{
			return dotcatExportGetParametricProfilePrefixFromSubtype(ref pProfileItem);
		}

		public int ExportGetProfileCrossSection(ref dotcatCrossSection_t pCrossSection)
		{
			return dotcatExportGetProfileCrossSection(ref pCrossSection);
		}

		/// <summary>
		/// The native export takes the new name first and the item second; this wrapper keeps the
		/// interface order (item, name) and swaps them at the call.
		/// </summary>
		public int ExportAddProfileItem(ref dotcatProfileItem_t pProfileItem, ref dotcatProfileName_t pNewName)
		{
			return dotcatExportAddProfileItem(ref pNewName, ref pProfileItem);
		}

		public int ExportCopyProfileItem(ref dotcatProfileItem_t pProfileItem, ref dotcatProfileName_t pNewName)
		{
			return dotcatExportCopyProfileItem(ref pProfileItem, ref pNewName);
		}

		public int ExportGetParametricProfileTypeByPrefix(string pProfilePrefix, ref int rProfileType)
		{
			return dotcatExportGetParametricProfileTypeByPrefix(pProfilePrefix, ref rProfileType);
		}

		public int ExportGetProfileType(string pProfileName, ref int rProfileType)
		{
			return dotcatExportGetProfileType(pProfileName, ref rProfileType);
		}

		public int ExportDeleteProfileItem(ref dotcatProfileItem_t pProfileItem)
		{
			return dotcatExportDeleteProfileItem(ref pProfileItem);
		}

		public int ExportDeleteUserParametricProfileItem(ref dotcatProfileItem_t pProfileItem)
		{
			return dotcatExportDeleteUserParametricProfileItem(ref pProfileItem);
		}

		public int ExportModifyProfileItem(ref dotcatProfileItem_t pProfileItem)
		{
			return dotcatExportModifyProfileItem(ref pProfileItem);
		}

		public int ExportProfileItemProperties(ref dotcatProfileItemPropertiesEnumerator_s pProfileItemProperties)
		{
			return dotcatExportProfileItemProperties(ref pProfileItemProperties);
		}
		
		
		/// <summary>
		/// Reads the whole finish table in one native call and pairs each finish name with the
		/// description at the same index.
		/// </summary>
		public unsafe List<Tuple<string, string>> ExportFinishList()
		{
			char** finishes;
			char** descriptions;
			int length;

			tsReadFinishes(out finishes, out descriptions, out length);
			var finishNames = new List<Tuple<string, string>>();

			
			// With a length of zero the loop is skipped and an empty list is returned, but both
			// arrays are still passed to FreeCoTaskMem below.
			for (int i = 0; i < length; i++)
			{
				// Each entry is read as a null-terminated ANSI string, whatever the char** type of
				// the pointer arrays suggests.
				string finishName = Marshal.PtrToStringAnsi(new IntPtr(finishes[i]));
				string description = Marshal.PtrToStringAnsi(new IntPtr(descriptions[i]));
				finishNames.Add(new Tuple<string, string>(finishName,description));
			}

			// Only the two pointer arrays go to FreeCoTaskMem, so the native side has to allocate
			// them with the COM task allocator; the strings they point to are not released here.
			Marshal.FreeCoTaskMem((IntPtr)finishes);
			Marshal.FreeCoTaskMem((IntPtr)descriptions);
			return finishNames;
		}

		/// <summary>
		/// As in ExportAddProfileItem, the native export takes the name first, so the arguments are
		/// swapped at the call.
		/// </summary>
		public int ExportRenameProfileItem(ref dotcatProfileItem_t pProfileItem, ref dotcatProfileName_t pNewName)
		{
			return dotcatExportRenameProfileItem(ref pNewName, ref pProfileItem);
		}

		public int ExportSaveProfileDatabase()
		{
			return dotcatExportSaveProfileDatabase();
		}

		public int ExportSaveProfileDatabaseNew()
		{
			return dotcatExportSaveProfileDatabaseNew();
		}

		/// <summary>
		/// Any nonzero native status counts as success and zero becomes false.
		/// </summary>
		public bool ExportCreateSavePoint()
		{
			return (dotcatExportCreateSavePoint() != 0);
		}

		/// <summary>
		/// Same nonzero-to-true mapping as ExportCreateSavePoint.
		/// </summary>
		public bool ExportRollbackToSavePoint()
		{
			return (dotcatExportRollbackToSavePoint() != 0);
		}


		public int ExportImportLibraryProfilesFromFolder(string Path)
		{
			return dotcatExportImportLibraryProfilesFromFolder(Path);
		}

		/// <summary>
		/// Gathers the import conflicts batch by batch into pConflicts, using item both as input
		/// and as the cursor that carries IndexToStart between native calls.
		/// </summary>
		public int ExportInitializeImportProfilesFromFolder(ref dotcatImportItem_t item, ref List<object> pConflicts)
		{
			// Becomes 1 once the native call has returned a positive status at least once; it
			// stays 0 if the first call returns zero or less.
			int ReturnValue = 0;
			// Clearing first means the list ends up holding only the conflicts gathered by this
			// call.
			pConflicts.Clear();
			// Each positive return leaves a batch in the fixed conflict array; the loop calls
			// again until the status is zero or less or the break below fires.
			while (dotcatExportInitializeImportProfilesFromFolder(ref item) > 0)
			{
				ReturnValue = 1;
				// We need to get the new conflicts at IndexToStart...maximum limit , The ConflictItem array size is only 100
				for (int i = item.IndexToStart, k = 0; (k < item.nConflictItems - i) && (k < 100); ++k)
				{
					// i is fixed at the batch's start index, so each pass copies
					// min(nConflictItems − start, 100) entries from array slot 0 onward: with 250
					// conflicts and a start of 0, the first pass copies 100 and leaves
					// IndexToStart at 100, the second copies 100 more, and the third copies 50.
					ConflictItem conflictItem = new ConflictItem();
					// Native integer codes are cast straight into the ConflictItem enums, so both
					// sides must keep the same numbering.
					conflictItem.Action = (ConflictItem.ActionEnum)item.aConflictItems[k].Action;
					conflictItem.State = (ConflictItem.StateEnum)item.aConflictItems[k].State;
					conflictItem.Identifier = item.aConflictItems[k].aIdentifier;
					conflictItem.ItemType = item.aConflictItems[k].aItemType;
					pConflicts.Add(conflictItem);
					// The advanced IndexToStart stays in item, so the next native call receives
					// the count of conflicts already copied.
					item.IndexToStart++;
				}

				// Ends the loop with whatever conflicts were gathered so far still in the list.
				if (item.ConflictsTransferred > 0) break; // User selected 'Cancel'
			}

			return ReturnValue;
		}

		/// <summary>
		/// Sends the caller's resolved conflicts back to the native side in windows of 100: the
		/// first window is filled up front, then the same array is refilled from IndexToStart after
		/// each positive return.
		/// </summary>
		public int ExportFinalizeImportProfilesFromFolder(ref List<object> pConflicts)
		{
			int ReturnValue = 0;

			// Set the Starting index and the total count.
			var item = new dotcatImportItem_t();
			// When the new item carries no array, a 100-slot buffer is created to match the fixed
			// native size.
			if (item.aConflictItems == null) item.aConflictItems = new dotcatConflictItem_t[100];
			// The total is sent, not the window size, so it can exceed 100 even though only 100
			// slots are filled.
			item.nConflictItems = pConflicts.Count;
			for (int i = 0; (i < pConflicts.Count) && (i < 100); ++i)
			{
				// Entries that are not ConflictItem leave their slot at its default values.
				ConflictItem conflictItem = pConflicts[i] as ConflictItem;
				if (conflictItem != null)
				{
					item.aConflictItems[i].Action = (int)conflictItem.Action;
					item.aConflictItems[i].State = (int)conflictItem.State;
					item.aConflictItems[i].aIdentifier = conflictItem.Identifier;
					item.aConflictItems[i].aItemType = conflictItem.ItemType;
				}
			}

			// Each positive return leads to another window being prepared; the loop ends when the
			// status is zero or less, or when one of the break conditions below holds.
			while (dotcatExportFinalizeImportProfilesFromFolder(ref item) > 0)
			{
				ReturnValue = 1;

				// The conflict array is outdated, refresh with the new indices
				if (item.ConflictsTransferred > 0 || item.IndexToStart >= item.nConflictItems) break; // User selected 'Cancel' or we are done
				// Refills the slots from 0 with pConflicts[IndexToStart + i]: with 250 conflicts
				// and IndexToStart at 100, slots 0–99 get conflicts 100–199; at 200, slots 0–49
				// get conflicts 200–249 and the check below stops the copy, leaving slots 50–99 as
				// they were.
				for (int i = 0; (i < item.nConflictItems) && (i < 100); ++i)
				{
					// Stops at the end of the list, because the loop bound uses the total count
					// rather than the number left after IndexToStart.
					if (item.IndexToStart+i >= pConflicts.Count) break;
					var conflictItem = pConflicts[item.IndexToStart+i] as ConflictItem;
					if (conflictItem != null)
					{
						item.aConflictItems[i].Action = (int)conflictItem.Action;
						item.aConflictItems[i].State = (int)conflictItem.State;
						item.aConflictItems[i].aIdentifier = conflictItem.Identifier;
						item.aConflictItems[i].aItemType = conflictItem.ItemType;
					}
				}
			}

			return ReturnValue;
		}

		/// <summary>
		/// Same windowed transfer as ExportFinalizeImportProfilesFromFolder, but through the
		/// WithoutSave native export, and it reports whether any call succeeded as a bool.
		/// </summary>
		public bool ExportFinalizeImportProfilesFromFolderWithoutSave(ref List<object> pConflicts)
		{
			bool ReturnValue = false;

			// Set the Starting index and the total count.
			var item = new dotcatImportItem_t();
			if (item.aConflictItems == null) item.aConflictItems = new dotcatConflictItem_t[100];
			item.nConflictItems = pConflicts.Count;
			for (int i = 0; (i < pConflicts.Count) && (i < 100); ++i)
			{
				ConflictItem conflictItem = pConflicts[i] as ConflictItem;
				if (conflictItem != null)
				{
					item.aConflictItems[i].Action = (int)conflictItem.Action;
					item.aConflictItems[i].State = (int)conflictItem.State;
					item.aConflictItems[i].aIdentifier = conflictItem.Identifier;
					item.aConflictItems[i].aItemType = conflictItem.ItemType;
				}
			}

			while (dotcatExportFinalizeImportProfilesFromFolderWithoutSave(ref item) > 0)
			{
				ReturnValue = true;

				// The conflict array is outdated, refresh with the new indices
				if (item.ConflictsTransferred > 0 || item.IndexToStart >= item.nConflictItems) break; // User selected 'Cancel' or we are done
				// Same refill from IndexToStart as in the saving variant, with the same
				// end-of-list check.
				for (int i = 0; (i < item.nConflictItems) && (i < 100); ++i)
				{
					if (item.IndexToStart+i >= pConflicts.Count) break;
					var conflictItem = pConflicts[item.IndexToStart+i] as ConflictItem;
					if (conflictItem != null)
					{
						item.aConflictItems[i].Action = (int)conflictItem.Action;
						item.aConflictItems[i].State = (int)conflictItem.State;
						item.aConflictItems[i].aIdentifier = conflictItem.Identifier;
						item.aConflictItems[i].aItemType = conflictItem.ItemType;
					}
				}
			}

			return ReturnValue;
		}

		public int ExportImportParametricProfilesFromFolder(string Path)
		{
			return dotcatExportImportParametricProfilesFromFolder(Path);
		}

		public int ExportImportMaterialsFromFolder(string Path)
		{
			return dotcatExportImportMaterialsFromFolder(Path);
		}

		public int ExportImportCustomComponentsFromPath(string Path)
		{
			return dotcatExportImportCustomComponentsFromPath(Path);
		}

		public int ExportImportCustomComponentsFromPathWithUpdateCheck(string Path, bool ForcedUpdate)
		{
			return dotcatExportImportCustomComponentsFromPathWithUpdateCheck(Path, ForcedUpdate);
		}

		public int ExportImportRebarsFromFolder(string Path)
		{
			return dotcatExportImportRebarsFromFolder(Path);
		}

		public int ExportImportMeshesFromFolder(string Path)
		{
			return dotcatExportImportMeshesFromFolder(Path);
		}

		public int ExportImportBoltAssembliesFromFolder(string Path)
		{
			return dotcatExportImportBoltAssembliesFromFolder(Path);
		}

		public int ExportEnumerateMaterials(ref dotcatMaterialItemEnumerator_t pMaterialEnumerator)
		{
			return dotcatExportEnumerateMaterials(ref pMaterialEnumerator);
		}

		public int ExportSelectMaterialItem(ref dotcatMaterialItem_t pMaterialItem)
		{
			return dotcatExportSelectMaterialItem(ref pMaterialItem);
		}

		public int ExportMaterialNameMaxLength()
		{
			return dotcatExportMaterialNameMaxLength();
		}

		public int ExportInsertMaterialItem(ref dotcatMaterialItem_t materialItem)
		{
			return dotcatExportInsertMaterialItem(ref materialItem);
		}

		public int ExportModifyMaterialItem(ref dotcatMaterialItem_t materialItem)
		{
			return dotcatExportModifyMaterialItem(ref materialItem);
		}

		public int ExportDeleteMaterialItem(ref dotcatMaterialItem_t pMaterialItem)
		{
			return dotcatExportDeleteMaterialItem(ref pMaterialItem);
		}

		public int ExportMaterialExists(ref dotcatMaterialItem_t pMaterialItem)
		{
			return dotcatExportMaterialExists(ref pMaterialItem);
		}

		public int ExportMaterialItemToFile(ref dotcatMaterialItem_t pMaterialItem, string ExportFile)
		{
			return dotcatExportMaterialItemToFile(ref pMaterialItem, ExportFile);
		}

		public int ExportEnumerateBolts(ref dotcatBoltItemEnumerator_t pBoltEnumerator)
		{
			return dotcatExportEnumerateBolts(ref pBoltEnumerator);
		}

		/// <summary>
		/// Builds a length enumerator from grade and size and, on a positive native status, appends
		/// every returned length to BoltLengths; the list is not cleared first, so lengths add up
		/// across calls that share one list.
		/// </summary>
		public int ExportEnumerateBoltLengths(string Grade, double Size, ref List<double> BoltLengths)
		{
			int ReturnValue = 0;
			var BoltItemEnumerator = new dotcatBoltLengthEnumerator_t();
			BoltItemEnumerator.BoltGrade.aName = Grade;
			BoltItemEnumerator.BoltSize = Size;
			// A status of zero or less leaves the list untouched and the method returns 0.
			if (dotcatExportEnumerateBoltLengths(ref BoltItemEnumerator) > 0)
			{
				for (int i = 0; i < BoltItemEnumerator.nBoltLengthItems; ++i)
					BoltLengths.Add(BoltItemEnumerator.aBoltItemLengths[i]);

				ReturnValue = 1;
			}
			return ReturnValue;
		}

		public int ExportBoltAssemblyToFile(ref dotcatBoltItemExport_t pBoltItemExport)
		{
			return dotcatExportBoltAssemblyToFile(ref pBoltItemExport);
		}

		public int ExportRebarToFile(ref dotcatRebarItemExport_t pRebarItemExport)
		{
			return dotcatExportRebarToFile(ref pRebarItemExport);
		}

		public int ExportMeshToFile(ref dotcatMeshItemExport_t pMeshItemExport)
		{
			return dotcatExportMeshToFile(ref pMeshItemExport);
		}

		/// <summary>
		/// Copies the paging state from the caller's enumerator into the interop form, lets the
		/// native side fill an unmanaged buffer, then converts that buffer into a managed list and
		/// copies the paging state back, so callers page by calling again with the returned
		/// IndexToStart and MoreShapesLeft.
		/// </summary>
		public int EnumerateShapes(ref dotcatShapeEnumerator_t pShapeEnumerator)
		{
			int result = 0;

			dotcatInteropShapeEnumerator_t shapeEnumerator = new dotcatInteropShapeEnumerator_t();
			shapeEnumerator.ClientId = pShapeEnumerator.ClientId;
			// The chunk size is set here rather than taken from the caller, and the buffer below
			// is sized from it.
			shapeEnumerator.MaxChunkSize = 100;
			shapeEnumerator.nShapes = pShapeEnumerator.nShapes;
			shapeEnumerator.MoreShapesLeft = pShapeEnumerator.MoreShapesLeft;
			shapeEnumerator.IndexToStart = pShapeEnumerator.IndexToStart;

			// The using block frees the unmanaged buffer even if the native call or the copy-back
			// throws.
			using (var buffer = new CoTaskMemN<dotcatShapeEnumData_t>(shapeEnumerator.MaxChunkSize))
			{
				shapeEnumerator.aData = buffer.Buffer;
				result = dotcatEnumerateShapes(ref shapeEnumerator);

				// Get clamps the native count to the buffer's 100 elements, so a larger nShapes
				// still yields at most 100 entries, while the nShapes copied back below is not
				// clamped.
				pShapeEnumerator.aData = buffer.Get(shapeEnumerator.nShapes);
				pShapeEnumerator.nShapes = shapeEnumerator.nShapes;
				pShapeEnumerator.MoreShapesLeft = shapeEnumerator.MoreShapesLeft;
				pShapeEnumerator.IndexToStart = shapeEnumerator.IndexToStart;
			}

			return result;
		}

		public int ExportEnumeratePrinters(ref dotcatPrinterItemEnumerator_t pPrinterEnumerator)
		{
			return dotcatExportEnumeratePrinters(ref pPrinterEnumerator);
		}

		public int ExportEnumerateComponents(ref dotcatComponentItemEnumerator_t pComponentEnumerator)
		{
			return dotcatExportEnumerateComponents(ref pComponentEnumerator);
		}

		public int ExportCustomComponentItemToFile(ref dotcatComponentName_t pComponentItem, string ExportFile)
		{
			return dotcatExportCustomComponentItemToFile(ref pComponentItem, ExportFile);
		}

		public int ExportShapeItemToFile(ref dotcatShape_t pShapeItem, string ExportFile)
		{
			return dotcatExportShapeItemToFile(ref pShapeItem, ExportFile);
		}

		public int ExportEnumerateUserProperties(ref dotcatUserPropertyItemEnumerator_t pUserPropertyEnumerator)
		{
			return dotcatExportEnumerateUserProperties(ref pUserPropertyEnumerator);
		}

		public int ExportGetTranslatedOptionLabels(ref dotcatUserPropertyOption2_t userPropertyOption2)
		{
			return dotcatExportGetTranslatedOptionLabels(ref userPropertyOption2);
		}

		public int ExportInsertUserPropertyItem(ref dotcatUserPropertyItem_t pUserPropertyItem)
		{
			return dotcatExportInsertUserPropertyItem(ref pUserPropertyItem);
		}

		public int ExportModifyUserPropertyItem(ref dotcatUserPropertyItem_t pUserPropertyItem)
		{
			return dotcatExportModifyUserPropertyItem(ref pUserPropertyItem);
		}

		public int ExportDeleteUserPropertyItem(ref dotcatUserPropertyItem_t pUserPropertyItem)
		{
			return dotcatExportDeleteUserPropertyItem(ref pUserPropertyItem);
		}

		public int ExportSelectUserPropertyItem(ref dotcatUserPropertyItem_t pUserPropertyItem)
		{
			return dotcatExportSelectUserPropertyItem(ref pUserPropertyItem);
		}

		public int ExportSelectUserPropertyItemObjectTypes(ref dotcatUserPropertyItemObjectTypes_t pUserPropertyItemObjectTypes)
		{
			return dotcatExportSelectUserPropertyItemObjectTypes(ref pUserPropertyItemObjectTypes);
		}

		public int ExportUserPropertyItemObjectTypeOperation(ref dotcatUserPropertyItemObjectTypeOperation_t pUserPropertyItemObjectTypeOperation)
		{
			return dotcatExportUserPropertyItemObjectTypeOperation(ref pUserPropertyItemObjectTypeOperation);
		}

		/// <summary>
		/// The structure is taken by ref to fit the interface, but the import receives it by value,
		/// so nothing the native side does to it reaches the caller.
		/// </summary>
		public int ExportConvertFabricatorProfilesAndMaterialsToTS(ref dotcatFabricatorDataFilePaths_t FabricatorDataFilePaths)
		{
			return dotExportConvertFabricatorProfilesAndMaterialsToTS(FabricatorDataFilePaths);
		}

		/// <summary>
		/// The native side writes into a 1024-character buffer, and Path is assigned from it
		/// whatever the returned status.
		/// </summary>
		public int ExportGetModelPath(ref string Path)
		{
			StringBuilder Buffer = new StringBuilder(1024);
			int ReturnValue = dotdiaGetModelPath(Buffer);
			Path = Buffer.ToString();
			return ReturnValue;
		}

		public int ShapeExists(string GeoHash)
		{
			return dotcatShapeExists(GeoHash);
		}

		public int ShapeExistsByName(string Name)
		{
			return dotcatShapeExistsByName(Name);
		}
		public int ImportShape(ref dotcatShapeImport_t pEntry, ref dotcatShape_t pShape)
		{
			return dotcatImportShape(ref pEntry, ref pShape);
		}

		public int ShapeLocation(string Name)
		{
			return dotcatShapeLocation(Name);
		}
		public int SelectShape(ref dotcatShape_t pShape)
		{
			return dotcatSelectShape(ref pShape);
		}
		public int DeleteShape(ref dotcatShape_t pShape)
		{
			return dotcatDeleteShape(ref pShape);
		}
		public int InsertShape(ref dotcatShape_t pInput, ref dotcatShape_t pResultShape, bool AllowGeoDuplicates)
		{
			return dotcatInsertShape(ref pInput, ref pResultShape, AllowGeoDuplicates);
		}

		public int GetShapeByGuid(ref dotcatShape_t shape, string shapeGuid)
		{
			return dotcatGetShapeByGuid(ref shape, shapeGuid);
		}

		public int ModifyShape(ref dotcatShape_t pInput, ref dotcatShape_t pResultShape)
		{
			return dotcatModifyShape(ref pInput, ref pResultShape);
		}
		/// <summary>
		/// pIsSolid is passed by ref, so the native side can set it alongside the returned status.
		/// </summary>
		public int CleanAndModifyShape(ref dotcatShape_t pInput, ref dotcatShapeCleanParams_t cleaningParams, ref bool pIsSolid)
		{
			return dotcatCleanAndModifyShape(ref pInput, ref cleaningParams, ref pIsSolid);
		}

		/// <summary>
		/// Same as CleanAndModifyShape, but the shape is identified by name instead of by
		/// structure.
		/// </summary>
		public int CleanAndModifyShapeByName(string name, ref dotcatShapeCleanParams_t cleaningParams, ref bool isSolid)
		{
			return dotcatCleanAndModifyShapeByName(name, ref cleaningParams, ref isSolid);
		}

		public int RenameShape(ref dotcatShape_t input, string Name)
		{
			return dotcatRenameShape(ref input, Name);
		}

		/// <summary>
		/// Owns one block of COM task memory large enough for MaxElementCount marshalled T values;
		/// it must be disposed exactly once, which the using block in EnumerateShapes ensures.
		/// </summary>
		private class CoTaskMemN<T> : IDisposable
		{	
			public readonly IntPtr Buffer;
			public readonly int MaxElementCount;

			public CoTaskMemN(int MaxElementCount)
			{
				this.MaxElementCount = MaxElementCount;
				// The size is Marshal.SizeOf(T) times the count, that is, the unmanaged layout
				// size, which can differ from T's managed size.
				this.Buffer = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(T))*MaxElementCount);
			}

			/// <summary>
			/// Copies the first elementCount structures back into a managed list, clamped to the
			/// buffer: asking for 150 from a 100-element buffer returns 100.
			/// </summary>
			public List<T> Get(int elementCount)
			{
				// Return at most MaxElementCount number of elements
				int Count = Math.Min(elementCount, MaxElementCount);
				int sizeOf = Marshal.SizeOf(typeof(T));
				var list = new List<T>(Count);

				// Each element is read at byte offset i times sizeOf: if T marshals to 48 bytes,
				// element 2 starts 96 bytes into the buffer.
				for (int i = 0; i < Count; i++)
					// One more way to do Buffer+i*sizeOf, because CoTaskMem is a IntPtr.
					list.Add((T)Marshal.PtrToStructure(new IntPtr(Buffer.ToInt64() + i * sizeOf), typeof(T)));
				return list;
			}

			public void Dispose()
			{
				// Releases the block; Buffer keeps its old pointer value, so neither Get nor
				// Dispose may be called after this.
				Marshal.FreeCoTaskMem(Buffer);
			}
		}


	}
}
