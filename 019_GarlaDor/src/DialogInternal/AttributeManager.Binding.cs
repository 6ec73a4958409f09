using GarlaDor.Dialog;
using System.IO;

namespace GarlaDor.DialogInternal
{
    /// <summary>
    /// What the dialog bases (FormBase, WindowBase) do with the attributes: move the values between
    /// the controls and a data storage, and save and load them as attribute files.
    /// </summary>
    internal sealed partial class AttributeManager
    {
        public void ReadFromControls()
        {
            foreach (var attInfo in _Attributes.Values)
                attInfo.ReadFromControls();
        }

        /// <summary>Shows the stored values; names the storage has no value for keep theirs.</summary>
        public void ReadFromDataStorage(GarlaDor.Dialog.DialogDataStorageBase DataStorage)
        {
            foreach (var attInfo in _Attributes.Values)
            {
                object value = DataStorage.GetVariable(attInfo.Name);
                if (value != null)
                    attInfo.Value = value;
            }
        }

        public void WriteToDataStorage(GarlaDor.Dialog.DialogDataStorageBase DataStorage)
        {
            ReadFromControls();
            foreach (var attInfo in _Attributes.Values)
            {
                object value = attInfo.Value;
                if (value != null)
                    DataStorage.SetVariable(attInfo.Name, value);
            }
        }

        public void SaveFile(string Path)
        {
            ReadFromControls();
            using (FileStream stream = File.Create(Path))
                SaveXml(stream);
        }

        /// <summary>Loads an attribute file and shows its values in the bound controls.</summary>
        public void LoadFile(string Path)
        {
            using (FileStream stream = File.OpenRead(Path))
                LoadXml(stream);
            foreach (var attInfo in _Attributes.Values)
            {
                object value = attInfo.Value;
                if (value != null)
                    attInfo.Value = value;
                if (attInfo.HasFilter)
                    attInfo.Filter = attInfo.Filter;
            }
        }
    }
}
