using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Shapes;

using System.Collections.ObjectModel;
using PribeDex.Interop;
using PribeDex.Interop.SecViewModel;
using Section = PribeDex.Interop.SecViewModel.Section;
using System.IO;
using Microsoft.Win32;

namespace PribeDex.Interop
{
  /// <summary>
  /// Represents the UI to view and edit the section map.
  /// </summary>
  public partial class SectionMapUI : UserControl
  {
    /// <summary>
    /// The sectino mapping instance.
    /// </summary>
    private SectionMap secMap;
    public ObservableCollection<string> FilterFunctions { get; set; }

    public ObservableCollection<Node> MapView { get; set; }
    public ObservableCollection<Node> SecView { get; set; }


    public Observed<bool> AddButtonEnabled { get; set; }
    public Observed<bool> RemoveButtonEnabled { get; set; }


    /// <summary>
    /// The sections database instance.
    /// </summary>
    private StruXML.net.database secDb;
    /// <summary>
    /// Gets the sections database instance of the section mapping UI
    /// </summary>
    public StruXML.net.database SectionDb
    {
      get
      {
        return secDb;
      }
    }


    private List<Pair> selPairs;
    private Section selSecNode;

    private List<string> currentSections;


    /// <summary>
    /// Represents the subfolder path where user profiles should be located.
    /// </summary>
    public const string sectionDataSubfolder = @"\PribeDex\TeklaStruXML\SectionMap\";
    /// <summary>
    /// Represents the fileneme thta should contain the section library for the user.
    /// </summary>
    public const string sectionDBFileName = "fdSecDb.struxml";
    /// <summary>
    /// Represents the fileneme thta should contain the section mapping data for the user.
    /// </summary>
    public const string sectionMapFileName = "TeklaMap";
    
    //Texts to be used.
    private const string allSectionsText = "Show all sections";
    private const string currentSectionsText = "Show current sections";
    private const string sectionLibraryText = "Section library";


    /// <summary>
    /// Default constructor.
    /// </summary>
    public SectionMapUI()
    {
      // Members must exist before InitializeComponent, because the XAML binds by ElementName to
      // FilterFunctions, MapView and the button flags while it loads.
      InitializeMemebers();
      InitializeComponent();
      // This runs after InitializeComponent because it sets filterCombo.SelectedIndex. That raises
      // SelectionChanged, and its handler rebuilds the map view while secMap is still null.
      SetupMembers();
    }

    /// <summary>
    /// Setups this control.
    /// </summary>
    /// <param name="currentSections">List of current section names.</param>
    public void Setup(List<string> currentSections)
    {
      //save current map if any
      this.SaveMap();     

      // The previous map is saved with the old view before the new list replaces it, so pending
      // edits are written against the old data.
      this.currentSections = currentSections;


      //Setup Section mapping
      secMap = new SectionMap();
      string path = SectionMapPath();
      secMap.Load(path);
      // Each current section name that has no mapping entry gets a new pair with no native
      // section, so it shows up as unpaired.
      AddNewSections(secMap, this.currentSections);

      SetupSecMapView();

      //Setup Section database
      if (secDb == null)
      {
        // The library is loaded only the first time. Later calls keep the library already in
        // memory, including one that was imported or reset.
        LoadSecDb();
        SetupSecDbView();
      }
    }

    /// <summary>
    /// Gets actual section map.     
    /// </summary>   
    /// <returns>
    /// Returns the actual collected section map.</returns>
    public SectionMap GetMap()
    {
      // The edits shown in the view are first copied into secMap, so the map returned reflects
      // unsaved assignments.
      CollectPairs(this.MapView);
      return secMap;
    }

    /// <summary>
    /// Gets and saves actual section map.     
    /// </summary>   
    /// <returns>
    /// Returns the actual section map. This returned map might be different than the one that is currently assigned to the control since returned map gets updated with user assigned pairs before saving.</returns>
    public SectionMap SaveMap()
    {
      // Nothing is written before the first Setup, when no map has been loaded yet.
      if (secMap != null)
      {
        CollectPairs(this.MapView);
        string path = SectionMapPath();
        secMap.Save(path);
      }
      return secMap;
    }

