/*
 * Translates the text of Windows Forms controls, menus, tool strips, list items, grid columns and
 * application settings, using message tables that a MsgLib reads from AID, AIL or XML files.
 * Callers load files and set Language, then call a Localize overload. That overload walks the
 * object tree and hands each object to the callback registered for its nearest registered type,
 * found by climbing base types. The callbacks in the nested Util class build a lookup key from the
 * current text by turning every character other than letters, digits and dots into an underscore.
 * They write back only when a non-empty translation exists. With no language, or with "NONE",
 * nothing changes.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;

using Brimeto.Technology;

namespace GarlaDor.Dialog
{
    /// <summary>
    /// Provides localization for .NET Windows Forms controls and .NET objects.
    /// </summary>
    public class Localization : MarshalByRefObject
    {
        /// <summary>
        /// A callback that localizes an object of a registered type.
        /// When an object is localized, the callback registered for its most specific registered type is invoked.
        /// The registration method <see cref="RegisterLocalizationCallback"/> specifies alternative and more derived types with the same translator.
        /// </summary>
        /// <param name="localization">The localization object doing localization.</param>
        /// <param name="obj">The plain .NET or Windows Forms object to localize.</param>
        public delegate void LocalizationCallback(Localization localization, object obj);

        /// <summary>
        /// The heart of the localization.
        /// </summary>
        private readonly MsgLib _msgLib = new MsgLib();

        /// <summary>
        /// Holds a collection of localization "translators". A localization translator can localize an object type.
        /// The default translators are initialized in <see cref="Initialize()"/> and can also be <see cref="RegisterLocalizationCallback(Localization.LocalizationCallback,System.Type[])">registered</see> explicitly.
        /// </summary>
        private readonly Dictionary<Type, LocalizationCallback> _translators = new Dictionary<Type, LocalizationCallback>();

        /// <summary>
        /// Lower-cased names of files already passed to LoadFile. A name is added before its reader
        /// runs, so a repeat call with the same name in any letter case returns at once. This holds
        /// even when the first attempt found no file or had an unsupported extension.
        /// </summary>
        private List<string> loadedFiles = new List<string>();

        /// <summary>
        /// Registers the default translators and sets UTF-8 on the message library. No file is read
        /// and Language stays null, so lookups return nothing until a file and a language are both
        /// supplied.
        /// </summary>
        public Localization()
        {
            Initialize();
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the default translators exist before
        /// the language is set and the file is read.
        /// </summary>
        public Localization(string fileName, string language)
            : this()
        {
            Language = language;
            LoadFile(fileName);
        }

        /// <summary>
        /// Full path of the shared dialog string table, resolved by StructuresInstallation from its
        /// file name; nothing in this class loads it on its own.
        /// </summary>
        public static String DefaultLocalizationFile
        {
            get
            {
                return StructuresInstallation.GetLocalizationFile("DotNetDialogStrings.ail");
            }
        }

        [Obsolete("Please Use GetLocalizationFileFullPath")]
        public static String DefaultLocalizationPath
        {
            get
            {
                // Stays empty when the install folder is unknown; otherwise it is the message
                // folder joined with a subfolder name that ends in a backslash, so a file name can
                // be appended directly.
                string localizationPath = string.Empty;
                if (StructuresInstallation.InstallFolder != null)
                {
                    localizationPath = Path.Combine(StructuresInstallation.MessageFolder, @"DotAppsStrings\");
                }

                return localizationPath;
            }
        }

        /// <summary>
        /// Resolves a bare file name through StructuresInstallation; PluginDialogHandler uses it to
        /// find tables named after a plugin assembly.
        /// </summary>
        public static string GetLocalizationFileFullPath(string fileName)
        {
            return StructuresInstallation.GetLocalizationFile(fileName);
        }

        /// <summary>
        /// Function to load language file(*.ail, *.aid, *xml) based on the file extension automatically
        /// </summary>
        /// <param name="fileName">name of the file with extension</param>
        public void LoadFile(String fileName)
        {
            // Only FileNotFoundException is absorbed here; any other error from a reader reaches
            // the caller.
            try
            {
                // A name shorter than three characters cannot carry an extension and is ignored
                // without being recorded.
                if (!string.IsNullOrWhiteSpace(fileName) && fileName.Length >= 3)
                {
                    //get list position of file extension
                    int listPosition = fileName.Length - 3;

                    // The last three characters, lower-cased, choose the reader. For "Strings.AIL"
                    // (length 11) the substring starts at index 8 and yields "ail".
                    String fileType = fileName.ToLowerInvariant().Substring(listPosition);

                    if (!loadedFiles.Contains(fileName.ToLower()))
                    {
                        loadedFiles.Add(fileName.ToLower());
                        switch (fileType)
                        {
                            case "aid":
                                LoadAidFile(fileName);
                                break;
                            case "ail":
                                LoadAilFile(fileName);
                                break;
                            case "xml":
                                LoadXMLFile(fileName);
                                break;
                            // Any other ending, such as "dll", loads nothing, yet the name stays
                            // in the loaded list.
                            default:
                                break;
                        }
                    }
                }
            }
            catch (FileNotFoundException)
            {
                //suppress exception
            }
        }

        /// <summary>
        /// Read an AID file.
        /// </summary>
        /// <param name="fileName">The path of the AID file.</param>
        public void LoadAidFile(String fileName)
        {
            // A blank or missing path is skipped silently, so callers need not check that the file
            // exists first.
            if (!string.IsNullOrWhiteSpace(fileName) &&  File.Exists(fileName))
            {
                _msgLib.MsgReadAid(fileName);
            }
        }

        /// <summary>
        /// Read an AIL files.
        /// </summary>
        /// <param name="fileName">The path of the AIL file.</param>
        public void LoadAilFile(String fileName)
        {
            if (!string.IsNullOrWhiteSpace(fileName) && File.Exists(fileName))
            {
                _msgLib.MsgReadAil(fileName, null);
            }
        }

        /// <summary>
        /// Load language resources from language resource file.
        /// </summary>
        /// <param name="fileName">Full path to language resource file.</param>
        public void LoadXMLFile(string fileName)
        {
            if (!string.IsNullOrWhiteSpace(fileName))
            {
                if (File.Exists(fileName))
                {
                    _msgLib.MsgReadXML(fileName);
                }
                else
                {
                    // When the XML table is absent, the same path with ".xml" replaced by ".ail"
                    // is read instead, so "Plugin.xml" becomes "Plugin.ail". Only the XML name was
                    // recorded by LoadFile.
                    LoadAilFile(fileName.Replace(".xml",".ail"));
                }
            }
        }

        /// <summary>
        /// Gets and sets the localization language e.g. "JPN", "FRA", etc.
        /// </summary>
        public String Language { get; set; }

        /// <summary>
        /// Registers a new or overrides an existing <see cref="LocalizationCallback"/> that is used to localize an object type or its descendants.
        /// </summary>
        /// <param name="cb">A <see cref="LocalizationCallback"/>.</param>
        /// <param name="types">The control types to localize with the specified translator. Types can include abstract types.</param>
        /// <example>
        ///     <code>
        ///     localization.RegisterLocalizationCallback(
        ///         new Localization.LocalizationCallback(Localizer.LocalizeMenuItemList),
        ///          new Types[] { typeof(MenuItemList) }
        ///      );
        ///      </code>
        /// </example>
        public void RegisterLocalizationCallback(LocalizationCallback cb, params Type[] types)
        {
            // A later registration for the same type replaces the earlier one, and null entries in
            // types are skipped. The cb argument itself may be null; that marks the type as one
            // that ends the base-type search without localizing.
            foreach (Type type in types)
            {
                if (type == null)
                {
                    continue;
                }

                _translators[type] = cb;
            }
        }

        /// <summary>
        /// Recursive method that localizes the tooltips of the specified control and its containment children.
        /// </summary>
        /// <param name="control">The control to localize.</param>
        /// <param name="toolTip">The ToolTip component.</param>
        public void LocalizeToolTip(Control control, ToolTip toolTip)
        {
            // A control in design mode keeps its designer text, and its whole subtree is skipped.
            if (ControlDesignMode(control))
            {
                return;
            }

            // The current tooltip text serves as the lookup key just as it is, without the
            // underscore cleaning that the Util callbacks apply.
            var value = toolTip.GetToolTip(control);
            var text = this.GetString(value);
            if (text != null)
            {
                toolTip.SetToolTip(control, text);
            }

            // Localize children
            foreach (Control childControl in control.Controls)
            {
                // The same ToolTip component is passed down, since one component holds the
                // tooltips of every control on the form.
                this.LocalizeToolTip(childControl, toolTip);
            }
        }

        /// <summary>
        /// Recursive method that localizes the specified <see cref="MenuItem"/> and its submenu items.
        /// </summary>
        /// <param name="menuItem">The menu to localize.</param>
        public void Localize(MenuItem menuItem)
        {
            // Submenus are translated before their parent. Each item then goes through
            // LocalizeObject, where MenuItem is registered with the Text translator.
            foreach (MenuItem submenuItem in menuItem.MenuItems)
            {
                Localize(submenuItem);
            }

            this.LocalizeObject(menuItem);
        }

        /// <summary>
        /// Recursive method that localizes the specified control and its containment children.
        /// </summary>
        /// <param name="control">The control to localize.</param>
        public void Localize(Control control)
        {
            // A design-mode control returns here without touching its children; a design-mode
            // child does the same without stopping its siblings.
            if (ControlDesignMode(control))
            {
                return;
            }

            // A form's classic main menu is not among its child controls, so its items are walked
            // separately here.
            var form = control as Form;
            if (form != null)
            {
                if (form.Menu != null)
                {
                    foreach (MenuItem mi in form.Menu.MenuItems)
                    {
                        Localize(mi);
                    }
                }
            }

            // Localize children
            foreach (Control childControl in control.Controls)
            {
                // Children are finished before the control's context menus and the control itself,
                // so the walk is post-order.
                Localize(childControl);
            }

            // Localize context menu
            if (control.ContextMenu != null)
            {
                LocalizeObject(control.ContextMenu);
            }

            if (control.ContextMenuStrip != null)
            {
                // ContextMenuStrip derives from ToolStrip, so the base-type search in
                // LocalizeObject reaches the ToolStrip translator for it.
                LocalizeObject(control.ContextMenuStrip);
            }

            // Localize control itself
            LocalizeObject(control);
        }

        /// <summary>
        /// Localizes the values of the settings in <paramref name="applicationSettings"/>.
        /// </summary>
        /// <param name="applicationSettings">The object to localize.</param>
        public void Localize(System.Configuration.ApplicationSettingsBase applicationSettings)
        {
            // Each setting's name is the lookup key. When a translation exists it overwrites the
            // setting's value through the indexer, so a setting named "Title" takes the text
            // stored under "Title".
            foreach (System.Configuration.SettingsProperty sp in applicationSettings.Properties)
            {
                var value = sp.Name;
                var text = this.GetString(value);
                if (text != null)
                {
                    applicationSettings[value] = text;
                }
            }
        }

        /// <summary>
        /// Reads the non-public DesignMode property of Component by reflection. A null control, or
        /// a property that cannot be found, gives false.
        /// </summary>
        private bool ControlDesignMode(Control control)
        {
            bool result = false;

            var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;

            var info = typeof(System.ComponentModel.Component).GetProperty("DesignMode", flags);
            if (info != null)
            {
                if (control != null && (bool)info.GetValue(control, null))
                {
                    result = true;
                }
            }

            return result;
        }

        private void Initialize()
        {
            // Types whose Text property holds the caption. Registration is by exact type, but
            // LocalizeObject climbs base types, so a class derived from Button is handled as well.
            RegisterLocalizationCallback(new LocalizationCallback(new Util.PropertyLocalizer("Text").Localize),
                typeof(Button),
                typeof(CheckBox),
                typeof(Form),
                typeof(GroupBox),
                typeof(Label),
                typeof(MenuItem),
                typeof(UIControls.BindableRadioButton),
                typeof(RadioButton),
                typeof(TextBox),
                typeof(TabPage)
            );

            // One translator serves the tool strips and menu strips; it walks their items and
            // drop-downs.
            RegisterLocalizationCallback(new LocalizationCallback(Util.LocalizeToolStrip),
                typeof(ToolStrip),
                typeof(MenuStrip),
                typeof(ContextMenu)
            );

            // ListControl catches other list controls by inheritance, but LocalizeListControl only
            // changes ComboBox, ListBox (CheckedListBox included), ListView and TreeView.
            RegisterLocalizationCallback(new LocalizationCallback(Util.LocalizeListControl),
                typeof(CheckedListBox),
                typeof(ComboBox),
                typeof(ListBox),
                typeof(ListControl),
                typeof(ListView),
                typeof(TreeView)
            );

            RegisterLocalizationCallback(new LocalizationCallback(Util.LocalizeDataGridView),
                typeof(DataGridView)
            );

            RegisterLocalizationCallback(new LocalizationCallback(Util.LocalizeImageListComboBox),
                typeof(GarlaDor.Dialog.UIControls.ImageListComboBox)
            );

            // A null callback ends the base-type search at these types, so a translator registered
            // for one of their base types is never reached for them.
            RegisterLocalizationCallback(null,
                typeof(FlowLayoutPanel),
                typeof(TableLayoutPanel),
                typeof(HScrollBar),
                typeof(VScrollBar),
                typeof(GarlaDor.Dialog.UIControls.ImageComboBox)
            );

            // Sets UTF-8 as the message library's encoding before this instance reads any file.
            _msgLib.Encoding = Encoding.UTF8;
        }

        /// <summary>
        /// Localize the specified <paramref name="obj"/> using translators.
        /// </summary>
        /// <param name="obj">The object to localize.</param>
        private void LocalizeObject(Object obj)
        {
            // Localize this object -- find most specific translator
            Type type = obj.GetType();
            // Starts at the runtime type and climbs base types; the loop stops before
            // System.Object, which is never looked up. The first registered type wins: for a class
            // derived from Button, the derived type misses, then Button matches and its Text is
            // translated.
            while (type.BaseType != null)
            {
                LocalizationCallback localizer;
                if (_translators.TryGetValue(type, out localizer))
                {
                    // A registered null callback ends the search with nothing done.
                    if (localizer == null)
                    {
                        break;
                    }

                    localizer.Invoke(this, obj);
                    break;
                }

                type = type.BaseType;
            }
        }

        /// <summary>
        /// Public lookup that falls back to the key itself. With no table entry, no language or the
        /// language "NONE", GetText("Cancel") returns "Cancel"; a null name stays null.
        /// </summary>
        public string GetText(string name)
        {
            string translation = null;
            if (name != null)
            {
                translation = GetString(name);
            }

            return translation ?? name;
        }

        private string GetString(string name)
        {
            // With no language, or "NONE" in any letter case, no translation is returned, so
            // callers keep the original text.
            if (name == null || this.Language == null || StringComparer.OrdinalIgnoreCase.Equals(this.Language, "NONE"))
            {
                return null;
            }

            return GetString(name, this.Language);
        }

        /// <summary>
        /// Asks the message library for the text in the given language; an empty result becomes
        /// null so that callers keep their own text. With a null language the key itself comes
        /// back, though the one-argument overload never passes null.
        /// </summary>
        private string GetString(string name, string language)
        {
            string translation = null;
            if (name != null)
            {
                translation = name;
                if (language != null)
                {
                    translation = _msgLib.GetString(name, language);
                    translation = translation != "" ? translation : null;
                }
            }

            return translation;
        }

        /// <summary>
        /// Null-safe wrapper, so callbacks can pass item or tooltip text that may be null; a null
        /// key gets no translation.
        /// </summary>
        private static string CreateIdentifier(string label)
        {
            return label != null ? GetCleanName(label) : null;
        }

        /// <summary>
        /// Every character other than an ASCII letter, digit or dot becomes an underscore: "Save
        /// As..." becomes "Save_As..." and "Log-in" becomes "Log_in".
        /// </summary>
        private static string GetCleanName(String name)
        {
            System.Text.RegularExpressions.Regex rgx = new System.Text.RegularExpressions.Regex(@"[^a-zA-Z0-9\.]",System.Text.RegularExpressions.RegexOptions.Compiled);

            return rgx.Replace(name, "_");
        }

        /// <summary>
        /// A collection of utility objects and methods used when localizing components.
        /// </summary>
        public class Util
        {
            /// <summary>
            /// Translates list content in place: ComboBox and ListBox items by their ToString text,
            /// ListView column headers, and TreeView node text and tooltips. An item that has a
            /// translation is replaced by the translated string, so the original item object leaves
            /// the list. Other control types, and objects that are not controls, are left
            /// unchanged.
            /// </summary>
            public static void LocalizeListControl(Localization localization, object obj)
            {
                Control control = obj as Control;
                if (control == null)
                {
                    return;
                }

                if (control is ComboBox)
                {
                    ComboBox listControl = (ComboBox)control;
                    for (int i = 0; i < listControl.Items.Count; ++i)
                    {
                        // Errors are caught per item, so one failing item does not stop the rest
                        // of the list.
                        try
                        {
                            String label = CreateIdentifier(listControl.Items[i].ToString());
                            String translation = localization?.GetString(label);
                            if (translation != null)
                            {
                                listControl.Items[i] = translation;
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                else if (control is ListBox)
                {
                    ListBox listControl = (ListBox)control;

                    for (int i = 0; i < listControl.Items.Count; ++i)
                    {
                        try
                        {
                            String label = CreateIdentifier(listControl.Items[i].ToString());
                            String translation = localization?.GetString(label);
                            if (translation != null)
                            {
                                listControl.Items[i] = translation;
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                else if (control is ListView)
                {
                    // Only the column header text of a ListView is translated; its items keep
                    // their text.
                    foreach (ColumnHeader columnHeader in ((ListView)control).Columns)
                    {
                        try
                        {
                            String label = CreateIdentifier(columnHeader.Text);
                            String translation = localization?.GetString(label);
                            if (translation != null)
                            {
                                columnHeader.Text = translation;
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                else if (control is TreeView)
                {
                    TreeView listControl = (TreeView)control;

                    try
                    {
                        // An error anywhere in the tree walk ends the walk for every node not yet
                        // reached in this tree.
                        LocalizeTreeNodes(localization, obj, listControl.Nodes);
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            /// <summary>
            /// Depth-first: a node's subtree is translated before the node's own Text and
            /// ToolTipText.
            /// </summary>
            private static void LocalizeTreeNodes(Localization localization, object obj, TreeNodeCollection treeNodes)
            {
                foreach (TreeNode node in treeNodes)
                {
                    LocalizeTreeNodes(localization, obj, node.Nodes);

                    String label = CreateIdentifier(node.Text);
                    String translation = localization?.GetString(label);
                    if (translation != null)
                    {
                        node.Text = translation;
                    }

                    label = CreateIdentifier(node.ToolTipText);
                    translation = localization?.GetString(label);
                    if (translation != null)
                    {
                        node.ToolTipText = translation;
                    }
                }
            }

            public static void LocalizeDataGridView(Localization localization, object obj)
            {
                Control control = obj as Control;
                if (control == null)
                {
                    return;
                }

                // A direct cast is enough, since this callback is registered only for DataGridView
                // and so is reached only for that type or a type derived from it.
                var dataGridView = (DataGridView)control;

                PropertyLocalizer headerTextLocalizer = new PropertyLocalizer("HeaderText");
                PropertyLocalizer toolTipTextLocalizer = new PropertyLocalizer("ToolTipText");
                for (int i = 0; i < dataGridView.Columns.Count; ++i)
                {
                    DataGridViewColumn dataGridViewColumn = dataGridView.Columns[i];
                    // Header and tooltip text go through PropertyLocalizer, which looks up the
                    // property by name on each column's runtime type.
                    headerTextLocalizer.Localize(localization, dataGridViewColumn);
                    toolTipTextLocalizer.Localize(localization, dataGridViewColumn);
                }

                for (int i = 0; i < dataGridView.Columns.Count; ++i)
                {
                    DataGridViewColumn column = dataGridView.Columns[i];
                    if (column is DataGridViewComboBoxColumn)
                    {
                        DataGridViewComboBoxColumn cboColumn = (DataGridViewComboBoxColumn)column;
                        for (int j = 0; j < cboColumn.Items.Count; ++j)
                        {
                            // An item that is not a string gives a null key and stays as it is.
                            String label = CreateIdentifier(cboColumn.Items[j] as String);
                            String translation = localization?.GetString(label);
                            if (translation != null)
                            {
                                cboColumn.Items[j] = translation;
                            }
                        }
                    }
                    else if (column is DataGridViewButtonColumn)
                    {
                        // A button column's shared Text, shown on every button in the column, is
                        // translated once.
                        DataGridViewButtonColumn cboColumn = (DataGridViewButtonColumn)column;
                        String label = CreateIdentifier(cboColumn.Text);
                        String translation = localization?.GetString(label);
                        if (translation != null)
                        {
                            cboColumn.Text = translation;
                        }
                    }
                }
            }

            public static void LocalizeToolStrip(Localization localization, object obj)
            {
                var control = obj as ToolStrip;
                if (control != null)
                {
                    // Breadth-first over the item tree: the top-level items are queued first, and
                    // each drop-down item queues its children, so nested menus of any depth are
                    // reached without recursion.
                    var itemsToTranslate = new Queue<ToolStripItem>();
                    foreach (ToolStripItem item in control.Items)
                    {
                        itemsToTranslate.Enqueue(item);
                    }

                    var textLocalizer = new PropertyLocalizer("Text");
                    var toolTipLocalizer = new PropertyLocalizer("ToolTipText");

                    while (itemsToTranslate.Count > 0)
                    {
                        ToolStripItem gridItem = itemsToTranslate.Dequeue();

                        // ToolTipText is translated before Text, and each uses the property's own
                        // current value as its key.
                        toolTipLocalizer.Localize(localization, gridItem);
                        textLocalizer.Localize(localization, gridItem);

                        if (gridItem is ToolStripDropDownItem)
                        {
                            foreach (ToolStripItem childItem in ((ToolStripDropDownItem)gridItem).DropDownItems)
                            {
                                itemsToTranslate.Enqueue(childItem);
                            }
                        }
                        else if (gridItem is ToolStripComboBox)
                        {
                            ToolStripComboBox listControl = (ToolStripComboBox)gridItem;
                            for (int j = 0; j < listControl.Items.Count; ++j)
                            {
                                try
                                {
                                    // An item that is not a string throws on the cast, and the
                                    // catch skips it.
                                    String label = CreateIdentifier((String)listControl.Items[j]);
                                    String translation = localization?.GetString(label);
                                    if (translation != null)
                                    {
                                        listControl.Items[j] = translation;
                                    }
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                    }
                }
            }

            public static void LocalizeImageListComboBox(Localization localization, object obj)
            {
                Control control = obj as Control;
                if (control == null)
                {
                    return;
                }
                // For this control only the tooltip text is translated.
                if (control is GarlaDor.Dialog.UIControls.ImageListComboBox)
                {
                    try
                    {
                        var property = (GarlaDor.Dialog.UIControls.ImageListComboBox)control;

                        String label2 = CreateIdentifier(property.ToolTipText);
                        String translation = localization?.GetString(label2);
                        if (translation != null)
                        {
                            property.ToolTipText = translation;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            /// <summary>
            /// Translates one named public string property of any object by reflection. One
            /// instance can be reused across objects of different types, since the property is
            /// looked up on each object's runtime type.
            /// </summary>
            public class PropertyLocalizer
            {
                private readonly string _propertyName;

                public PropertyLocalizer(string propertyName)
                {
                    if (propertyName == null)
                    {
                        // The property name is required and is fixed for the life of the instance.
                        throw new ArgumentNullException("propertyName");
                    }

                    _propertyName = propertyName;
                }

                public void Localize(Localization localization, object obj)
                {
                    // Localize property
                    var propertyInfo = obj.GetType().GetProperty(_propertyName);
                    // An object without the property is left alone, which lets one Text translator
                    // serve unrelated types.
                    if (propertyInfo == null)
                    {
                        return;
                    }

                    // A null value, or a value that is not a string, is not translated.
                    var value = propertyInfo.GetValue(obj, null) as string;
                    if (value != null)
                    {
                        var label = CreateIdentifier(value);
                        // A null Localization gives no translation and leaves the property
                        // unchanged.
                        var translation = localization?.GetString(label);
                        if (translation != null)
                        {
                            propertyInfo.SetValue(obj, translation, null);
                        }
                    }
                }
            }
        }
    }
}
