using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using TeklaHelp = GarlaDor.Dialog.HelpViewer;
using GarlaDor.DialogInternal;
using GarlaDor.Internal;
using GarlaDor.ModelInternal;
using Window = System.Windows.Window;

namespace GarlaDor.Dialog.UIControls
{
    using Localization = LocalizeForm.Localization;

    /// <summary>
    /// Interaction logic for WpfSaveLoad.xaml
    /// </summary>
    public partial class WpfSaveLoad : UserControl
    {
        /// <summary>
        /// Name of the selected file.
        /// </summary>
        private string selectedFileName = string.Empty;

        private string saveAsText = string.Empty;

        private string _fileExtension = string.Empty;

        private string _helpUrl = string.Empty;

        private string _helpKeyword = string.Empty;

        public enum HelpFileTypeEnum
        {
            General,
            UserDefined
        }

        /// <summary>
        /// This event is raised when the attributes are loaded, i.e. when the load button is pressed.
        /// </summary>
        public event EventHandler AttributesLoaded;

        /// <summary>
        /// This event is raised when the attributes are saved, i.e. when the save button is pressed.
        /// </summary>
        public event EventHandler AttributesSaved;

        /// <summary>
        /// This event is raised when the help is opened, i.e. when the help button is pressed.
        /// </summary>
        public event EventHandler HelpOpened;

        /// <summary>
        /// This event is raised when the cilck load button is pressed.
        /// </summary>
        public event EventHandler AttributesLoadClicked;

        /// <summary>
        /// This event is raised when the user clicks on the save button.
        /// </summary>
        public event EventHandler AttributesSaveClicked;

        /// <summary>
        /// This event is raised when the user clicks on the help button.
        /// </summary>
        public event EventHandler HelpOpenClicked;

        /// <summary>
        /// Constructor
        /// </summary>
        public WpfSaveLoad()
        {
            InitializeComponent();
            // The box must be editable so that a new name can be typed for saving.
            comboBoxFileList.IsEditable = true;
            saveButton.Content = Localization.GetText("albl_Save");
            helpButton.Content = Localization.GetText("albl_Help__");
        }

        public string SaveAsText
        {
            get
            {
                return saveAsText;
            }
            set
            {
                // Null is stored as empty, so callers never get null back.
                saveAsText = value ?? string.Empty;
            }
        }

        /// <summary>
        /// Gets and sets the name of the selected file.
        /// </summary>
        public string SelectedFileName
        {
            get
            {
                return selectedFileName;
            }

            set
            {
                // Null is stored as empty, so comparisons against the combo box text never see
                // null.
                selectedFileName = value ?? string.Empty;
            }
        }

        /// <summary>
        /// Gets the text from the combo box.
        /// </summary>
        public string SaveLoadText
        {
            get { return comboBoxFileList.Text; }
        }

        public string HelpUrl
        {
            get { return _helpUrl; }
            set { _helpUrl = value; }
        }

        public string HelpKeyword
        {
            get { return _helpKeyword; }
            set { _helpKeyword = value; }
        }

        /// <summary>
        /// The file type of help which should be used. (General help or user defined help)
        /// </summary>
        public HelpFileTypeEnum HelpFileType { get; set; }

        /// <summary>
        /// Is only used when HelpFileType is set to UserDefined
        /// Gets or sets the user defined help file path.
        /// </summary>
        public string UserDefinedHelpFilePath { get; set; }

        private void OnLoaded(Object sender, RoutedEventArgs e)
        {
        	Window window = WpfControlUtil.GetParentWindow(this);
            if (null != window)
            {
                InitializeFileList();
                // The list is built now and built again when the parent window finishes loading,
                // so the standard file may be loaded twice.
                window.Loaded += OnParentLoaded;
            }
        }

        private List<string> AttributeFileDirectories { get; set; }

        /// <summary>
        /// Gets or sets the attribute file extension for the attribute file name comboBox.
        /// </summary>
        private string FileExtension
        {
            get
            {
                return _fileExtension;
            }

            set
            {
                // The value must not be null, since Trim is called on it directly.
                _fileExtension = value.Trim('.');
            }
        }

        /// <summary>
        /// Initializes the file directories for attribute files from the listbox property.
        /// </summary>
        private void InitializeAttributeFileDirectories()
        {
            AttributeFileDirectories = EnvironmentFiles.GetStandardPropertyFileDirectories();
        }

