/*
 * A two-pane editor that pairs source material names with materials from a library database,
 * keeping one map file and one library file per Standard. Setup loads the map for a standard and
 * adds entries for current names that have none. It then builds MapView from the map pairs and
 * MatView from the library, grouped by material kind. Edits are made on the Pair view objects, and
 * CollectPairs copies them back into matMap, which SaveMap writes to the per-user data folder.
 * Selection handlers keep selPairs and selMatNode in step with the two controls, and these two
 * fields decide whether the assign and remove buttons are enabled.
 */
namespace PribeDex.Interop
{
	#region Usings

	using Microsoft.Win32;
	using PribeDex.Interop;
	using PribeDex.Interop.MatViewModel;
	using PribeDex.Interop.StruXML.net;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.IO;
	using System.Linq;
	using System.Windows;
	using System.Windows.Controls;
	using System;

	#endregion

	///<summary>
	///Interaction logic for MaterialMapUI.xaml
	///</summary>
	public partial class MaterialMapUI : UserControl
	{
		#region Fields

		/// <summary>
		/// Null until the first Setup call, and SaveMap, GetMap and CollectPairs each handle that
		/// case.
		/// </summary>
		private MaterialMap matMap;
		/// <summary>
		/// Library for the current standard. IsGuidExists reads it, so pair statuses change
		/// whenever it is reloaded or replaced.
		/// </summary>
		private database matDb;

		private List<Pair> selPairs;
		private Material selMatNode;

		private Standard standard;
		/// <summary>
		/// Names that the current-materials filter keeps, and that AddNewMaterials makes sure have
		/// a map entry.
		/// </summary>
		private List<string> currentMaterials;

		/// <summary>
		/// Begins and ends with a separator, so a folder path and a file name can be joined by
		/// plain concatenation.
		/// </summary>
		private const string materialDataSubfolder = @"\PribeDex\TeklaStruXML\MaterialMap\";

		private const string allMaterialsText = "Show all materials";
		private const string currentMaterialsText = "Show current materials";

		private const string materialLibraryText = "Material library";

		private const string concreteText = "Concrete";
		private const string steelText = "Steel";
		private const string timberText = "Timber";
		private const string customText = "General";

		#endregion

		#region Properties

		public ObservableCollection<string> FilterFunctions { get; set; }
		public ObservableCollection<Node> MapView { get; set; }
		public ObservableCollection<Node> MatView { get; set; }

		public Observed<bool> AddButtonEnabled { get; set; }
		public Observed<bool> RemoveButtonEnabled { get; set; }

		public database MaterialDb
		{
			get
			{
				return this.matDb;
			}
		}

		#endregion

		#region Constructors

		///<summary>
		///Default constructor
		///</summary>
		public MaterialMapUI()
		{
			// The collections must exist before the markup loads, because setting the filter index
			// raises SelectionChanged, and that handler reads MapView.
			InitializeMemebers();

			InitializeComponent();

			// Runs after InitializeComponent because it uses filterCombo, which exists only once
			// the markup is loaded.
			SetupMembers();
		}

		#endregion

		#region Public Members

		public void Setup(Standard standard, List<string> currentMaterials)
		{
			// Save current map
			SaveMap();
			// SaveMap above still runs with the previous standard, so the old map is written to
			// its own file before this.standard is replaced.
			bool refresh = false;
			if (this.standard == standard)
				refresh = true;

			this.standard = standard;
			this.currentMaterials = currentMaterials;
			this.matMap = new MaterialMap();

			// Tries to load matMap
			string path = MaterialMapPath(this.standard);
			// A fresh MaterialMap is loaded each time, so pairs from the previously loaded
			// standard never carry over.
			matMap.Load(path);

			AddNewMaterials(matMap, this.currentMaterials);

			// Refresh map view
			SetupMatMapView();

			// Refresh mat view
			// Load mat db
			if ((matDb == null) || !refresh)
			{
				// The library is read again only on first use or when the standard changes. For
				// the same standard, the in-memory database, including any imports, is kept.
				LoadMatDb();
				SetupMatDbView();
			}
		}

