/*
 * Builds a dialog's attributes from its view model and moves their values between the view model,
 * an AttributeManager, a data storage and attribute files. InitializeWindow creates a
 * LocalDataStorage, reflects over the DataContext's public properties to register attributes, then
 * runs the subclass hook, so DataContext must be set before it or nothing is registered. Every
 * transfer passes through FromViewModel or ToViewModel, which pair each property with its
 * attribute through the properties map. PluginWindowBase adds the host side: it registers the
 * dialog and its attributes with the host, loads the standard file, and pushes applied values into
 * a model or temporary storage.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows;
using GarlaDor.DialogInternal;

namespace GarlaDor.Dialog
{
    /// <summary>
    /// Base of the WPF dialogs: the attributes are the view model's (DataContext's) public
    /// properties of the data types, by property name, and [StructuresDialogFilter] properties are
    /// their filters. Values move between the view model and a data storage, and are saved and
    /// loaded as attribute files.
    /// </summary>
    public class WindowBase : Window
    {
        internal DialogDataStorageBase _dialogDataStorage;
        private readonly AttributeManager attributeManager = new AttributeManager();
        /// <summary>
        /// Keyed by the property name for data-type properties and by "sel:" plus the filter's
        /// attribute name for filter properties; an indexer assignment means a repeated key keeps
        /// the last property.
        /// </summary>
        private readonly Dictionary<string, PropertyInfo> properties = new Dictionary<string, PropertyInfo>();

        public Localization Localization { get; } = new Localization();

        public LocExtension LocExtension { get; } = new LocExtension(string.Empty);

        /// <summary>
        /// The order matters: BindViewModel registers the attributes that DoInitializeWindow
        /// overrides read, so running the hook first would leave PluginWindowBase nothing to
        /// register with the host.
        /// </summary>
        public void InitializeWindow()
        {
            InitializeDataStorage();
            BindViewModel();
            DoInitializeWindow();
        }

        public void InitializeDataStorage()
        {
            _dialogDataStorage = new LocalDataStorage();
        }

        internal virtual void DoInitializeWindow()
        {
        }

        internal virtual void DoLoad()
        {
            OnInitialized(EventArgs.Empty);
        }

        internal virtual void DoShowWindow()
        {
            Show();
        }

        internal AttributeManager GetAttributeManager()
        {
            return attributeManager;
        }

        protected virtual void Apply()
        {
        }

        /// <summary>
        /// Returns the name only when a file exists there (relative names resolve against the
        /// current directory); null makes LoadValues return false and leave every value as it was.
        /// </summary>
        protected virtual string LoadValuesPath(string FileName)
        {
            return System.IO.File.Exists(FileName) ? FileName : null;
        }

        protected virtual string SaveValuesPath(string FileName)
        {
            return FileName;
        }

        internal void ReadFromDataStorage(DialogDataStorageBase DataStorage)
        {
            attributeManager.ReadFromDataStorage(DataStorage);
            ToViewModel();
        }

        internal void WriteToDataStorage(DialogDataStorageBase DataStorage, string DialogName)
        {
            // The view model's current values go into the attributes first, otherwise the storage
            // would receive what was last loaded rather than what the user sees.
            FromViewModel();
            attributeManager.WriteToDataStorage(DataStorage);
        }

        public void SaveValues(string FileName)
        {
            // SaveFile also reads the bound controls, so both view-model properties and bound
            // controls reach the file.
            FromViewModel();
            attributeManager.SaveFile(SaveValuesPath(FileName));
        }

        public bool LoadValues(string FileName)
        {
            string path = LoadValuesPath(FileName);
            if (path == null)
                return false;
            attributeManager.LoadFile(path);
            ToViewModel();
            return true;
        }

        public void ApplyValues(string FileName)
        {
            // The result of LoadValues is ignored: when no file is found, Apply still runs and
            // works with the values already held.
            LoadValues(FileName);
            Apply();
        }

        private void BindViewModel()
        {
            properties.Clear();
            if (DataContext == null)
                return;
            // GetProperties() with no flags returns the public instance and static properties; a
            // property marked as a filter is registered only as a string attribute with a filter,
            // even when its type is a data type.
            foreach (PropertyInfo property in DataContext.GetType().GetProperties())
            {
                var filter = property.GetCustomAttribute<StructuresDialogFilterAttribute>();
                if (filter != null)
                {
                    attributeManager.AddAttribute(filter.AttributeName, typeof(string), true);
                    properties["sel:" + filter.AttributeName] = property;
                }
                else if (typeof(GarlaDor.Datatype.IDataType).IsAssignableFrom(property.PropertyType))
                {
                    attributeManager.AddAttribute(property.Name, property.PropertyType);
                    properties[property.Name] = property;
                }
            }
        }

        private void FromViewModel()
        {
            foreach (var binding in properties)
            {
                AttributeInfo attInfo;
                // The "sel:" prefix is four characters, so Substring(4) gives the attribute name,
                // e.g. "sel:Width" becomes "Width".
                bool isFilter = binding.Key.StartsWith("sel:", StringComparison.Ordinal);
                if (attributeManager.TryGetAttribute(isFilter ? binding.Key.Substring(4) : binding.Key, out attInfo))
                {
                    object value = binding.Value.GetValue(DataContext, null);
                    if (isFilter)
                        attInfo.Filter = (bool)AttributeInfo.ConvertTo(value, typeof(bool));
                    else
                        attInfo.Value = value;
                }
            }
        }

        private void ToViewModel()
        {
            foreach (var binding in properties)
            {
                AttributeInfo attInfo;
                bool isFilter = binding.Key.StartsWith("sel:", StringComparison.Ordinal);
                // Read-only properties are skipped, and a null stored value leaves the property
                // unchanged; a filter is never null here because its getter returns true when
                // nothing is stored.
                if (binding.Value.CanWrite && attributeManager.TryGetAttribute(isFilter ? binding.Key.Substring(4) : binding.Key, out attInfo))
                {
                    object value = isFilter ? attInfo.Filter : attInfo.Value;
                    if (value != null)
                        binding.Value.SetValue(DataContext, AttributeInfo.ConvertTo(value, binding.Value.PropertyType), null);
                }
            }
        }
    }

    /// <summary>
    /// Base of the WPF plug-in dialogs: the plug-in's view model is the data context, and the
    /// values go to the host's dialog through the plug-in's model data storage.
    /// </summary>
    public class PluginWindowBase : WindowBase, IDisposable
    {
        /// <summary>
        /// LoadValuesPath turns this into a host lookup of "standard.&lt;full type name&gt;.xml".
        /// </summary>
        private const string StandardFile = "standard";
        private DialogDataStorage modelDataStorage;
        private DialogDataStorage temporaryDataStorage;

        internal void SetModelDataStorage(DialogDataStorage Storage)
        {
            // A null storage is replaced by an empty one, so Get and Apply always have a storage
            // to use.
            modelDataStorage = Storage ?? new DialogDataStorage();
        }

        internal void SetTemporaryDataStorage(DialogDataStorage Storage)
        {
            temporaryDataStorage = Storage;
        }

        internal void SetViewModel(object ViewModel)
        {
            DataContext = ViewModel;
        }

        internal void RemoveViewModelAndListeners()
        {
            DataContext = null;
        }

        /// <summary>Registers the dialog and its attributes with the host and loads the standard file.</summary>
        internal sealed override void DoInitializeWindow()
        {
            // The dialog is registered before its attributes, each definition carrying the
            // dialog's full type name.
            DelegateProxy.Delegate.ExportRegisterDialog(GetType().FullName);
            foreach (AttributeInfo attInfo in GetAttributeManager().Attributes)
            {
                dotdiaAttributeDefinition_t definition = new dotdiaAttributeDefinition_t();
                definition.name = attInfo.Name;
                definition.toggleName = attInfo.FilterName;
                // Int data types give 0, double data types 1, anything else 2; fieldType is 2 only
                // for that last case, e.g. an IDoubleDataType property gives valueType 1 and
                // fieldType 1.
                definition.valueType = typeof(GarlaDor.Datatype.IIntDataType).IsAssignableFrom(attInfo.ValueType) ? 0
                    : typeof(GarlaDor.Datatype.IDoubleDataType).IsAssignableFrom(attInfo.ValueType) ? 1 : 2;
                definition.fieldType = definition.valueType == 2 ? 2 : 1;
                definition.dialogName = GetType().FullName;
                DelegateProxy.Delegate.ExportAddAttribute(ref definition);
            }
            // Loads the standard file when the host finds one and then applies, so the host
            // receives the starting values once at initialization.
            ApplyValues(StandardFile);
        }

        /// <summary>Asks the host for the dialog's values, then shows what the model data storage holds.</summary>
        public void Get()
        {
            DelegateProxy.Delegate.ExportGetCB();
            if (modelDataStorage != null)
                ReadFromDataStorage(modelDataStorage);
        }

        internal void ReloadWindow()
        {
            InitializeWindow();
        }

        protected override string LoadValuesPath(string FileName)
        {
            string existingPath = string.Empty;
            // For FileName "standard" and type "Ns.MyDialog" the host is asked for
            // "standard.Ns.MyDialog.xml"; an empty answer means no file and yields null.
            DelegateProxy.Delegate.ExportFindAttributeFile(FileName + "." + GetType().FullName + ".xml", ref existingPath);
            return existingPath != string.Empty ? existingPath : null;
        }

        protected sealed override void Apply()
        {
            DelegateProxy.Delegate.ExportSetDialogToggles(0);
            // The temporary storage takes precedence over the model storage; with neither set, the
            // values go into a new storage that nothing else holds.
            WriteToDataStorage(temporaryDataStorage ?? modelDataStorage ?? new DialogDataStorage(), GetType().FullName);
            DelegateProxy.Delegate.ExportStoreAppliedValues(GetType().FullName);
        }

        public void Dispose()
        {
            // Only the data context is cleared; the registered attributes and the property map
            // stay.
            DataContext = null;
        }
    }

    /// <summary>The localization the WPF dialogs' LocExtension bindings read, by "[name]".</summary>
    internal sealed class WindowLocalization
    {
        /// <summary>
        /// One shared instance, so every binding reads the same CurrentLocalization; the indexer
        /// returns GetText for the key.
        /// </summary>
        public static WindowLocalization Instance { get; } = new WindowLocalization();

        public Localization CurrentLocalization { get; } = new Localization();

        public string this[string key] => CurrentLocalization.GetText(key);
    }
}