    #region Static part
    /// <summary>
    /// Returns the path where the section map file should be saved.
    /// </summary>
    /// <returns>A valid file system path to save section mapping.</returns>
    private static string SectionMapDirPath()
    {
      // The subfolder constant starts and ends with a backslash, so plain concatenation gives a
      // well-formed directory path with a trailing separator.
      return System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData)+SectionMapUI.sectionDataSubfolder;
    }
    /// <summary>
    /// Returns the path where the section map file should be saved.
    /// </summary>
    /// <returns>A valid file system path to save section mapping.</returns>
    private static string SectionMapFactoryDirPath()
    {
      return System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + SectionMapUI.sectionDataSubfolder;
    }

    /// <summary>
    /// Returns the path where the section map file is placed for one user, the current user profile defined.
    /// </summary>
    /// <returns>A valid full path to the section map file.</returns>
    private static string SectionDbPath()
    {
      return SectionMapDirPath() + SectionMapUI.sectionDBFileName;
    }
    /// <summary>
    /// Returns the path where the section map file is placed for one user, the current user profile defined.
    /// </summary>
    /// <returns>A valid full path to the section map file.</returns>
    private static string SectionDbFactoryPath()
    {
      return SectionMapFactoryDirPath() + SectionMapUI.sectionDBFileName;
    }

    /// <summary>
    /// Returns the path where the section map file is placed for one user, the current user profile defined.
    /// </summary>
    /// <returns>A valid full path to the section map file.</returns>
    private static string SectionMapPath()
    {
      return SectionMapDirPath() + SectionMapUI.sectionMapFileName;
    }

    /// <summary>
    /// Checks and sets-up user data folders.
    /// </summary>
    private static void CheckDataFolders()
    {
      try
      {
        // The factory files are copied only when the user folder does not exist yet, so an
        // existing folder that lacks a file is never refilled. Any IO failure is ignored.
        if (!System.IO.Directory.Exists(SectionMapDirPath()))
        {
          string userDataDir = SectionMapDirPath();
          System.IO.Directory.CreateDirectory(userDataDir);
          foreach (string genericDataFilePath in System.IO.Directory.GetFiles(SectionMapFactoryDirPath()))
          {
            string userDataFilePath = (userDataDir + System.IO.Path.GetFileName(genericDataFilePath));
            System.IO.File.Copy(genericDataFilePath, userDataFilePath);
          }
        }
      }
      catch
      {
      }
    }
    #endregion

    #region Appearance part
    
    private void InitializeMemebers()
    {
      this.FilterFunctions = new ObservableCollection<string>();
      this.MapView = new ObservableCollection<Node>();
      this.SecView = new ObservableCollection<Node>();
      this.AddButtonEnabled = new Observed<bool>();
      this.RemoveButtonEnabled = new Observed<bool>();
     

      this.secMap = null;
      this.selPairs = new List<Pair>();
      this.secDb = null;
      this.selSecNode = null;
      this.currentSections = new List<string>();
    }

    private void SetupMembers()
    {
      this.FilterFunctions.Add(allSectionsText);
      this.FilterFunctions.Add(currentSectionsText);
      // Index 1 is "Show current sections"; ProcessPairs tests for this index directly, so the
      // order of the two Add calls matters.
      this.filterCombo.SelectedIndex = 1;


      SectionMapUI.CheckDataFolders();
    }

    private static void AddNewSections(SectionMap secMap, List<string> secNameList)
    {
      //add missing sections
      foreach (string secName in secNameList)
      {
        //find existing
        if (secMap.FindForeign(secName, false).Count < 1)
        {
          SectionMap.Pair pair = new SectionMap.Pair(new SectionMap.Section(secName, string.Empty));
          secMap.Pairs.Add(pair);
        }
      }
    }

    private void LoadSecDb()
    {
      string path = SectionDbPath();
      // The result may be null or incomplete; IsSecDbValid guards every later use.
      this.secDb = StruXML.net.database.Load(path, false);
    }

    private bool IsSecDbValid()
    {
      return ((secDb != null) && (secDb.sections != null) && (secDb.sections.section != null));
    }

    /// <summary>
    /// Setups view of the section map UI
    /// </summary>
    private void SetupSecMapView()
    {
      this.MapView.Clear();
      if (secMap != null)
        ProcessPairs(secMap.Pairs, this.MapView);
    }