		public MaterialMap GetMap()
		{			
			// Copies view edits into matMap without writing a file. Returns null if Setup has not
			// run yet.
			CollectPairs(MapView);
			return matMap;
		}

		public MaterialMap SaveMap()
		{
			if (matMap != null)
			{
				// Edits exist only in the Pair views until they are collected, so they must be
				// copied back before saving.
				CollectPairs(MapView);

				// Saves matmap
				string path = MaterialMapPath(this.standard);
				matMap.Save(path);
			}
			return matMap;
		}

		#endregion

		#region Private methonds

		private void LoadMatDb()
		{
			string path = MaterialDbPath(this.standard);
			// Reads the per-user copy, which CheckDataFolders or ResetLibrary seed from the common
			// data folder.
			this.matDb = database.Load(path, false);
		}

		private bool IsMatDbValid()
		{
			if (matDb != null && matDb.materials != null && matDb.materials.material != null)
				return true;
			return false;
		}

		#endregion

		#region Initialization

		private void InitializeMemebers()
		{
			FilterFunctions = new ObservableCollection<string>();
			MapView = new ObservableCollection<Node>();
			MatView = new ObservableCollection<Node>();

			AddButtonEnabled = new Observed<bool>();
			RemoveButtonEnabled = new Observed<bool>();

			this.matMap = null;
			this.selPairs = new List<Pair>();

			this.matDb = null;
			this.selMatNode = null;
			this.standard = Standard.Eurocode;
			this.currentMaterials = new List<string>();
		}

		private void SetupMembers()
		{
			FilterFunctions.Add(allMaterialsText);
			FilterFunctions.Add(currentMaterialsText);
			// Index 1 is the current-materials entry, so the map starts out filtered to the names
			// passed to Setup.
			filterCombo.SelectedIndex = 1;

			CheckDataFolders();
		}
		#endregion

		#region Static data

		/// <summary>
		/// Adds all the new materials to matMap
		/// </summary>
		private static void AddNewMaterials(MaterialMap matMap, List<string> matNameList)
		{
			if (matMap == null)
				return;

			// A name counts as new when FindForeign returns an empty list. The new pair is built
			// from that name and an empty string.
			foreach (string matName in matNameList)
				if (matMap.FindForeign(matName, false).Count < 1)
				{
					MaterialMap.Pair p = new MaterialMap.Pair(new MaterialMap.Material(matName, string.Empty));
					matMap.Pairs.Add(p);
				}
		}

		private static string MaterialMapDirPath()
		{
			return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + materialDataSubfolder;
		}

		private static string MaterialMapFactoryDirPath()
		{
			return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + materialDataSubfolder;
		}

		private static string MaterialDbPath(Standard standard)
		{
			// The lookup throws KeyNotFoundException for a Standard missing from the table. For
			// Standard.Eurocode, the result is the roaming data folder, then the subfolder, then
			// 'fdMatDb_Eurocode.struxml'.
			return MaterialMapDirPath() + materialDBFileNames[standard];
		}

		private static string MaterialDbFactoryPath(Standard standard)
		{
			return MaterialMapFactoryDirPath() + materialDBFileNames[standard];
		}

		private static string MaterialMapPath(Standard standard)
		{
			return MaterialMapDirPath() + materialMapFileNames[standard];
		}

		private static void CheckDataFolders()
		{
			// Any exception, for example a missing factory folder, is swallowed, and files copied
			// before it stay in place.
			try
			{
				// Seeding happens only when the user folder is missing. An existing folder is left
				// untouched, even if it is empty.
				if (!Directory.Exists(MaterialMapDirPath()))
				{
					string userDataDir = MaterialMapDirPath();
					Directory.CreateDirectory(userDataDir);
					var factoryFiles = Directory.GetFiles(MaterialMapFactoryDirPath());
					foreach (string file in factoryFiles)
					{
						string dest = userDataDir + Path.GetFileName(file);
						File.Copy(file, dest);
					}
				}
			}
			catch { }
		}

