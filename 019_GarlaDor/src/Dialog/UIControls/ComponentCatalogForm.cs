/*
 * Implements a Windows Forms dialog for picking one catalog entry from a grid. It lists entries
 * either by collection or through a folder tree. OnLoad fills the combo box and registers entries
 * in the static ComponentCatalogCollectionDataSource from text files found in every standard
 * property directory. It also builds the tree from those files. Every later rebinding of the grid
 * comes from that data source and is followed by AdjustComponentDataGridColumns. CellFormatting
 * then draws the type icons. The OK handler copies the chosen row's Name and Number into fields
 * that callers read through SelectedName and SelectedNumber after the form closes.
 */
namespace GarlaDor.Dialog.UIControls
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Text.RegularExpressions;
	using System.IO;

	using GarlaDor.ModelInternal;
	using GarlaDor.Catalogs;
	using GarlaDor.Dialog.Properties;

	/// <summary>
	/// Component Catalog form
	/// </summary>
	internal class ComponentCatalogForm : Form
	{
		/// <summary>
		/// File name containing catalog data.
		/// </summary>
		private const string COMPONENTCATALOGFILE = "ComponentCatalog.txt";

		/// <summary>
		/// File name containing catalog tree data.
		/// </summary>
		private const string COMPONENTCATALOGTREEVIEWFILE = "ComponentCatalogTreeView.txt";

		/// <summary>
		/// File name for Steel and Concrete Detailing containing SystemBasics items.
		/// </summary>
		private const string SYSTEMBASICSCOMPONENTSFILESD = "SystemBasicsComponents_SD.txt";

		/// <summary>
		/// File name for Concrete Detailing containing SystemBasics items.
		/// </summary>
		private const string SYSTEMBASICSCOMPONENTSFILECD = "SystemBasicsComponents_CD.txt";

		/// <summary>
		/// File name for Fittings Detailing containing SystemBasics items.
		/// </summary>
		private const string SYSTEMBASICSCOMPONENTSFILEFD = "SystemBasicsComponents_FD.txt";

		/// <summary>
		/// String from file stating the beginning of a basic section.
		/// </summary>
		private const string BASICSTRING = "Basic";

		/// <summary>
		/// String from file stating a new collection
		/// </summary>
		private const string COLLECTIONSTRING = "COLLECTION";

		/// <summary>
		/// String from file stating a component
		/// </summary>
		private const string COMPONENTSTRING = "COMPONENT";

		#region Fields
		
		private Bitmap connectionImage;   // Default image for connection.
		private Bitmap customConnectionImage;   // Default image for custom connection.
		private Bitmap detailImage;   // Default image for detail.
		private Bitmap customDetailImage;   // Default image for custom detail.
		private Bitmap objectImage;   // Default image for object.
		private Bitmap customObjectImage;   // Default image for custom object.
		private Bitmap componentImage;   // Default image for component.
		private Bitmap customComponentImage;   // Default image for custom component.
		private Bitmap partImage;   // Default image for part.
		private Bitmap customPartImage;   // Default image for custom part.

		/// <summary>
		/// Designer container for non-control components; Dispose releases it when disposing is
		/// true.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.DataGridView componentGridView;
		private System.Windows.Forms.SplitContainer splitContainer2;
		private System.Windows.Forms.Panel listPanel;
		private System.Windows.Forms.TextBox searchTextBox;
		private System.Windows.Forms.Button searchButton;
		private System.Windows.Forms.ComboBox collectionBox;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton collectionToolStripButton;
		private System.Windows.Forms.ToolStripButton treeToolStripButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
		private System.Windows.Forms.Panel treePanel;
		private System.Windows.Forms.TreeView componentTreeView;
		/// <summary>
		/// User control whose OkClicked event is the only place where the selection fields are
		/// written.
		/// </summary>
		private OkCancel okCancel1;
		
		/// <summary>
		/// Selected name of the component.
		/// </summary>
		private string selectedName = string.Empty;

		/// <summary>
		/// Selected number of the component.
		/// </summary>
		private int selectedNumber = int.MinValue;
		
		#endregion

		/// <summary>
		/// Initializes a new instance of the ComponentCatalogForm class.
		/// </summary>
		public ComponentCatalogForm()
		{
			// Controls must exist before anything else touches them; the images are only read
			// later, when grid cells are formatted.
			this.InitializeComponent();
			this.InitializeImages();
		}

		/// <summary>
		/// Gets the name of the component that is selected.
		/// </summary>
		/// <value>Name of component.</value>
		public string SelectedName
		{
			get { return this.selectedName; }
		}


		/// <summary>
		/// Gets the number of the component that is selected.
		/// </summary>
		/// <value>Number of component.</value>
		public int SelectedNumber
		{
			// Stays int.MinValue unless OK is pressed while a grid row is selected.
			get { return this.selectedNumber; }
		}

		#region Events

		/// <summary>
		/// Called when loading the form.
		/// </summary>
		protected override void OnLoad(EventArgs eventArgs)
		{
			base.OnLoad(eventArgs);

			// Load control texts.
			if (!this.DesignMode)
			{
				// The DesignMode guard keeps the designer from localizing and reading catalog
				// files. The order matters: the five standard combo items must occupy indices 0 to
				// 4 before file collections are appended, because RefreshComponentGridView
				// switches on those fixed indices.
				LocalizeForm.Localization.Localize(this);
				FillCollectionBoxStandardItems();
				ReadCatalogFilesAndUpdateCollectionBox();
				ReadTreeFilesAndFillComponentTree();
			}
		}

		#endregion

		#region Private functions

		/// <summary>
		/// Initialize the images to be shown in the ComponentGridView.
		/// </summary>
		private void InitializeImages()
		{
			// Assignments stop at the first ArgumentException. Fields assigned before it keep
			// their images, and the rest stay null.
			try {
				this.connectionImage = Resources.element_catalog_connection; // Get image for connection.
				this.customConnectionImage = Resources.element_catalog_connection_user; // Get image for custom connection.
				this.detailImage = Resources.element_catalog_detail; // Get image for detail.
				this.customDetailImage = Resources.element_catalog_detail_user; // Get image for custom detail.
				this.objectImage = Resources.element_catalog_object; // Get image for object.
				this.customObjectImage = Resources.element_catalog_object_user; // Get image for custom object.
				this.componentImage = Resources.element_catalog_macro; // Get image for component.
				this.customComponentImage = Resources.element_catalog_macro_user; // Get image for custom component.
				this.partImage = Resources.element_catalog_part; // Get image for part.
				this.customPartImage = Resources.element_catalog_part_user; // Get image for custom part.
			} catch (ArgumentException){
				return;
			}
		}

		/// <summary>
		/// Filles in the collection box with the standard items.
		/// </summary>
		private void FillCollectionBoxStandardItems()
		{
			// Positions are significant: RefreshComponentGridView maps index 0 to Basic, 1 to all
			// items, 2 to custom, 3 to plugins and 4 to the search text.
			this.collectionBox.Items.Add(LocalizeForm.Localization.GetText("albl_Basic"));
			this.collectionBox.Items.Add(LocalizeForm.Localization.GetText("albl_All"));
			this.collectionBox.Items.Add(LocalizeForm.Localization.GetText("albl_Custom"));
			this.collectionBox.Items.Add(LocalizeForm.Localization.GetText("albl_Plugins"));
			this.collectionBox.Items.Add(LocalizeForm.Localization.GetText("albl_SearchResult"));
		}

		/// <summary>
		/// Reads basic components and saves them, without changing the ComboBox.
		/// </summary>
		private void ReadCatalogBasicFilesAndAddToCollection()
		{
			// Read Basic catalog stream.
			List<string> standardPropertyFileDirs = EnvironmentFiles.GetStandardPropertyFileDirectories();
			
			// The three checks are independent ifs. A configuration matching none of them leaves
			// the name empty, and no basic file is read.
			string systemBasicsComponentFile = string.Empty;
			if (ModuleManager.Configuration == ModuleManager.ProgramConfigurationEnum.CONFIGURATION_PRECAST_CONCRETE_DETAILING) {
				systemBasicsComponentFile = SYSTEMBASICSCOMPONENTSFILECD;
			} if (ModuleManager.Configuration == ModuleManager.ProgramConfigurationEnum.CONFIGURATION_STEEL_DETAILING) {
				systemBasicsComponentFile = SYSTEMBASICSCOMPONENTSFILESD;
			} if (ModuleManager.Configuration == ModuleManager.ProgramConfigurationEnum.CONFIGURATION_FULL) {
				systemBasicsComponentFile = SYSTEMBASICSCOMPONENTSFILEFD;
			}

			// Read in file.
			if (systemBasicsComponentFile != string.Empty) {
				// Every directory is tried in turn, so a basic file found in several directories
				// contributes each of its lines to the Basic collection.
				foreach (string currentDirectory in standardPropertyFileDirs) {
					try {
						string fileDir = Path.Combine(currentDirectory, systemBasicsComponentFile);
						using (StreamReader stream = new StreamReader(fileDir)) {
							string currentLine;
							while ((currentLine = stream.ReadLine()) != null) {
								// Each trimmed line is registered under the Basic collection,
								// which is what combo index 0 shows.
								ComponentCatalogCollectionDataSource.AddCollection(currentLine.Trim(), BASICSTRING);
							}
						}
					} catch (Exception) {
					}
				}
			}
		}

		/// <summary>
		/// Reads the catalog files and updates the collection box.
		/// </summary>
		private void ReadCatalogFilesAndUpdateCollectionBox()
		{
			// Basic entries are registered first, without adding any combo item, since Basic
			// already sits at index 0.
			this.ReadCatalogBasicFilesAndAddToCollection();

			List<string> standardPropertyFileDirs = EnvironmentFiles.GetStandardPropertyFileDirectories();
			foreach (string currentDirectory in standardPropertyFileDirs) {
				// Any failure, such as a missing file or a non-numeric type field, abandons the
				// rest of that directory's file. Entries read before the failure stay registered.
				try {
					string fileDir = Path.Combine(currentDirectory, COMPONENTCATALOGFILE);
					using (StreamReader stream = new StreamReader(fileDir)) {
						string currentLine;
						while ((currentLine = stream.ReadLine()) != null) {
							// New type.
							if (currentLine.Contains(COLLECTIONSTRING)) {
								string newTypeString = currentLine.Replace(COLLECTIONSTRING, string.Empty);
								this.collectionBox.Items.Add(newTypeString.Trim());
							// Component information.
							} else {
								Regex rx = new Regex("\t");
								string[] components = rx.Split(currentLine);
								// A data line needs at least three tab-separated fields (number,
								// name, UI name); any further fields are ignored and shorter lines
								// are skipped.
								if (components.Length > 2) {
									int typeNumber = int.Parse(components[0]);
									// Numbers above one million are reduced by one million, e.g.
									// 1000042 becomes 42. Exactly 1000000 is kept as is.
									if (typeNumber > 1000000)
									{
										typeNumber -= 1000000;
									}

									string nameString = components[1];
									string uinameString = components[2];
									ComponentCatalogCollectionDataSource.AddCollection(typeNumber, nameString, uinameString);
								}
							}
						}
					}
				} catch (Exception) {
				}
			}
		}

		/// <summary>
		/// Creates a new node with the key nodeString
		/// </summary>
		/// <param name="nodeString">[Key] String that contains the node name</param>
		/// <returns>[TreeNode] Returns the new node created with key nodeString</returns>
		private TreeNode CreateNode(string nodeString)
		{
			// Name is the key used by ContainsKey and the string indexer, while Text is what
			// AfterSelect passes to the data source. Node labels therefore must equal the
			// collection names registered there.
			return new TreeNode {Name = nodeString, Text = nodeString};
		}

		/// <summary>
		/// Creates a new node in the tree (this.componentTreeView) with the name "nodeString" as child of "fatherNode".
		/// In case father don't exist yet, it will be created
		/// </summary>
		/// <param name="fatherNode">[IN] Parent node</param>
		/// <param name="nodeString">[IN] Name of the new node</param>
		/// <returns>[TreeNode] Returns the created node</returns>
		private TreeNode CreateTreeNode(TreeNode fatherNode, string nodeString)
		{
			// Returns the child named nodeString under fatherNode, or at root level when
			// fatherNode is null. It creates the child only when absent, so repeated path prefixes
			// merge into one branch.
			TreeNode newNode = null;
			if (fatherNode == null)
			{
				if (!this.componentTreeView.Nodes.ContainsKey(nodeString))
				{
					newNode = this.CreateNode(nodeString);
					this.componentTreeView.Nodes.Add(newNode);
				}
			}
			else
			{
				// Each case reaches fatherNode's child collection by walking Index values down
				// from the root. Cases exist for parent levels 0 to 5.
				switch (fatherNode.Level)
				{
					case 0:
						if (!this.componentTreeView.Nodes[fatherNode.Index].Nodes.ContainsKey(nodeString))
						{
							newNode = this.CreateNode(nodeString);
							this.componentTreeView.Nodes[fatherNode.Index].Nodes.Add(newNode);
						}
						break;
					case 1:
						if (!this.componentTreeView.Nodes[fatherNode.Parent.Index].Nodes[fatherNode.Index].Nodes.ContainsKey(nodeString))
						{
							newNode = this.CreateNode(nodeString);
							this.componentTreeView.Nodes[fatherNode.Parent.Index].Nodes[fatherNode.Index].Nodes.Add(newNode);
						}
						break;
					case 2:
						if (!this.componentTreeView.Nodes[fatherNode.Parent.Parent.Index].Nodes[fatherNode.Parent.Index].Nodes[fatherNode.Index].Nodes.ContainsKey(nodeString))
						{
							newNode = this.CreateNode(nodeString);
							this.componentTreeView.Nodes[fatherNode.Parent.Parent.Index].Nodes[fatherNode.Parent.Index].Nodes[fatherNode.Index].Nodes.Add(newNode);
						}
						break;
					case 3:
						if (!this.componentTreeView.Nodes[fatherNode.Parent.Parent.Parent.Index].Nodes[fatherNode.Parent.Parent.Index].Nodes[fatherNode.Parent.Index].Nodes[fatherNode.Index].Nodes.ContainsKey(nodeString))
						{
							newNode = this.CreateNode(nodeString);
							this.componentTreeView.Nodes[fatherNode.Parent.Parent.Parent.Index].Nodes[fatherNode.Parent.Parent.Index].Nodes[fatherNode.Parent.Index].Nodes[fatherNode.Index].Nodes.Add(newNode);
						}
						break;
					case 4:
						if (!this.componentTreeView.Nodes[fatherNode.Parent.Parent.Parent.Parent.Index].Nodes[fatherNode.Parent.Parent.Parent.Index].Nodes[fatherNode.Parent.Parent.Index].Nodes[fatherNode.Parent.Index].Nodes[fatherNode.Index].Nodes.ContainsKey(nodeString))
						{
							newNode = this.CreateNode(nodeString);
							this.componentTreeView.Nodes[fatherNode.Parent.Parent.Parent.Parent.Index].Nodes[fatherNode.Parent.Parent.Parent.Index].Nodes[fatherNode.Parent.Parent.Index].Nodes[fatherNode.Parent.Index].Nodes[fatherNode.Index].Nodes.Add(newNode);
						}
						break;
					case 5:
						if (!this.componentTreeView.Nodes[fatherNode.Parent.Parent.Parent.Parent.Parent.Index].Nodes[fatherNode.Parent.Parent.Parent.Parent.Index].Nodes[fatherNode.Parent.Parent.Parent.Index].Nodes[fatherNode.Parent.Parent.Index].Nodes[fatherNode.Parent.Index].Nodes[fatherNode.Index].Nodes.ContainsKey(nodeString))
						{
							newNode = this.CreateNode(nodeString);
							this.componentTreeView.Nodes[fatherNode.Parent.Parent.Parent.Parent.Parent.Index].Nodes[fatherNode.Parent.Parent.Parent.Parent.Index].Nodes[fatherNode.Parent.Parent.Parent.Index].Nodes[fatherNode.Parent.Parent.Index].Nodes[fatherNode.Parent.Index].Nodes[fatherNode.Index].Nodes.Add(newNode);
						}
						break;
					default:
						break;
				}
			}

			// Reached when the node already existed or the parent level is deeper than 5. For
			// example, after "A/B", the line "A/C" finds A here, returns it, and C is then added
			// under A.
			if (newNode == null)
			{
				// When no node was added, the node is looked up by key among fatherNode's own
				// children. Levels deeper than 5 add nothing above, so a missing node is added here.
				TreeNodeCollection siblings = (fatherNode == null) ? this.componentTreeView.Nodes : fatherNode.Nodes;
				newNode = siblings[nodeString];
				if (newNode == null)
				{
					newNode = this.CreateNode(nodeString);
					siblings.Add(newNode);
				}
			}

			return newNode;
		}
		
		/// <summary>
		/// Reads the catalog tree files and fills the component tree.
		/// </summary>
		private void ReadTreeFilesAndFillComponentTree()
		{
			// Read catalog tree stream.
			List<string> standardPropertyFileDirs = EnvironmentFiles.GetStandardPropertyFileDirectories();
			// Each line of a tree file is a slash-separated path. fatherNode is reset per line, so
			// every path starts at the root.
			foreach (string currentDirectory in standardPropertyFileDirs) {
				try {
					string fileDir = currentDirectory + "\\" + COMPONENTCATALOGTREEVIEWFILE;
					using (StreamReader stream = new StreamReader(fileDir)) {
						string currentLine;
						while ((currentLine = stream.ReadLine()) != null) {
							Regex rx = new Regex("/");
							string[] components = rx.Split(currentLine);
							int i = 0;
							TreeNode fatherNode = null;
							foreach (string component in components) {
								// Segments of zero or one character are skipped. They create no
								// node and do not advance i.
								if (component.Length > 1) {
									if (component.Equals(COMPONENTSTRING)) {
										// Offsets are counted from i, the number of segments
										// accepted before the COMPONENT token, not from the
										// token's position: components[i] is taken as the UI name,
										// i+2 as the number and i+3 as the name. A parse error or
										// short line throws, and the catch below abandons the rest
										// of that file.
										int typeNumber = int.Parse(components[i + 2]);
										if (typeNumber > 1000000)
										{
											typeNumber -= 1000000;
										}

										string nameString = components[i + 3];
										string uinameString = components[i];
										ComponentCatalogCollectionDataSource.AddCollection(typeNumber, nameString, uinameString);
										// Stops the line at the entry, so later segments never
										// become tree nodes.
										break;
									}

									// The returned node becomes the parent of the next segment,
									// building the path one level at a time.
									fatherNode = this.CreateTreeNode(fatherNode, component);
									i++;
								}
							}
						}
					}
				} catch (Exception) {
				}
			}
		}

		/// <summary>
		/// Adjust the columns of the data grid.
		/// </summary>
		private void AdjustComponentDataGridColumns()
		{
			// Column 1 settings.
			if (this.componentGridView.ColumnCount > 0 && this.componentGridView.Columns[0].Name != "Image")
			{
				// Grid columns are generated from each new data source, so the image column is
				// inserted on every rebind unless column 0 is already the image column.
				// CellFormatting fills it by index 0.
				this.componentGridView.Columns.Insert(0, new DataGridViewImageColumn());
				this.componentGridView.Columns[0].FillWeight = 50;
				this.componentGridView.Columns[0].HeaderText = string.Empty;
				this.componentGridView.Columns[0].Name = "Image";
			}
			// Column 2 "Name" settings.
			this.componentGridView.Columns["Name"].Visible = false;

			// Column 3 "UIName" settings.
			this.componentGridView.Columns["Name"].Visible = false;
			// Among the visible fill columns the weights 50, 200 and 100 sum to 350. The image
			// column gets about 14% of the width, UIName about 57% and Number about 29%.
			// DisplayIndex 1 keeps UIName right after the image.
			this.componentGridView.Columns["UIName"].DisplayIndex = 1;
			this.componentGridView.Columns["UIName"].FillWeight = 200;
			this.componentGridView.Columns["UIName"].HeaderText = LocalizeForm.Localization.GetText("albl_Name");

			// Column 4 "Type" settings.
			this.componentGridView.Columns["Type"].Visible = false;

			// Column 5 "Number" settings.
			this.componentGridView.Columns["Number"].FillWeight = 100;
			// The lookups by column name assume the bound items expose Name, UIName, Type and
			// Number properties.
			this.componentGridView.Columns["Number"].HeaderText = LocalizeForm.Localization.GetText("albl_Number");
		}

		/// <summary>
		/// Refreshes the component grid view.
		/// </summary>
		private void RefreshComponentGridView()
		{
			switch (this.collectionBox.SelectedIndex) {
				case 0 :
					this.componentGridView.DataSource = ComponentCatalogCollectionDataSource.GetComponentItems(BASICSTRING);
					break;
				case 1 :
					this.componentGridView.DataSource = ComponentCatalogCollectionDataSource.GetAllComponentItems();
					break;
				case 2 :
					this.componentGridView.DataSource = ComponentCatalogCollectionDataSource.GetAllCustomComponentItems();
					break;
				case 3 :
					this.componentGridView.DataSource = ComponentCatalogCollectionDataSource.GetAllPluginItems();
					break;
				case 4 :
					this.componentGridView.DataSource = ComponentCatalogCollectionDataSource.GetComponentItemsContainingText(this.searchTextBox.Text);
					break;
				default :
					// Collections read from the catalog file sit at index 5 and later and are
					// fetched by their displayed text. With no selection, SelectedIndex is -1 and
					// this branch receives a null item.
					this.componentGridView.DataSource = ComponentCatalogCollectionDataSource.GetComponentItems((string)this.collectionBox.SelectedItem);
					break;
			}

			// Must follow every DataSource change, because rebinding regenerates the columns.
			this.AdjustComponentDataGridColumns();
		}

		#endregion

		#region Control Handling Functions

		private void ComponentCatalogForm_Shown(object sender, EventArgs e)
		{
			this.collectionToolStripButton.Checked = true;
			this.treeToolStripButton.Checked = false;
			// Runs before any combo item is selected, so this first refresh takes the default
			// branch.
			this.ChangeViewBetweenCollectionAndTree();
			if (this.collectionBox != null && this.collectionBox.Items.Count > 0)
			{
				// Setting index 0 raises SelectedIndexChanged, which rebinds the grid to the Basic
				// collection.
				this.collectionBox.SelectedIndex = 0;
			}

			if (this.componentTreeView.Nodes != null && this.componentTreeView.Nodes.Count > 0)
			{
				// Selecting the first root raises AfterSelect, which rebinds the grid to that
				// node's items even while the collection view is showing.
				this.componentTreeView.SelectedNode = this.componentTreeView.Nodes[0];
			}
		}


		/// <summary>
		/// Repaints the catalog when a new collection is selected.
		/// </summary>
		/// <param name="sender">CollectionBox changing the index.</param>
		/// <param name="e">Event arguments from the collectionBox.</param>
		private void CollectionBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.RefreshComponentGridView();
		}

		/// <summary>
		/// When searching starts the search result is retrieved and shown in the grid.
		/// </summary>
		/// <param name="sender">Object that calls for the search.</param>
		/// <param name="e">Event arguments arguments.</param>
		private void SearchButton_Click(object sender, EventArgs e)
		{
			// Same query as combo index 4, but the combo selection is left unchanged.
			this.componentGridView.DataSource = ComponentCatalogCollectionDataSource.GetComponentItemsContainingText(
				this.searchTextBox.Text);
			this.AdjustComponentDataGridColumns();
		}

		private void SearchTextBox_TextChanged(object sender, EventArgs e)
		{
			// Rebinds on every keystroke; an empty text is passed to the data source as is.
			this.componentGridView.DataSource = ComponentCatalogCollectionDataSource.GetComponentItemsContainingText(
				this.searchTextBox.Text);
			this.AdjustComponentDataGridColumns();
		}

		/// <summary>
		/// Shows the components of the selected tree node in the grid.
		/// </summary>
		/// <param name="sender">Object that has called this fucntion</param>
		/// <param name="e">Event arguments.</param>
		private void ComponentTreeView_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// Uses the node's label, not its path, so nodes with the same label in different
			// branches show the same items.
			this.componentGridView.DataSource = ComponentCatalogCollectionDataSource.GetComponentItems(e.Node.Text);
			this.AdjustComponentDataGridColumns();
		}

		/// <summary>
		/// Change the view either to tree view or collection view.
		/// </summary>
		private void ChangeViewBetweenCollectionAndTree()
		{
			if (this.collectionToolStripButton.Checked)
			{
				// Only one panel is visible at a time; both sit docked to fill the same area.
				this.listPanel.Visible = true;
				this.treePanel.Visible = false;
				this.RefreshComponentGridView();
			}
			else
			{
				this.listPanel.Visible = false;
				// The tree starts hidden in the designer settings, so it is shown explicitly along
				// with its panel.
				this.componentTreeView.Visible = true;
				this.treePanel.Visible = true;
				// The grid is cleared first, so with no selected node it stays empty.
				this.componentGridView.DataSource = null;

				if (this.componentTreeView.SelectedNode != null)
				{
					this.componentGridView.DataSource = ComponentCatalogCollectionDataSource.GetComponentItems(this.componentTreeView.SelectedNode.Text);
					this.AdjustComponentDataGridColumns();
				}
			}
		}

		/// <summary>
		/// Handles the click of the collection button.
		/// </summary>
		/// <param name="sender">Object that has called this fucntion</param>
		/// <param name="e">Event arguments.</param>
		private void CollectionToolStripButton_Click(object sender, EventArgs e)
		{
			// The two buttons act as a pair: each click handler sets both states before switching
			// the view.
			this.collectionToolStripButton.Checked = true;
			this.treeToolStripButton.Checked = false;
			this.ChangeViewBetweenCollectionAndTree();
		}

		/// <summary>
		/// Handles the click of the tree button.
		/// </summary>
		/// <param name="sender">Object that has called this fucntion</param>
		/// <param name="e">Event arguments.</param>
		private void TreeToolStripButton_Click(object sender, EventArgs e)
		{
			this.collectionToolStripButton.Checked = false;
			this.treeToolStripButton.Checked = true;
			this.ChangeViewBetweenCollectionAndTree();
		}

		private void ComponentGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			// Only the image column inserted by AdjustComponentDataGridColumns is formatted. The
			// Type and Number cells are read from the same row.
			if (e.ColumnIndex == 0)
			{
				ComponentItem.ComponentTypeEnum typeValue = (ComponentItem.ComponentTypeEnum)componentGridView.Rows[e.RowIndex].Cells["Type"].Value;
				int numberValue = (int)componentGridView.Rows[e.RowIndex].Cells["Number"].Value;
				// A number of 0 leaves the cell value untouched. Otherwise a positive number picks
				// the standard icon and a negative one the custom icon, e.g. -5 for a detail shows
				// customDetailImage.
				if (numberValue == 0)
				{
					return;
				}

				switch (typeValue)
				{
					case ComponentItem.ComponentTypeEnum.COMPONENT:
						if (numberValue > 0)
						{
							e.Value = this.componentImage;
						}
						else
						{
							e.Value = this.customComponentImage;
						}
						break;
					// Seams share the connection icons.
					case ComponentItem.ComponentTypeEnum.CONNECTION:
					case ComponentItem.ComponentTypeEnum.SEAM:
						if (numberValue > 0)
						{
							e.Value = this.connectionImage;
						}
						else
						{
							e.Value = this.customConnectionImage;
						}
						break;
					case ComponentItem.ComponentTypeEnum.CUSTOM_PART:
						if (numberValue > 0)
						{
							e.Value = this.partImage;
						}
						else
						{
							e.Value = this.customPartImage;
						}
						break;
					case ComponentItem.ComponentTypeEnum.DETAIL:
						if (numberValue > 0)
						{
							e.Value = this.detailImage;
						}
						else
						{
							e.Value = this.customDetailImage;
						}
						break;
				}
			}
		}

		private void OkCancel1_OkClicked(object sender, EventArgs e)
		{
			// MultiSelect is off, so at most one row can be selected. The hidden Name column is
			// stored, not the displayed UIName.
			if (this.componentGridView.SelectedRows.Count > 0)
			{
				this.selectedName = (string)this.componentGridView.SelectedRows[0].Cells["Name"].Value;
				this.selectedNumber = (int)this.componentGridView.SelectedRows[0].Cells["Number"].Value;
			}
			else
			{
				// Pressing OK with no row selected resets both values to their "nothing chosen"
				// defaults.
				this.selectedName = string.Empty;
				this.selectedNumber = int.MinValue;
			}

			// The form closes in both branches; callers read the result through the public
			// properties afterwards.
			this.Close();
		}

		#endregion
		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed resources are released only when disposing is true, and the base class
			// always finishes the disposal.
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ComponentCatalogForm));
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.collectionToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.treeToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.listPanel = new System.Windows.Forms.Panel();
			this.searchButton = new System.Windows.Forms.Button();
			this.collectionBox = new System.Windows.Forms.ComboBox();
			this.searchTextBox = new System.Windows.Forms.TextBox();
			this.treePanel = new System.Windows.Forms.Panel();
			this.componentTreeView = new System.Windows.Forms.TreeView();
			this.componentGridView = new System.Windows.Forms.DataGridView();
			this.okCancel1 = new OkCancel();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.listPanel.SuspendLayout();
			this.treePanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.componentGridView)).BeginInit();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer1.IsSplitterFixed = true;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.componentGridView);
			this.splitContainer1.Size = new System.Drawing.Size(316, 376);
			this.splitContainer1.SplitterDistance = 100;
			this.splitContainer1.TabIndex = 0;
			// 
			// splitContainer2
			// 
			this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer2.IsSplitterFixed = true;
			this.splitContainer2.Location = new System.Drawing.Point(0, 0);
			this.splitContainer2.Name = "splitContainer2";
			this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer2.Panel1
			// 
			this.splitContainer2.Panel1.Controls.Add(this.toolStrip1);
			// 
			// splitContainer2.Panel2
			// 
			this.splitContainer2.Panel2.Controls.Add(this.listPanel);
			this.splitContainer2.Panel2.Controls.Add(this.treePanel);
			this.splitContainer2.Size = new System.Drawing.Size(316, 100);
			this.splitContainer2.SplitterDistance = 25;
			this.splitContainer2.TabIndex = 0;
			// 
			// toolStrip1
			// 
			this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.collectionToolStripButton,
			this.treeToolStripButton,
			this.toolStripSeparator});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(316, 25);
			this.toolStrip1.TabIndex = 0;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// collectionToolStripButton
			// 
			this.collectionToolStripButton.Checked = true;
			this.collectionToolStripButton.CheckState = System.Windows.Forms.CheckState.Checked;
			this.collectionToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.collectionToolStripButton.Image = global::GarlaDor.Dialog.Properties.Resources.cc_search;
			this.collectionToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.collectionToolStripButton.Name = "collectionToolStripButton";
			this.collectionToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.collectionToolStripButton.Click += new System.EventHandler(this.CollectionToolStripButton_Click);
			// 
			// treeToolStripButton
			// 
			this.treeToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.treeToolStripButton.Image = global::GarlaDor.Dialog.Properties.Resources.cc_folder_view;
			this.treeToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.treeToolStripButton.Name = "treeToolStripButton";
			this.treeToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.treeToolStripButton.Click += new System.EventHandler(this.TreeToolStripButton_Click);
			// 
			// toolStripSeparator
			// 
			this.toolStripSeparator.Name = "toolStripSeparator";
			this.toolStripSeparator.Size = new System.Drawing.Size(6, 25);
			// 
			// listPanel
			// 
			this.listPanel.Controls.Add(this.searchButton);
			this.listPanel.Controls.Add(this.collectionBox);
			this.listPanel.Controls.Add(this.searchTextBox);
			this.listPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listPanel.Location = new System.Drawing.Point(0, 0);
			this.listPanel.Name = "listPanel";
			this.listPanel.Size = new System.Drawing.Size(316, 71);
			this.listPanel.TabIndex = 0;
			// 
			// searchButton
			// 
			this.searchButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.searchButton.Location = new System.Drawing.Point(235, 9);
			this.searchButton.Name = "searchButton";
			this.searchButton.Size = new System.Drawing.Size(78, 23);
			this.searchButton.TabIndex = 3;
			this.searchButton.Text = "albl_Search";
			this.searchButton.UseVisualStyleBackColor = true;
			this.searchButton.Click += new System.EventHandler(this.SearchButton_Click);
			// 
			// collectionBox
			// 
			this.collectionBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.collectionBox.FormattingEnabled = true;
			this.collectionBox.Location = new System.Drawing.Point(12, 38);
			this.collectionBox.Name = "collectionBox";
			this.collectionBox.Size = new System.Drawing.Size(217, 21);
			this.collectionBox.TabIndex = 2;
			this.collectionBox.SelectedIndexChanged += new System.EventHandler(this.CollectionBox_SelectedIndexChanged);
			// 
			// searchTextBox
			// 
			this.searchTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.searchTextBox.Location = new System.Drawing.Point(12, 12);
			this.searchTextBox.Name = "searchTextBox";
			this.searchTextBox.Size = new System.Drawing.Size(217, 20);
			this.searchTextBox.TabIndex = 0;
			this.searchTextBox.TextChanged += new System.EventHandler(this.SearchTextBox_TextChanged);
			// 
			// treePanel
			// 
			this.treePanel.Controls.Add(this.componentTreeView);
			this.treePanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treePanel.Location = new System.Drawing.Point(0, 0);
			this.treePanel.Name = "treePanel";
			this.treePanel.Size = new System.Drawing.Size(316, 71);
			this.treePanel.TabIndex = 4;
			this.treePanel.Visible = false;
			// 
			// componentTreeView
			// 
			this.componentTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.componentTreeView.Location = new System.Drawing.Point(0, 0);
			this.componentTreeView.Name = "componentTreeView";
			this.componentTreeView.Size = new System.Drawing.Size(316, 71);
			this.componentTreeView.TabIndex = 1;
			this.componentTreeView.Visible = false;
			this.componentTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.ComponentTreeView_AfterSelect);
			// 
			// componentGridView
			// 
			this.componentGridView.AllowUserToAddRows = false;
			this.componentGridView.AllowUserToDeleteRows = false;
			this.componentGridView.AllowUserToResizeColumns = false;
			this.componentGridView.AllowUserToResizeRows = false;
			this.componentGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.componentGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
			this.componentGridView.BackgroundColor = System.Drawing.SystemColors.Window;
			this.componentGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.componentGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.componentGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.componentGridView.DefaultCellStyle = dataGridViewCellStyle2;
			this.componentGridView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.componentGridView.Location = new System.Drawing.Point(0, 0);
			this.componentGridView.MultiSelect = false;
			this.componentGridView.Name = "componentGridView";
			this.componentGridView.ReadOnly = true;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.componentGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.componentGridView.RowHeadersVisible = false;
			this.componentGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
			this.componentGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.componentGridView.Size = new System.Drawing.Size(316, 272);
			this.componentGridView.TabIndex = 0;
			this.componentGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.ComponentGridView_CellFormatting);
			// 
			// okCancel1
			// 
			this.okCancel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.okCancel1.Location = new System.Drawing.Point(0, 376);
			this.okCancel1.Name = "okCancel1";
			this.okCancel1.Size = new System.Drawing.Size(316, 30);
			this.okCancel1.TabIndex = 1;
			this.okCancel1.OkClicked += new System.EventHandler(this.OkCancel1_OkClicked);
			// 
			// ComponentCatalogForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(316, 406);
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.okCancel1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "ComponentCatalogForm";
			this.Text = "albl_ComponentCatalog";
			this.Shown += new System.EventHandler(this.ComponentCatalogForm_Shown);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel1.PerformLayout();
			this.splitContainer2.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
			this.splitContainer2.ResumeLayout(false);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.listPanel.ResumeLayout(false);
			this.listPanel.PerformLayout();
			this.treePanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.componentGridView)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		
		#endregion
	}
}
