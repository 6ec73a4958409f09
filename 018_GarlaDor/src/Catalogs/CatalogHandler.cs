using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;

using GarlaDor.CatalogInternal;

namespace GarlaDor.Catalogs
{
	/// <summary>
	/// Provides access to Commonly used functions by all Connection Libraries Team Components
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("26F05705-FFBB-4C7C-AF95-A5634BC093B6")]
	[Serializable]
	public class CatalogHandler
	{
		internal const Int32 MAX_PROFILE_NAMES_FOR_EXPORT = 100;

		/// <summary>
		/// Constructor to initialize and connect to the Connection libraries catalogsserver
		/// </summary>
		public CatalogHandler()
		{
		}

		/// <summary>
		/// Returns the handle to the connection to the connection libraries catalog server
		/// Zero = failed to connect
		/// Non-zero is successful
		/// </summary>
		public bool GetConnectionStatus()
		{
			try
			{
				// Reading the proxy forces the connection; any exception while getting it means no
				// connection.
				_ = DelegateProxy.Delegate;
			}
			catch (Exception)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Fetches all the connection library profile items as an enumerator to the caller.
		/// </summary>
		/// <returns>Returns an Instance of ProfileItemEnumerator</returns>
		public ProfileItemEnumerator GetProfileItems()
		{
			return new ProfileItemEnumerator(ProfileItemEnumerator.ProfileItemEnumeratorTypeEnum.ALL_PROFILES);
		}

		/// <summary>
		/// Returns an Enumerator with all the library profile names
		/// </summary>
		/// <returns>Returns an Instance of ProfileItemEnumerator</returns>
		public ProfileItemEnumerator GetLibraryProfileItems()
		{
			return new ProfileItemEnumerator(ProfileItemEnumerator.ProfileItemEnumeratorTypeEnum.LIBRARY_PROFILES);
		}

		/// <summary>
		/// Returns an Enumerator with all the parametric profile names
		/// </summary>
		/// <returns>Returns an Instance of ProfileItemEnumerator</returns>
		public ProfileItemEnumerator GetParametricProfileItems()
		{
			return new ProfileItemEnumerator(ProfileItemEnumerator.ProfileItemEnumeratorTypeEnum.PARAMETRIC_PROFILES);
		}

		/// <summary>
		/// Returns an Enumerator with all the rebar names
		/// </summary>
		/// <returns>Returns an Instance of RebarItemEnumerator</returns>
		public RebarItemEnumerator GetRebarItems()
		{
			return new RebarItemEnumerator();
		}

		/// <summary>
		/// Returns an Enumerator with all the Mesh names
		/// </summary>
		/// <returns>Returns an Instance of MeshItemEnumerator</returns>
		public MeshItemEnumerator GetMeshItems()
		{
			return new MeshItemEnumerator();
		}

		/// <summary>
		/// Returns an Enumerator with all the BOLT names
		/// </summary>
		/// <returns>Returns an Instance of BoltItemEnumerator</returns>
		public BoltItemEnumerator GetBoltItems()
		{
			return new BoltItemEnumerator();
		}

		/// <summary>
		/// Returns an Enumerator with all connection library shape names
		/// </summary>
		/// <returns>Returns an Instance of ShapeItemEnumerator</returns>
		public ShapeItemEnumerator GetShapeItems()
		{
			return new ShapeItemEnumerator();
		}

		/// <summary>
		/// Returns an Enumerator with all connection library material names
		/// </summary>
		/// <returns>Returns an Instance of MaterialItemEnumerator</returns>
		public MaterialItemEnumerator GetMaterialItems()
		{
			return new MaterialItemEnumerator();
		}

		/// <summary>
		/// Returns an Enumerator with all connection library finish item names
		/// </summary>
		/// <returns>Returns an Instance of SteelFinishItemEnumerator</returns>
		public static IEnumerable<FinishItem> GetSteelFinishItems()
		{
			//--Call to method that does all the library stuff
			List<Tuple<string, string>> vals = DelegateProxy.Delegate.ExportFinishList();

			foreach (Tuple<string, string> keyVal in vals)
			{
				// The finish list is read at the first MoveNext, not when this method is called,
				// because the method is an iterator.
				yield return new FinishItem(keyVal.Item1, keyVal.Item2);
			}
		}

		/// <summary>
		/// Returns an Enumerator with all connection library allowed market size item names
		/// </summary>
		/// <returns>Returns an Instance of MaterialMarketSizesItemEnumerator</returns>
		public MaterialMarketSizesItemEnumerator GetMaterialMarketSizes()
		{
			return new MaterialMarketSizesItemEnumerator();
		}

		/// <summary>
		/// Returns an Enumerator with all the printer names
		/// </summary>
		/// <returns>Returns an Instance of PrinterItemEnumerator</returns>
		public PrinterItemEnumerator GetPrinterItems()
		{
			return new PrinterItemEnumerator();
		}

		/// <summary>
		/// Returns an Enumerator with component names
		/// </summary>
		/// <returns>Returns an Instance of ComponentItemEnumerator</returns>
		public ComponentItemEnumerator GetComponentItems()
		{
			return new ComponentItemEnumerator();
		}

		/// <summary>
		/// Returns an Enumerator with User Property names
		/// </summary>
		/// <returns>Returns an Instance of UserPropertyItemEnumerator</returns>
		public UserPropertyItemEnumerator GetUserPropertyItems()
		{
			return new UserPropertyItemEnumerator();
		}

		/// <summary>
		/// Returns an Enumerator with User Property names
		/// </summary>
		/// <returns>Returns an Instance of UserPropertyItemEnumerator</returns>
		public UserPropertyItemEnumerator GetUserPropertyItems(CatalogObjectTypeEnum objectType)
		{
			return new UserPropertyItemEnumerator(objectType);
		}

		/// <summary>
		/// Returns an Enumerator with Drawing names
		/// </summary>
		/// <returns>Returns an Instance of DrawingItemEnumerator</returns>
		public DrawingItemEnumerator GetDrawingItems()
		{
			return new DrawingItemEnumerator();
		}

		/// <summary>
		/// Saves the profile database
		/// Use this function along with all the import/export function
		/// </summary>
		/// <returns>True if the database is saved successfully</returns>
		public bool SaveProfileDatabase()
		{
			bool retVal = false;

			//Call to method that does all the library stuff
			int displayParts = DelegateProxy.Delegate.ExportSaveProfileDatabase();

			if (displayParts > 0)
			{
				retVal = true;
			}

			return retVal;
		}

		/// <summary>
		/// Reads the profile information from files in a given input folder and imports all the contents
		/// 
		/// Take note: It is highly recommended that this procedure is called only before opening a Connectiond Database/Creating
		/// a new one. It will just overwrite all existing profile definitions i.e. you might loose all references in the other
		/// components to a section/profile. Use only from the connection libraries UI - the End User might already have created
		/// connection types referring to library sections/profiles.
		/// </summary>
		/// <param name="path">Input folder where the profile files reside.</param>
		/// <returns>True if the database is updated succesfully</returns>
		public bool ImportLibraryProfileItems(string path)
		{
			bool retVal = false;
			if (path != null)
			{
				// A "*.rules.lis" file switches to the conflict-handled import, where every
				// conflict is set to replace the existing profile.
				if (Directory.GetFiles(path, "*.rules.lis").Length > 0)
				{
					ConflictHandler conflictHandler = new ConflictHandler();
					conflictHandler.dotInitializeImportProfilesFromFolder(path);
					if (conflictHandler.Conflicts != null)
						foreach (ConflictItem cItem in conflictHandler.Conflicts)
							cItem.Action = ConflictItem.ActionEnum.ACTION_REPLACE;

					if (conflictHandler.dotFinalizeImportProfilesFromFolder())
					{
						retVal = true;
					}
				}
				else
				{
					// Without rules files the application imports the whole folder in one call.
					int displayParts = DelegateProxy.Delegate.ExportImportLibraryProfilesFromFolder(path);
					if (displayParts > 0)
					{
						retVal = true;
					}
				}
			}

			return retVal;
		}

		/// <summary>
		/// Imports a parametric profile item from a file
		/// </summary>
		/// <param name="path">No Description</param>
		/// <returns>true if profile item is imported successfully</returns>
		public bool ImportParametricProfileItems(string path)
		{
			bool retVal = false;
			if (path != null)
			{
				int displayParts = DelegateProxy.Delegate.ExportImportParametricProfilesFromFolder(path);

				if (displayParts > 0)
				{
					retVal = true;
				}

				// Rules files are imported after the parametric profiles, but that import's result
				// does not affect the value returned.
				if (Directory.GetFiles(path, "*.rules.lis").Length > 0)
				{
					ImportLibraryProfileItems(path);
				}
			}

			return retVal;
		}

		/// <summary>
		/// Imports material item from a  file
		/// </summary>
		/// <param name="path">No Description</param>
		/// <returns>true if material file is imported successfully</returns>
		public bool ImportMaterialItems(string path)
		{
			bool retVal = false;
			if (path != null)
			{
				int exportImportMaterialsFromFolder = DelegateProxy.Delegate.ExportImportMaterialsFromFolder(path);
				if (exportImportMaterialsFromFolder > 0)
				{
					retVal = true;
				}
			}

			return retVal;
		}

		/// <summary>
		/// Imports custom component item from a  file
		/// </summary>
		/// <param name="path">No Description</param>
		/// <returns>true if custom component file is imported successfully</returns>
		public bool ImportCustomComponentItems(string path)
		{
			bool retVal = false;
			if (path != null)
			{
				int exportImportCustomComponentsFromFolder = DelegateProxy.Delegate.ExportImportCustomComponentsFromPath(path);
				if (exportImportCustomComponentsFromFolder > 0)
				{
					retVal = true;
				}
			}

			return retVal;
		}

		/// <summary>
		/// Imports rebar item from a file
		/// </summary>
		/// <param name="path">No Description</param>
		/// <returns>true if rebar file is imported successfully</returns>
		public bool ImportRebarItems(string path)
		{
			bool retVal = false;
			if (path != null)
			{
				int iImportRebarItems = DelegateProxy.Delegate.ExportImportRebarsFromFolder(path);

				if (iImportRebarItems > 0)
				{
					retVal = true;
				}
			}

			return retVal;
		}

		/// <summary>
		/// Imports mesh item from a  file
		/// </summary>
		/// <param name="path">No Description</param>
		/// <returns>true if mesh file is imported successfully</returns>
		public bool ImportMeshItems(string path)
		{
			bool retVal = false;
			if (path != null)
			{
				int iImportMeshItems = DelegateProxy.Delegate.ExportImportMeshesFromFolder(path);

				if (iImportMeshItems > 0)
				{
					retVal = true;
				}
			}

			return retVal;
		}

		/// <summary>
		/// Imports bolt item from a  file
		/// </summary>
		/// <param name="path">No Description</param>
		/// <returns>true if bolt file is imported successfully</returns>
		public bool ImportBoltItems(string path)
		{
			bool retVal = false;
			if (path != null)
			{
				int displayParts = DelegateProxy.Delegate.ExportImportBoltAssembliesFromFolder(path);

				if (displayParts > 0)
				{
					retVal = true;
				}
			}

			return retVal;
		}

		/// <summary>
		/// Imports drawing item from a  file
		/// </summary>
		/// <param name="path">No Description</param>
		/// <returns>true if drawing file is imported successfully</returns>
		public bool ImportDrawingItems(string path)
		{
			bool retVal = false;
			if (path != null)
			{
				DirectoryInfo drInfo = new DirectoryInfo(path);
				FileInfo[] info = drInfo.GetFiles("*.tsds");

				foreach (FileInfo file in info)
				{
					// Returns true if at least one drawing file imports; other files may still
					// have failed.
					bool displayParts = DrawingItemEnumerator.ImportDrawingItem(file.FullName);
					if (displayParts)
					{
						retVal = true;
					}
				}
			}
			return retVal;
		}

		/// <summary>
		/// Imports shape item from a file
		/// </summary>
		/// <param name="path">No Description</param>
		/// <returns>true if shape file is imported successfully</returns>
		public bool ImportShapeItems(string path)
		{
			bool retVal = false;
			if (path != null)
			{
				DirectoryInfo drInfo = new DirectoryInfo(path);
				FileInfo[] info = drInfo.GetFiles("*.tsc");
				var importedShapeItems = new List<ShapeItem>();
				foreach (FileInfo file in info)
				{
					var shapeItem = ShapeHandler.Import(new ImportFromArchive() { FolderPath = file.DirectoryName, EntryFileName = file.Name, Overwrite = true });

					if (shapeItem != null)
						importedShapeItems.Add(shapeItem);

				}
				// Succeeds only if every shape file was imported; an empty folder gives 0 == 0,
				// which is true.
				retVal = importedShapeItems.Count == info.Length;
			}
			return retVal;
		}
	

		/// <summary>
		/// Imports shape item from a file
		/// </summary>
		/// <param name="path">No Description</param>
		/// <returns>true if shape file is imported successfully</returns>
		public bool ImportShapeItemsFromGeometryFiles(string path)
		{
			bool retVal = false;
			if (path != null)
			{
				var supportedShapeArchiveExtension = new string[]
				{ ".skp", ".dxf", ".dwg", ".step", ".iges", ".stp", ".igs", ".ifc", ".dgn", ".trb" };
				DirectoryInfo drInfo = new DirectoryInfo(path);
				// Extensions are matched case-insensitively through ToLower.
				var rhinoFiles = drInfo.GetFiles().Where(file => supportedShapeArchiveExtension.Any(file.Name.ToLower().EndsWith)).ToList();
				var importedShapeItems = new List<ShapeItem>();
				foreach (var file in rhinoFiles)
				{
					var shapeItem = ShapeHandler.Import(new ImportFromGeometry() { ShapeName = file.Name, FolderPath = file.DirectoryName, EntryFileName = file.Name, Overwrite = true });

					if (shapeItem != null)
						importedShapeItems.Add(shapeItem);

				}
				retVal = importedShapeItems.Count == rhinoFiles.Count;
			}
			return retVal;
		}
		/// <summary>
		/// Exports all the profiles from the profile database.
		/// </summary>
		/// <param name="profileNames">profileNames</param>
		/// <param name="path">Output folder where the profile files are to be created.</param>
		/// <param name="fileName">fileName</param>
		/// <returns>True if succeeded, false otherwise</returns>
		public bool ExportProfileItems(IList<string> profileNames, string path, string fileName)
		{
			// Null or empty names, path or file name return false with no remote call.
			if (profileNames is null || profileNames.Any() == false || string.IsNullOrEmpty(path) || string.IsNullOrEmpty(fileName))
			{
				return false;
			}

			bool succeeded = true;
			int nextCount = 0;
			dotcatProfileNames_t exportProfileItems =
				new dotcatProfileNames_t
				{
					aProfileItemNames = new dotcatProfileName_t[MAX_PROFILE_NAMES_FOR_EXPORT],
					TotalItemsForExport = profileNames.Count,
					CurrentIndex = 0, // Initialization required
					TotalItemsInCurrentBatch = 0,// Initialization required
					ClientId = GetClientId()
				};

			ICDelegate iCdelegate = DelegateProxy.Delegate;
			do
			{
				exportProfileItems.CurrentIndex = nextCount;
				// Names are sent in batches of at most 100: for 250 names the batches are 0–99,
				// 100–199 and 200–249 with size 50.
				exportProfileItems.TotalItemsInCurrentBatch = Math.Min(MAX_PROFILE_NAMES_FOR_EXPORT, profileNames.Count - exportProfileItems.CurrentIndex);

				for (int i = 0; i < exportProfileItems.TotalItemsInCurrentBatch; ++i)
				{
					exportProfileItems.aProfileItemNames[i].aName = profileNames[i + exportProfileItems.CurrentIndex];
				}
				// Only the last batch's result is returned; an earlier failed batch is
				// overwritten.
				succeeded = iCdelegate.ExportProfileItemsToFile(ref exportProfileItems, path, fileName) > 0;

				nextCount += MAX_PROFILE_NAMES_FOR_EXPORT;
			} while (nextCount < profileNames.Count);

			return succeeded;
		}

		/// <summary>
		/// The client id pairs the process id with the managed thread id, so paged enumerations
		/// from different threads are kept apart.
		/// </summary>
		internal static dotcatClientId_t GetClientId()
		{
			return new dotcatClientId_t
			{
				ProcessId = Process.GetCurrentProcess().Id,
				ThreadId = Thread.CurrentThread.ManagedThreadId,
			};
		}
	}
}