		private static Dictionary<Standard, string> materialMapFileNames = new Dictionary<Standard, string>()
			{
				{ Standard.CodeIndependent, "TeklaMap_CodeIndependent" },
				{ Standard.Eurocode, "TeklaMap_Eurocode" },
				{ Standard.EurocodeDE, "TeklaMap_Eurocode_DE" },
				{ Standard.EurocodeDK, "TeklaMap_Eurocode_DK" },
				{ Standard.EurocodeFI, "TeklaMap_Eurocode_FI" },
				{ Standard.EurocodeHU, "TeklaMap_Eurocode_HU" },
				{ Standard.EurocodeNO, "TeklaMap_Eurocode_NO" },
				{ Standard.EurocodeSE, "TeklaMap_Eurocode_SE" },
				{ Standard.EurocodeUK, "TeklaMap_Eurocode_UK" },
				{ Standard.EurocodePL, "TeklaMap_Eurocode_PL" }
			};
		private static Dictionary<Standard, string> materialDBFileNames = new Dictionary<Standard, string>()
			{
				{ Standard.CodeIndependent, "fdMatDb_CodeIndependent.struxml" },
				{ Standard.Eurocode, "fdMatDb_Eurocode.struxml" },
				{ Standard.EurocodeDE, "fdMatDb_Eurocode_DE.struxml" },
				{ Standard.EurocodeDK, "fdMatDb_Eurocode_DK.struxml" },
				{ Standard.EurocodeFI, "fdMatDb_Eurocode_FI.struxml" },
				{ Standard.EurocodeHU, "fdMatDb_Eurocode_HU.struxml" },
				{ Standard.EurocodeNO, "fdMatDb_Eurocode_NO.struxml" },
				{ Standard.EurocodeSE, "fdMatDb_Eurocode_SE.struxml" },
				{ Standard.EurocodeUK, "fdMatDb_Eurocode_UK.struxml" },
				{ Standard.EurocodePL, "fdMatDb_Eurocode_PL.struxml" }
			};
		#endregion

		#region View Models

		private void SetupMatMapView()
		{
			// Clearing first makes the view mirror matMap exactly, so unsaved view edits must be
			// collected before this runs.
			MapView.Clear();
			if (matMap != null)
				ProcessPairs(this.matMap.Pairs, MapView);
		}

		private void ProcessPairs(List<MaterialMap.Pair> pairs,
			ObservableCollection<Node> nodes)
		{
			// Views are gathered, then sorted by foreign name before insertion, so 'S355' and
			// 'C30/37' are shown as C30/37 then S355 whatever the file order.
			List<Pair> pairViews = new List<Pair>();
			// Add first level groups (Check filter)
			foreach (MaterialMap.Pair pair in pairs)
			{
				// If show only current, then filter on current
				if (filterCombo.SelectedIndex == 1 &&
					!currentMaterials.Contains(pair.Foreign.Name))
					continue;

				// Each view receives IsGuidExists. A pair with no native material leaves
				// SecondName empty and so evaluates to 'nopair'.
				Pair pairView = new Pair(IsGuidExists);
				pairViews.Add(pairView);
				pairView.FirstName.Value = pair.Foreign.Name;
				if (pair.Native != null)
				{
					pairView.SecondName.Value = pair.Native.Name;
					pairView.SecondGuid = pair.Native.Id;
				}
			}


			foreach (Pair pairView in pairViews.OrderBy(i => i.FirstName.Value))
				nodes.Add(pairView);
		}

