using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using GarlaDor.DialogInternal;

namespace GarlaDor.Dialog
{
    /// <summary>
    /// Base of the WinForms dialogs: binds the controls that carry an attribute name (through the
    /// StructuresExtender) to the dialog's attributes, moves their values to and from a data
    /// storage, and saves and loads them as attribute files.
    /// </summary>
    public class FormBase : Form
    {
        protected StructuresExtender structuresExtender;
        internal DialogDataStorageBase _dialogDataStorage;
        private readonly AttributeManager attributeManager = new AttributeManager();
        private int lengthDecimals = -1;

        public FormBase()
        {
            structuresExtender = new StructuresExtender();
            Localization = new Localization();
        }

        public Localization Localization { get; }

        /// <summary>The value attributes of the dialog by name, with their types (filled by InitializeForm).</summary>
        internal Dictionary<string, Type> DialogAttributeTypes { get; } = new Dictionary<string, Type>();

        /// <summary>Binds the controls to the attributes, sets up the data storage, then lets the dialog kind fill the values.</summary>
        public void InitializeForm()
        {
            InitializeDataStorage();
            BindControls(this);
            DoInitializeForm();
        }

        public void InitializeDataStorage()
        {
            _dialogDataStorage = new LocalDataStorage();
        }

        internal virtual void DoInitializeForm()
        {
        }

        internal virtual void DoLoad()
        {
            OnLoad(EventArgs.Empty);
        }

        internal virtual void DoShowForm()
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

        protected virtual void Modify()
        {
        }

        protected virtual void Create()
        {
        }

        /// <summary>The file to load the values from: the name itself, when it exists.</summary>
        protected virtual string LoadValuesPath(string FileName)
        {
            return File.Exists(FileName) ? FileName : null;
        }

        protected virtual string SaveValuesPath(string FileName)
        {
            return FileName;
        }

        internal void ReadFromDataStorage(DialogDataStorageBase DataStorage)
        {
            attributeManager.ReadFromDataStorage(DataStorage);
        }

        internal void WriteToDataStorage(DialogDataStorageBase DataStorage, string DialogName)
        {
            attributeManager.WriteToDataStorage(DataStorage);
        }

        /// <summary>Saves the values shown to the attribute file of the given name.</summary>
        public void SaveValues(string FileName)
        {
            attributeManager.SaveFile(SaveValuesPath(FileName));
        }

        /// <summary>Loads the attribute file of the given name into the controls; false when there is none.</summary>
        public bool LoadValues(string FileName)
        {
            string path = LoadValuesPath(FileName);
            if (path == null)
                return false;
            attributeManager.LoadFile(path);
            return true;
        }

        /// <summary>Loads the attribute file of the given name and applies its values.</summary>
        public void ApplyValues(string FileName)
        {
            LoadValues(FileName);
            Apply();
        }

        /// <summary>Sets the value of the attribute the control is bound to, as when the user changes it.</summary>
        public void SetAttributeValue(Control Ctrl, object Value)
        {
            string name = structuresExtender.GetAttributeName(Ctrl);
            AttributeInfo attInfo;
            if (name != null && attributeManager.TryGetAttribute(name, out attInfo))
                attInfo.SetValueFromControl(Ctrl, Value);
        }

        /// <summary>Reads the host's decimals for lengths; distances are then shown rounded to them.</summary>
        internal void InitializeUnitDecimals()
        {
            lengthDecimals = DelegateProxy.Delegate.ExportGetUnitDecimals(dotdiaUnitTypes_e.INPUT_LENGTH_UNIT);
            foreach (AttributeInfo attInfo in attributeManager.Attributes)
            {
                if (attInfo.ValueType == typeof(GarlaDor.Datatype.Distance) && attInfo.Value is GarlaDor.Datatype.Distance distance)
                {
                    foreach (Control control in attInfo.Controls)
                    {
                        if (control is TextBoxBase || control is ComboBox)
                            control.Text = FormatDistance(distance);
                    }
                }
            }
        }

        private string FormatDistance(GarlaDor.Datatype.Distance distance)
        {
            return lengthDecimals < 0 ? distance.Millimeters.ToString(CultureInfo.InvariantCulture)
                : distance.Millimeters.ToString("F" + lengthDecimals, CultureInfo.InvariantCulture);
        }

        /// <summary>Binds the value controls first, so that a filter control binds to its attribute whatever the control order.</summary>
        private void BindControls(Control Parent)
        {
            List<DialogTag> tags = new List<DialogTag>();
            CollectTags(Parent, tags);
            foreach (DialogTag tag in tags.FindAll(t => !t.IsFilter))
            {
                attributeManager.AddAttribute(tag.AttributeName, tag.Type).BindControl(tag.Control, tag.BindPropertyName, false);
                DialogAttributeTypes[tag.AttributeName] = tag.Type;
            }
            foreach (DialogTag tag in tags.FindAll(t => t.IsFilter))
            {
                AttributeInfo attInfo;
                if (!attributeManager.TryGetAttribute(tag.AttributeName, out attInfo))
                    attInfo = attributeManager.AddAttribute(tag.AttributeName, typeof(string), true);
                attInfo.BindControl(tag.Control, tag.BindPropertyName, true);
            }
        }

        private void CollectTags(Control Parent, List<DialogTag> Tags)
        {
            foreach (Control control in Parent.Controls)
            {
                DialogTag tag = DialogTag.Create(control, structuresExtender);
                if (tag != null)
                    Tags.Add(tag);
                CollectTags(control, Tags);
            }
        }
    }
}