    private void ProcessPairs(List<SectionMap.Pair> pairs, ObservableCollection<Node> nodes)
    {
      List<Pair> temp = new List<Pair>();


      foreach (SectionMap.Pair pair in pairs)
      {
        // With the current-sections filter, only pairs whose foreign name appears in
        // currentSections are shown. Any other selection shows every pair.
        if ((this.filterCombo.SelectedIndex != 1) || this.currentSections.Contains(pair.Foreign.Name))//current sections only                             
        {
          Pair newPair = new Pair(this.IsGuidExists);
          temp.Add(newPair);
          newPair.FirstName.Value = pair.Foreign.Name;
          if (pair.Native != null)
          {
            newPair.SecondName.Value = pair.Native.Name;
            newPair.SecondGuid = pair.Native.Id;
          }
        }
      }

      //order and add to nodes collection
      foreach (Pair rec in temp.OrderBy(i => i.FirstName.Value))
      {
        nodes.Add(rec);
      }
    }


    /// <summary>
    /// Setups view of the section database UI.
    /// </summary>
    private void SetupSecDbView()
    {
      //Clear
      this.SecView.Clear();


      if (IsSecDbValid())
      {
        //Setup
        foreach (var sec in secDb.sections.section)
        {
          Section node = new Section();
          node.Type = sec.fd_name_type;
          node.Name.Value = sec.fd_name_size;
          node.Guid = sec.guid;
          
          // A section with no size name is listed at the top level under its plain name, without
          // grouping.
          if (string.IsNullOrWhiteSpace(sec.fd_name_size))
          {
            node.Name.Value = sec.name;
            SecView.Add(node);
            continue;
          }

          // Other sections are filed into code and type groups, which are created the first time
          // they are needed.
          var target = GetNodeCollection(sec);
          target.Add(node);
        }                
      }

      //Update appearance.
      foreach (Node pair in this.MapView)
      {
        // The statuses are recomputed because changing the library can make existing guids valid
        // or stale.
        pair.EvaluateStatus();
      }     
    }

    private ObservableCollection<Node> GetNodeCollection(StruXML.net.section_type sec)
    {     
      // Grouping has up to two levels: by code, then by type. A missing code puts the section at
      // the top level, and a missing type puts it directly under its code group.
      if(string.IsNullOrWhiteSpace(sec.fd_name_code))
        return this.SecView;

      //determine suitable folder
      Group foundGr = SecView.FindFirstGroup(sec.fd_name_code);
      if (foundGr == null)
      {
        foundGr = new Group(sec.fd_name_code);
        SecView.Add(foundGr);
      }

      if (string.IsNullOrWhiteSpace(sec.fd_name_type))
        return foundGr.Nodes;

      Group subFoundGr = foundGr.Nodes.FindFirstGroup(sec.fd_name_type);
      if (subFoundGr == null)
      {
        subFoundGr = new Group(sec.fd_name_type);
        foundGr.Nodes.Add(subFoundGr);
      }

      return subFoundGr.Nodes;
    }
    /// <summary>
    /// Combines section map from collection values
    /// </summary>
    /// <param name="nodes">Collection to search pair nodes.</param>
    private void CollectPairs(ObservableCollection<Node> nodes)
    {
      if (secMap == null)
        return;
      foreach (Node node in nodes)
      {
        Pair p = node as Pair;
        if (p != null)
        {
          // Only the first map entry with the same foreign name is updated; a duplicate foreign
          // name in the map is left unchanged.
          List<SectionMap.Pair> found = secMap.FindForeign(p.FirstName.Value, false);
          if (found.Count < 1)
            continue;
          SectionMap.Pair one = found.First();
          // A blank second name clears the native section, so removed assignments are written back
          // as unpaired.
          if (!string.IsNullOrWhiteSpace(p.SecondName.Value))
            one.Native = new SectionMap.Section(p.SecondName.Value, p.SecondGuid);
          else
            one.Native = null;
          continue;
        }

        Group g = node as Group;
        if (g != null)
        {
          // Recursion covers grouped nodes, although the map view currently holds only flat pairs.
          CollectPairs(g.Nodes);
          continue;
        }
      }
    }


    #endregion


    #region Action part