		private void SetupMatDbView()
		{
			MatView.Clear();
			// Enumerate and build tree view of it
			if (IsMatDbValid())
			{
				Group cGroup = new Group(concreteText);
				Group sGroup = new Group(steelText);
				Group tGroup = new Group(timberText);
				Group meGroup = new Group(customText);
				foreach (material_type match in matDb.materials.material)
				{
					// A material is kept if it is code independent, or if it matches both the code
					// and the country of the current standard.
					bool codeIndependent = match.standard.ToString() == Standard.CodeIndependent.Code;
					bool codeDependent = match.standard.ToString() == standard.Code && match.country.ToString() == standard.Country;
					if (codeIndependent || codeDependent)
					{
						Material m = new Material();
						m.Name.Value = match.name;
						// Parsing through Guid rewrites the id in lowercase hyphenated form. An id
						// that is not a valid GUID throws.
						m.Guid = new Guid(match.guid).ToString();
						// Grouping uses the runtime type of Item, and materials of any other type
						// are left out of the tree.
						Type t = match.Item.GetType();
						if (t == typeof(material_typeConcrete))
							cGroup.Nodes.Add(m);
						else if (t == typeof(material_typeSteel))
							sGroup.Nodes.Add(m);
						else if (t == typeof(material_typeTimber))
							tGroup.Nodes.Add(m);
						else if (t == typeof(material_typeCustom))
							meGroup.Nodes.Add(m);
					}
				}

				// Empty groups are omitted, and the remaining groups keep the order concrete,
				// steel, timber, general.
				if (cGroup.Nodes.Count > 0)
					MatView.Add(cGroup);
				if (sGroup.Nodes.Count > 0)
					MatView.Add(sGroup);
				if (tGroup.Nodes.Count > 0)
					MatView.Add(tGroup);
				if (meGroup.Nodes.Count > 0)
					MatView.Add(meGroup);
			}

			// Statuses depend on the library through IsGuidExists, so every map row is checked
			// again after the library view is rebuilt.
			foreach (Node node in MapView)
				node.EvaluateStatus();
		}

		private void CollectPairs(ObservableCollection<Node> nodes)
		{
			if (this.matMap == null)
				return;
			foreach (Node node in nodes)
			{
				Pair pairView = node as Pair;
				if (pairView != null)
				{
					// Rows are matched to entries by foreign name using CompareTo, and only the
					// first match is updated. Pairs not shown, such as those hidden by the filter,
					// keep their stored native material.
					List<MaterialMap.Pair> found = this.matMap.Pairs.Where(seekPair => seekPair.Foreign.Name.CompareTo(pairView.FirstName.Value) == 0).ToList();
					if (found.Count < 1)
						continue;
					MaterialMap.Pair pair = found.First();
					// A blank native name clears the mapping. Otherwise a new Material is built
					// from the view's name and GUID.
					if (!string.IsNullOrWhiteSpace(pairView.SecondName.Value))
						pair.Native = new MaterialMap.Material(pairView.SecondName.Value, pairView.SecondGuid);
					else
						pair.Native = null;
				}
				Group group = node as Group;
				if (group != null)
					CollectPairs(group.Nodes);
			}
		}
		#endregion

		#region Command related
		/// <summary>
		/// Appends materials from a chosen file to the library and saves the result. Returns true
		/// in every case, including when the dialog is cancelled.
		/// </summary>
		private bool ImportMaterialDb()
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.DefaultExt = ".struxml";
			dlg.Filter = "Material library (.struxml)|*.struxml";

			// Display OpenFileDialog by calling ShowDialog method
			bool? result = dlg.ShowDialog();
			if (result == false)
				// Cancel
				return true;
			// Loads db to check the standard
			if (this.matDb == null)
				this.matDb = new database();
			// The database, its materials node and its list are created on demand, so an import
			// works even when no library file was loaded.
			if (matDb.materials == null)
				matDb.materials = new databaseMaterials();
			if (matDb.materials.material == null)
				matDb.materials.material = new List<material_type>();
			database importDB = database.Load(dlg.FileName, false);
			// Add eligible elements to fdMatDb
			if (importDB != null && importDB.materials != null && importDB.materials.material != null)
			{
				// Standard and country are checked once for the whole file. If they fit, every
				// material is appended without any duplicate check. If not, nothing is added, but
				// the library is still saved.
				bool codeIndependent = importDB.standard.ToString() == Standard.CodeIndependent.Code;
				bool codeDependent = importDB.standard.ToString() == standard.Code && importDB.country.ToString() == standard.Country;
				if (codeIndependent || codeDependent)
					foreach (material_type m in importDB.materials.material)
						matDb.materials.material.Add(m);
			}
			string dbPath = MaterialDbPath(this.standard);
			matDb.Save(dbPath);
			// Reload view
			SetupMatDbView();
			return true;
		}