        /// <summary>
        /// Updates the combobox contents from the filesystem.
        /// </summary>
        private void ComboBoxFileListUpdate()
        {
            Window window = WpfControlUtil.GetParentWindow(this);
            if (null != window)
            {
                // The setter trims the dots, so for a window type "A.B.Form" the extension becomes
                // "A.B.Form.xml". Files are found per window type, so each dialog lists only its
                // own saved files.
                FileExtension = '.' + window.GetType().FullName + ".xml";
				// The directories are resolved only on the first update and then reused on every
				// refresh.
				if(AttributeFileDirectories == null)
				{
					InitializeAttributeFileDirectories();
				}
				List<string> fileList = EnvironmentFiles.GetMultiDirectoryFileList(AttributeFileDirectories, FileExtension);
				// The names are sorted before binding so the list order does not depend on the
				// directory order.
				fileList.Sort();

				comboBoxFileList.ItemsSource = fileList.ToArray();
            }
        }

        /// <summary>
        /// Interprets the "Save" button press.
        /// </summary>
        /// <param name="sender">Not used</param>
        /// <param name="e">Not used</param>
        private void save_Click(Object sender, RoutedEventArgs e)
        {
            // The click event fires before any checks, even when the name is empty and nothing is
            // saved.
            if (AttributesSaveClicked != null)
            {
                AttributesSaveClicked(null, null);
            }

            string fileName = comboBoxFileList.Text.Trim();

            try
            {
                // An empty or whitespace-only name saves nothing and raises no AttributesSaved
                // event.
                if (!fileName.Equals(string.Empty))
                {
                    SaveValuesToXml(fileName);
                    // The list is refreshed only when the name is new, so a saved file shows up
                    // without a reload. The text is restored afterwards because the refresh
                    // rebinds the items.
                    if (fileName != SelectedFileName && !comboBoxFileList.Items.Contains(fileName))
                    {
                        ComboBoxFileListUpdate();
                        comboBoxFileList.Text = fileName;
                        comboBoxFileList.Focus();
                    }
                    if (AttributesSaved != null)
                    {
                        AttributesSaved(null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                var unableSaveTo = Localization.GetText("albl_Unable_to_save_to_file");
                // Any save failure is shown with the trimmed name and is not passed on to the
                // caller.
                ErrorDialog.Show(string.Format("{0} {1}", unableSaveTo, fileName), ex.Message, ErrorDialog.Severity.ERROR);
            }

        }

        private void LoadStandardFileAndApplyValues(WindowBase form, string fileName)
        {
          if (form != null)
          {
            string[] formFullName = form.GetType().FullName.Split('.');
            // The first segment of the window type's namespace decides the load path. Drawing
            // plugins use LoadValues and all other plugins use ApplyValues.
            if (GarlaDor.Internal.Plugins.IsDrawingPlugin(formFullName.Length != 0 ? formFullName[0] : string.Empty))
            {
              form.LoadValues(fileName);
            }
            else
            {
              form.ApplyValues(fileName);
            }
          }
        }

        private void LoadFile(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
                return;

            Window window;
            window = WpfControlUtil.GetParentWindow(this); 

            if (window is PluginWindowBase)
            {
                var form = window as PluginWindowBase;
                LoadStandardFileAndApplyValues(form, fileName);
            }
            else if (window is ApplicationWindowBase)
            {
                // For the name "standard" and the window type "A.B.Form", this builds
                // "standard.A.B.Form.xml", the same name pattern the file list is filtered by.
                string fullFileName = fileName + '.' + window.GetType().FullName + ".xml";
                var form = window as ApplicationWindowBase;
                if (form.GetConnectionStatus())
                {
                    string result = string.Empty;
                    if (!Path.IsPathRooted(fullFileName))
                    {
                        // Only names that are not rooted are resolved. The export fills result
                        // with the located path, and result stays empty if nothing is found.
                        DelegateProxy.Delegate.ExportFindAttributeFile(fullFileName, ref result);
                    }

                    if (File.Exists(result))
                    {
                        form.ApplyValues(result);
                    }
                    else
                    {
                        // A name that cannot be resolved is dropped from the list, and the
                        // exception is then reported to the user by load_Click.
                        comboBoxFileList.Items.Remove(fileName);
                        throw new FileNotFoundException();
                    }
                }
            }
            // This is reached only when no exception was thrown, so a failed load leaves
            // SaveAsText unchanged and does not raise AttributesLoaded.
            SaveAsText = fileName;

            if (AttributesLoaded != null)
            {
                AttributesLoaded(null, null);
            }
        }

        /// <summary>
        /// Interprets the "Load" button press.
        /// </summary>
        /// <param name="sender">Not used</param>
        /// <param name="e">Not used</param>
        private void load_Click(Object sender, RoutedEventArgs e)
        {
            if (AttributesLoadClicked != null)
            {
                AttributesLoadClicked(null, null);
            }

            if (comboBoxFileList.SelectedValue != null)
            {
                // The selected item overrides any typed text, so the load uses the chosen name.
                comboBoxFileList.Text = (string)comboBoxFileList.SelectedValue;
            }

            if (!string.IsNullOrEmpty(comboBoxFileList.Text))
            {
                comboBoxFileList.Focus();
                string fileName = comboBoxFileList.Text.Trim();
                try
                {
                    LoadFile(fileName);
                }
                catch (Exception ex)
                {
                    string unableOpen = Localization.GetText("albl_The_file_could_not_be_read");
                    ErrorDialog.Show(string.Format("{0} {1}", unableOpen, fileName), ex.Message, ErrorDialog.Severity.ERROR);
                }
            }
        }

        /// <summary>
        /// Help button's clcik event handler.
        /// </summary>
        private void help_Click(Object sender, RoutedEventArgs e)
        {
            if (HelpOpenClicked != null)
            {
                HelpOpenClicked(null, null);
            }

            // A user-defined help file is used only if it exists. Otherwise help falls back to a
            // topic or a URL.
            if (HelpFileType == HelpFileTypeEnum.UserDefined && File.Exists(UserDefinedHelpFilePath))
            {
                Process.Start(UserDefinedHelpFilePath);
            }
            else if (string.IsNullOrWhiteSpace(HelpUrl))
            {
                // With no URL, a null keyword is shown as an empty topic instead of being passed
                // as null.
                TeklaHelp.DisplayHelpTopic(HelpKeyword ?? string.Empty);
            }
            else
            {
                // This passes no parent control, so the help window is not owned by this dialog.
                System.Windows.Forms.Help.ShowHelp(null, HelpUrl, HelpKeyword);
            }

            if (HelpOpened != null)
            {
                HelpOpened(null, null);
            }
        }

        private void OnParentLoaded(Object sender, EventArgs e)
        {
            InitializeFileList();
        }

        /// <summary>
        /// Inits file list.
        /// </summary>
        private void InitializeFileList()
        {
            Window parentWindow;
            parentWindow = WpfControlUtil.GetParentWindow(this);
            if (null != parentWindow)
            {
                // This registers the "attributes" subdirectory for this window's file extension
                // before the list is read, so the lookup covers that folder.
                Operation.dotExportSetAttributeFileSubdirectory("." + parentWindow.GetType().FullName + ".xml", "attributes");
            }

            ComboBoxFileListUpdate();

            // Either casing counts as present, but the text is always set to "standard". It is
            // loaded automatically only for non-plugin windows.
            if (comboBoxFileList.Items.Contains("standard") || comboBoxFileList.Items.Contains("Standard"))
            {
                comboBoxFileList.Text = "standard";             
                if(!(WpfControlUtil.GetParentWindow(this) is PluginWindowBase))
                {
                    load_Click(null, null);
                }
            }
            // After the initial load, focus moves from the combo box to this control.
            Focus();
        }

        /// <summary>
        /// Saves the saveable controls contents to an Xml-file.
        /// </summary>
        /// <param name="fileName">The Xml-file name that the controls are saved to (without extension).</param>
        private void SaveValuesToXml(string fileName)
        {
            Window window = WpfControlUtil.GetParentWindow(this);
            if (null != window)
            {
                if (window is PluginWindowBase)
                {
                    var form = window as PluginWindowBase;
                    form.SaveValues(fileName);
                }
                else if (window is ApplicationWindowBase)
                {
                    string fullFileName = fileName + '.' + window.GetType().FullName +".xml";
                    var form = window as ApplicationWindowBase;
                    // Without a connection, application windows neither save nor load values.
                    if (form.GetConnectionStatus())
                    {
                        if (!Path.IsPathRooted(fullFileName))
                        {
                            string appPath = string.Empty;
                            DelegateProxy.Delegate.ExportGetModelPath(ref appPath);
                            // Application window saves go to the model's attributes folder, which
                            // is the folder the list reads from.
                            appPath = Path.Combine(appPath, @"attributes\");
                            fullFileName = Path.Combine(appPath, fullFileName);
                        }
                        if (!fullFileName.Equals(string.Empty))
                        {
                            form.SaveValues(fullFileName);
                        }
                    }
                }
            }

        }

        private void ComboBoxFileListTextChanged(object sender, EventArgs e)
        {
            // SaveAsText follows the typed text only while it contains no characters invalid in
            // file names. Otherwise it keeps the last valid value.
            if (comboBoxFileList.Text.IndexOfAny(Path.GetInvalidFileNameChars()) == -1)
            {
                SaveAsText = comboBoxFileList.Text;
            }
        }

        private void comboBoxFileList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            SelectedFileName = comboBoxFileList.Text;
            // Choosing an item loads it at once. The name recorded here is the text at selection
            // time, which save_Click compares against.
            load_Click(null, null);

        }
    }
}