    /// <summary>
    /// Imports one section definiton collectoin (.fdSecDb) with sections into section mapping library.
    /// A file selection dialog appears to locate the library.
    /// </summary>
    private void ImportSectionDb()
    {
      OpenFileDialog dialog = new OpenFileDialog();
      dialog.DefaultExt = ".struxml";
      dialog.Filter = @"Section library (.struxml)|*.struxml";
      if (dialog.ShowDialog() == false)
        return;

      StruXML.net.database db = StruXML.net.database.Load(dialog.FileName, false);
      if ((db == null) || (db.sections == null) || (db.sections.section == null) || (db.sections.section.Count == 0))
        return;

      // A new empty database is built, so an import replaces the current library instead of
      // merging into it. If the chosen file fails to load or has no sections, the current library
      // is kept.
      this.secDb = new StruXML.net.database();
      if (this.secDb.sections == null)
        this.secDb.sections = new StruXML.net.databaseSections();
      if (this.secDb.sections.section == null)
        this.secDb.sections.section = new List<StruXML.net.section_type>();

      if ((db != null) && (db.sections != null) && db.sections.section != null)
      {
        foreach(var sec in db.sections.section)
          this.secDb.sections.section.Add(sec);
      }

      string path = SectionDbPath();
      secDb.Save(path);
      this.SetupSecDbView();

      //Update mapping reports
      foreach (Node n in this.MapView)
      {
        n.EvaluateStatus();
      }
    }

    /// <summary>
    /// Resets section library to default.
    /// </summary>
    private void ResetLibrary()
    {
      //confirm
      var r = MessageBox.Show(Application.Current.MainWindow ,"Are you sure you want to reset the current library to factory default?", "Reset library", MessageBoxButton.YesNo, MessageBoxImage.Exclamation);
      if (r != MessageBoxResult.Yes)
        return;

      string libPath = SectionDbPath();
      //kill this one
      try
      {
        // Both file steps ignore errors, so a missing factory file leaves no library, and the
        // reload then gives an empty view.
        System.IO.File.Delete(libPath);
      }
      catch(Exception ex)
      { 
      }
      //paste default library
      string factoryLibPath = SectionDbFactoryPath();
      try
      {
        System.IO.File.Copy(factoryLibPath, libPath);
      }
      catch(Exception ex)
      {
      }
      
      this.LoadSecDb();
      this.SetupSecDbView();
    }

    private void UpdateAssignButtons()
    {
      // Assigning needs both a pair selection and a selected section leaf. Clearing needs only
      // pairs.
      this.AddButtonEnabled.Value = (this.selPairs.Count > 0) && (this.selSecNode != null);
      this.RemoveButtonEnabled.Value = this.selPairs.Count > 0;
    }
   
    private void addButton_Click(object sender, RoutedEventArgs e)
    {
      if (this.selSecNode == null)
        return;
      foreach (var p in selPairs)
      {
        // The displayed name joins type and size with no separator, matching how the tree shows a
        // section.
        p.SecondName.Value = this.selSecNode.Type+this.selSecNode.Name.Value;
        p.SecondGuid = this.selSecNode.Guid;
        p.EvaluateStatus();
      }
    }

    private void removeButton_Click(object sender, RoutedEventArgs e)
    {
      foreach (var p in selPairs)
      {
        p.SecondName.Value = null;
        p.SecondGuid = null;
        p.EvaluateStatus();
      }
    }

    private void saveButton_Click(object sender, RoutedEventArgs e)
    {
      this.SaveMap();
    }

    private void importButton_Click(object sender, RoutedEventArgs e)
    {
      this.ImportSectionDb();
    }
    private void ResetButton_Click(object sender, RoutedEventArgs e)
    {
      this.ResetLibrary();
    }

    private void filterCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      // The edits are collected before the rebuild, because the rebuild replaces every Pair node
      // and would otherwise lose unsaved assignments.
      CollectPairs(this.MapView);
      SetupSecMapView();
    }

  

    private void mapViewControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      ListBox lb = sender as ListBox;
      if (lb == null)
        return;

      this.selPairs.Clear();
      foreach (object item in lb.SelectedItems)
      {
        Pair pair = item as Pair;
        if(pair != null)
          this.selPairs.Add(pair);
      }
      
      UpdateAssignButtons();
     
    }

    private void secViewControl_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
    {
      // Selecting a group gives null here, so only section leaves can be assigned.
      this.selSecNode = e.NewValue as Section;
      
      UpdateAssignButtons();
    }

    /// <summary>
    /// Determines if guid exists in library.
    /// </summary>
    /// <param name="guid">Guid to check.</param>
    /// <returns>True if specified guid exists in library, otherwise - false.</returns>
    private bool IsGuidExists(string guid)
    {
      if (IsSecDbValid() && 
        (secDb.sections.section.Where(sec => String.Compare(sec.guid, guid) == 0).Count() > 0))
      {
        return true;
      }
      return false;
    }

    #endregion

  }
}