		private void ResetLibrary()
		{
			// Any answer other than Yes, including closing the box, leaves the library untouched.
			if (MessageBox.Show(Application.Current.MainWindow, "Are you sure you want to reset the current library to factory default?",
				"Reset library", MessageBoxButton.YesNo, MessageBoxImage.Exclamation) != MessageBoxResult.Yes)
				// Do nothing
				return;

			// Try to delete existing db
			string path = MaterialDbPath(this.standard);
			// If the delete fails, File.Copy below throws because it does not overwrite an
			// existing file, and the method returns.
			try
			{
				File.Delete(path);
			}
			catch { }
			// Use factory file
			string factoryPath = MaterialDbFactoryPath(this.standard);
			try
			{
				File.Copy(factoryPath, path);
			}
			catch
			{
				// After a failed copy, the in-memory library and its view stay as they were.
				return;
			}
			LoadMatDb();
			SetupMatDbView();
		}

		private void UpdateAssignButtons()
		{
			// Assigning needs selected rows plus a selected library material, while removing needs
			// only selected rows.
			AddButtonEnabled.Value = selPairs.Count > 0 && selMatNode != null;
			RemoveButtonEnabled.Value = selPairs.Count > 0;
		}

		private void addButton_Click(object sender, RoutedEventArgs e)
		{
			if (selMatNode == null)
				return;
			// Every selected row gets the same material, and its status is recomputed so the view
			// updates at once.
			foreach (Pair pair in selPairs)
			{
				pair.SecondName.Value = selMatNode.Name.Value;
				pair.SecondGuid = selMatNode.Guid;
				pair.EvaluateStatus();
			}
		}

		private void removeButton_Click(object sender, RoutedEventArgs e)
		{
			foreach (Pair pair in selPairs)
			{
				// Clearing the name makes EvaluateStatus report 'nopair'.
				pair.SecondName.Value = null;
				pair.SecondGuid = null;
				pair.EvaluateStatus();
			}
		}

		private void saveButton_Click(object sender, RoutedEventArgs e)
		{
			SaveMap();
		}

		private void importButton_Click(object sender, RoutedEventArgs e)
		{
			ImportMaterialDb();
		}

		private void ResetButton_Click(object sender, RoutedEventArgs e)
		{
			ResetLibrary();
		}
		#endregion

		#region UI Events
		private void filterCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// Edits are written back first because SetupMatMapView recreates every Pair view from
			// matMap. Without this, edits would be lost, including those on rows the new filter
			// hides.
			CollectPairs(MapView);
			SetupMatMapView();
		}

		private void mapViewControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			ListBox lb = sender as ListBox;
			if (lb == null)
				return;
			// The selection is rebuilt from the full SelectedItems list, not from the event's
			// added and removed items.
			selPairs.Clear();

			foreach (var item in lb.SelectedItems)
			{
				Pair pair = item as Pair;
				if (pair != null)
					selPairs.Add(pair);
			}
			UpdateAssignButtons();
		}

		private void matViewControl_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
		{
			// Selecting a Group gives null, which disables the add button.
			selMatNode = e.NewValue as Material;
			UpdateAssignButtons();
		}

		private bool IsGuidExists(string guid)
		{
			// With no library loaded, every GUID counts as missing, so each assigned row shows
			// 'wrongpair'.
			if (matDb == null || matDb.materials == null || matDb.materials.material == null)
				return false;
			// This is a linear scan using case-sensitive string.Compare, so an id that differs
			// only in letter case counts as missing.
			if (matDb.materials.material.Where(mat => string.Compare(mat.guid, guid) == 0).Count() > 0)
				return true;
			return false;
		}
		#endregion
	}
}
