using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

using GarlaDor.DialogInternal;
using GarlaDor.Datatype;

namespace GarlaDor.Dialog
{
    /// <summary>
    /// This is an abstract base class for dialogs that implement access to persistent attributes,
    /// visible from attribute selection. Derive from this class if you want your dialog to show
    /// up in the drop-down list of available dialogs for a component or a detail.
    /// </summary>
    public class PluginFormBase : FormBase
    {
        #region Fields

        private const string StandardFile = "standard";
        private static ConcurrentDictionary<string, DialogDataStorage> modelDataStorage = new ConcurrentDictionary<string, DialogDataStorage>();
        private static ConcurrentDictionary<string, DialogDataStorage> temporaryDataStorage = new ConcurrentDictionary<string, DialogDataStorage>();
        private static ConcurrentDictionary<string, int> initializedTSObjectDialogs = new ConcurrentDictionary<string, int>();
       
        private readonly BackgroundWorker backgroundWorkerGet = new BackgroundWorker();
        
        
        #endregion
        
        #region Construction & Destruction
        
        /// <summary>
        /// Creates a new plug-in dialog instance.
        /// </summary>
        public PluginFormBase()
        {
            // FullName must be set before InitializeComponent and all host calls, because it is
            // the key for the shared storages and the file names.
            this.FullName = this.GetType().FullName;

            InitializeComponent();
            InitializeBackgroundWorkerGet();


            // Set the form in active state only if we aren't in design mode.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                DelegateProxy.Delegate.ExportSetActiveDialog(FullName);
                // Setting the language has to be done after the InitializeComponent() in order to 
                // trigger all the localization events.
                Localization.Language = (string)Settings.GetValue("language");
            }
        }

        private void InitializeBackgroundWorkerGet()
        {
            backgroundWorkerGet.DoWork += new DoWorkEventHandler(BackgroundWorker_DoWork);
            backgroundWorkerGet.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackgroundWorker_RunWorkerCompleted); 
        }

        internal void SetTemporaryDataStorage(DialogDataStorage Storage)
        {
            string Key = FullName;
            temporaryDataStorage.TryAdd(Key, Storage);
        }

        internal static DialogDataStorage GetTemporaryDataStorage(string Key)
        {
            DialogDataStorage Storage;
            if (temporaryDataStorage.TryGetValue(Key, out Storage))
            {
                return Storage;
            }
            return null;
        }
        
        internal void SetModelDataStorage(DialogDataStorage Storage = null)
        {
            // TryAdd keeps an existing entry, so a storage passed in here is ignored when one is
            // already stored for this dialog type. Apply, Modify and PutValuesToDialog therefore
            // always write into the first storage registered.
            modelDataStorage.TryAdd(FullName, Storage == null ? new DialogDataStorage() : Storage);
        }

        internal override void DoShowForm()
        {
            // The form is shown as a child of the application's main frame.
            Show(MainWindow.Frame);
        }

        /// <summary>
        /// Sealed because calling the attribute load method must not be possible for the
        /// derived plug-in dialogs.
        /// </summary>
        internal sealed override void DoLoad()
        {
            base.OnLoad(EventArgs.Empty);
        }

        /// <summary>
        /// Sealed because the methods that call this methods cannot be overriden.
        /// </summary>
        internal sealed override void DoInitializeForm()
        {
            // Registration with the host runs only the first time a dialog type is opened in this
            // process; later instances of the same type refill their fields from the shared model
            // storage instead. The dictionaries are static and keyed by the type's full name, so
            // all instances of one dialog type share them.
            if (!initializedTSObjectDialogs.ContainsKey(FullName) || !modelDataStorage.ContainsKey(FullName))
            {
                DelegateProxy.Delegate.ExportRegisterDialog(FullName);

                foreach (KeyValuePair<string, Type> dialogAttributeType in DialogAttributeTypes)
                {
                    dotdiaAttributeDefinition_t definition = new dotdiaAttributeDefinition_t();
                    definition.name = dialogAttributeType.Key;
                    // The toggle name is the attribute name prefixed with "sel:".
                    definition.toggleName = "sel:" + dialogAttributeType.Key;

                    // Int-typed attributes take value type 0 and double-typed ones take 1, both
                    // with field type 1. Any other type, strings included, falls through to value
                    // type 2 with field type 2.
                    if (dialogAttributeType.Value.GetInterface(typeof(IIntDataType).FullName) != null)
                    {
                        definition.valueType = 0;
                        definition.fieldType = 1;
                    }
                    else if (dialogAttributeType.Value.GetInterface(typeof(IDoubleDataType).FullName) != null)
                    {
                        definition.valueType = 1;
                        definition.fieldType = 1;
                    }
                    else
                    {
                        definition.valueType = 2;
                        definition.fieldType = 2;
                    }

                    definition.dialogName = FullName;
                    DelegateProxy.Delegate.ExportAddAttribute(ref definition);
                }
                // The "standard" attribute file is loaded only after every attribute has been
                // registered with the host.
                ApplyValues(StandardFile);
                // The flag is set last, so a failure during registration leaves the dialog
                // unmarked and the next instance registers again.
                initializedTSObjectDialogs.TryAdd(FullName, 0);
            }
            else
            {
                DialogDataStorage Storage;
                // The lookup result is not checked. The else branch is reached only when both keys
                // exist, so it finds a stored value unless the entry was stored as null.
                modelDataStorage.TryGetValue(FullName, out Storage);
                ReadFromDataStorage(Storage);
            }
            InitializeUnitDecimals();
            FormBorders.RestoreFormSizeAndLocation(this);
        }

        public void ReloadForm()
        {
            InitializeDataStorage();
            ApplyValues(StandardFile);
        }

        #endregion
        
        #region Methods
        
        /// <summary>
        /// Sealed because the derived plug-in dialogs aren't allowed to modify the Apply() behaviour.
        /// From the plug-in dialog the base.Apply() must be called.
        /// </summary>
        protected sealed override void Apply()
        {
            SuspendLayout();
            // Toggles are set to 0 before the fields are written into the shared storage.
            DelegateProxy.Delegate.ExportSetDialogToggles(0);
            SetModelDataStorage();
            WriteToDataStorage(modelDataStorage[FullName], FullName);
            // Apply stores the values as the dialog's applied values, while Modify below passes
            // them to the host's modify callback.
            DelegateProxy.Delegate.ExportStoreAppliedValues(FullName);
            this.ResumeLayout();
        }

        /// <summary>
        /// Sealed because the derived plug-in dialogs aren't allowed to modify the Modify() behaviour.
        /// From the plug-in dialog the base.Modify() must be called.
        /// </summary>
        protected sealed override void Modify()
        {
            this.SuspendLayout();
            DelegateProxy.Delegate.ExportSetDialogToggles(0);
            SetModelDataStorage();
            WriteToDataStorage(modelDataStorage[FullName], FullName);
            DelegateProxy.Delegate.ExportModifyCB();
            this.ResumeLayout();
        }

        /// <summary>
        /// Sealed because the derived plug-in dialogs aren't allowed to modify the Create() behaviour.
        /// From the plug-in dialog the base.Create() must be called.
        /// </summary>
        protected sealed override void Create()
        {
            // Create behaves exactly like Modify.
            Modify();
        }

        internal void PutValuesToDialog()
        {
            SuspendLayout();
            DelegateProxy.Delegate.ExportSetDialogToggles(0);
            SetModelDataStorage();
            WriteToDataStorage(modelDataStorage[FullName], FullName);
            ResumeLayout();
        }

        #endregion
        
        #region Event handlers

        private void BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On success the fields are refilled from the shared model storage on the completion
            // callback. Cancelled runs are ignored, and an error is only traced.
            if (!e.Cancelled && (e.Error == null))
            {
                DialogDataStorage Storage;
                if (modelDataStorage.TryGetValue(this.FullName, out Storage))
                {
                    this.ReadFromDataStorage(Storage);
                }
                if (AttributesLoadedFromModel != null)
                {
                    // The event is raised with a null sender and null arguments.
                    AttributesLoadedFromModel(null, null);
                }
            }
            else if (e.Error != null)
            {
                Trace.WriteLine("Error fetching dialog values: " + e.Error.Message);
            }
        }

        private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The host fetch runs on a worker thread. The results reach the form only through the
            // model storage that the completion handler reads.
            DelegateProxy.Delegate.ExportGetCB();
        }

        /// <summary>
        /// This event is raised when the plug-in dialog attributes are read from the model
        /// without initially opening the dialog.
        /// </summary>
        public event EventHandler AttributesLoadedFromModel;
        #endregion

        public void Get()
        {
            // A Get request made while a fetch is still running is dropped rather than queued.
            if (!this.backgroundWorkerGet.IsBusy)
            {
                this.backgroundWorkerGet.RunWorkerAsync();
            }
        }

        private string FullName
        {
            get;
        }

        protected override string LoadValuesPath(string FileName)
        {
            // The file name has the form "<name>.<dialog full name>.xml". For example, "standard"
            // for a type A.B becomes "standard.A.B.xml".
            string CompleteFileName = FileName + "." + this.FullName + ".xml";
            string ExistingPath = string.Empty;

            if (!Path.IsPathRooted(CompleteFileName))
            {
                DelegateProxy.Delegate.ExportFindAttributeFile(CompleteFileName, ref ExistingPath);
            }

            // An empty result from the host lookup is returned as null. A rooted name is never
            // looked up, so it also returns null.
            return ExistingPath != string.Empty ? ExistingPath : null;
        }

        protected override string SaveValuesPath(string FileName)
        {
            string CompleteFileName = FileName + "." + FullName + ".xml";

            string FullPath = CompleteFileName;

            if (!Path.IsPathRooted(FullPath))
            {
                string ModelPath = string.Empty;
                DelegateProxy.Delegate.ExportGetModelPath(ref ModelPath);
                // Relative names are saved under "<model folder>\attributes\", and the folder is
                // created if it is missing.
                FullPath = Path.Combine(ModelPath, "attributes\\");

                if (!Directory.Exists(FullPath))
                {
                    Directory.CreateDirectory(FullPath);
                }

                FullPath = Path.Combine(FullPath, CompleteFileName);
            }

            // This fallback applies only if the path built above comes out empty.
            if (string.IsNullOrEmpty(FullPath))
            {
                FullPath = FileName;
            }

            return FullPath;
        }

        /// <summary>
        /// Release all resources used by this component.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The handlers are detached before the worker is disposed, so a completion after
                // disposal does not call back into this form.
                this.backgroundWorkerGet.DoWork -= new DoWorkEventHandler(BackgroundWorker_DoWork);
                this.backgroundWorkerGet.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(BackgroundWorker_RunWorkerCompleted);
                this.backgroundWorkerGet.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Forms Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PluginFormBase
            // 
            this.structuresExtender.SetAttributeName(this, null);
            this.structuresExtender.SetAttributeTypeName(this, null);
            this.structuresExtender.SetBindPropertyName(this, null);
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Name = "PluginFormBase";
            this.Text = "PluginFormBase";
            this.ResumeLayout(false);
            if(Application.UseWaitCursor)
            {
                Application.UseWaitCursor = false;
            }
        }

        /// <summary>
        /// The property is hidden from the designer; it only forwards to the base property.
        /// </summary>
        [Browsable(false), DefaultValue(false)]
        public new bool ShowInTaskbar
        {
            get
            {
                return base.ShowInTaskbar;
            }
            set
            {
                base.ShowInTaskbar = value;
            }
        }

        #endregion
    }
}
