/*
 * Provides name-keyed storage for dialog variables through a remotable base class with two
 * implementations. LocalDataStorage keeps values only in a process-wide static dictionary.
 * DialogDataStorage caches the typed objects per instance and also sends integer, double, string
 * and distance-list values to the dialog through DelegateProxy.Delegate. Its reads refresh the
 * cached object from the dialog's current value, so a name must be set first for its type to be
 * known. GetVariables and SetVariables just loop over the single-value methods.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GarlaDor.DialogInternal;

namespace GarlaDor.Dialog
{
    /// <summary>
    /// Deriving from MarshalByRefObject means a caller in another application domain works on this
    /// instance through a proxy rather than on a copy.
    /// </summary>
    abstract class DialogDataStorageBase : MarshalByRefObject
    {

        public abstract IDictionary GetVariables(params string[] names);
        public abstract object GetVariable(string name);
        public abstract void SetVariable(string name, object data);
        public abstract void SetVariables(IDictionary dict);

        /// <summary>
        /// We don't have lease requirements. The object always exists.
        /// </summary>
        /// <returns></returns>
        public override object InitializeLifetimeService()
        {
            return null;
        }
    }
    class LocalDataStorage : DialogDataStorageBase
    {
        /// <summary>
        /// This field is static, so every LocalDataStorage instance reads and writes the same
        /// values.
        /// </summary>
        private static Dictionary<string, object> _storage = new Dictionary<string,object>();
        public override IDictionary GetVariables(params string[] names)
        {
            Hashtable dataSet = new Hashtable();
            foreach (string name in names)
            {
                // Hashtable.Add throws ArgumentException when a name repeats, for example
                // GetVariables("a", "a").
                dataSet.Add(name, GetVariable(name));
            }
            return dataSet;
        }

        public override object GetVariable(string name)
        {
            object value;
            if (!_storage.TryGetValue(name, out value))
            {
                // An unknown name yields null instead of an exception.
                value = null;
            }
            return value;
        }

        public override void SetVariables(IDictionary dict)
        {
            foreach (DictionaryEntry entry in dict)
            {
                // A key that is not a string is passed on as a null name, which the dictionary
                // indexer rejects with ArgumentNullException.
                SetVariable(entry.Key as string, entry.Value);
            }
        }

        public override void SetVariable(string name, object data)
        {
            _storage[name] = data;
        }
    }
    class DialogDataStorage : DialogDataStorageBase
    {
        /// <summary>
        /// Holds the last object set for each name, and its runtime type decides how the dialog's
        /// value is read back.
        /// </summary>
        Hashtable _dataMap = new Hashtable();

        string _name;

        public DialogDataStorage(): this("")
        {
        }

        public DialogDataStorage(string name)
        {
            _name = name;
        }

        public override IDictionary GetVariables(params string[] names)
        {
            Hashtable dataSet = new Hashtable();
            foreach (string name in names)
            {
                dataSet.Add(name, GetVariable(name));
            }
            return dataSet;
        }

        public override object GetVariable(string name)
        {
            object data = null;
            dotdiaAttributeValue_t value = new dotdiaAttributeValue_t();
            if (_dataMap.Contains(name))
            {
                data = _dataMap[name];
            }
            // The dialog value is fetched even for a name that was never set; data then stays null
            // and null is returned.
            DelegateProxy.Delegate.ExportGetDialogValue(name, ref value);

            // The dialog value is applied only when its reported type matches the kind of the
            // cached object; otherwise the cached object is returned unchanged. Int, double and
            // string objects are updated in place, so the instance held in _dataMap changes as
            // well.
            if (data is GarlaDor.Datatype.IIntDataType && value.type == dotdiaAttributeDataType_e.Integer)
            {
                ((GarlaDor.Datatype.IIntDataType)data).Value = value.intValue;
            }
            else if (data is GarlaDor.Datatype.IDoubleDataType && value.type == dotdiaAttributeDataType_e.Double)
            {
                if (data is GarlaDor.Datatype.Distance)
                {
                    // A Distance is replaced by a new object built from the dialog's double, and
                    // that new object is not written back to _dataMap.
                    data = new GarlaDor.Datatype.Distance(value.doubleValue);
                }
                else
                {
                    ((GarlaDor.Datatype.IDoubleDataType)data).Value = value.doubleValue;
                }
            }
            else if (data is GarlaDor.Datatype.IStringDataType && value.type == dotdiaAttributeDataType_e.String)
            {
                ((GarlaDor.Datatype.IStringDataType)data).Value = value.stringValue;
            }
            else if (data is IList<GarlaDor.Datatype.Distance> && value.type == dotdiaAttributeDataType_e.String)
            {
                // Lists travel as text, matching the string that SetVariable writes, and the
                // parsed list replaces the cached one only in the returned value.
                data = GarlaDor.Datatype.DistanceList.Parse(value.stringValue);
            }

            return data;
        }

        public override void SetVariables(IDictionary dict)
        {
            foreach (DictionaryEntry entry in dict)
            {
                SetVariable(entry.Key as string, entry.Value);
            }
        }

        public override void SetVariable(string name, object data)
        {
            dotdiaAttributeValue_t value = new dotdiaAttributeValue_t();
            // The object is cached before any export, so a value of an unrecognized type is kept
            // locally and never sent to the dialog.
            _dataMap[name] = data;

            // The checks run in order, so an object that implements both IIntDataType and
            // IDoubleDataType is sent as an integer.
            if (data is GarlaDor.Datatype.IIntDataType)
            {
                value.type = dotdiaAttributeDataType_e.Integer;
                value.intValue = ((GarlaDor.Datatype.IIntDataType)data).Value;
                DelegateProxy.Delegate.ExportSetDialogValue(name, ref value);
            }
            else if (data is GarlaDor.Datatype.IDoubleDataType)
            {
                value.type = dotdiaAttributeDataType_e.Double;
                if (data is GarlaDor.Datatype.Distance)
                {
                    // Distances are sent in millimeters; a Distance whose Millimeters is 250 goes
                    // out as 250.0.
                    value.doubleValue = ((GarlaDor.Datatype.Distance)data).Millimeters;
                }
                else
                {
                    value.doubleValue = ((GarlaDor.Datatype.IDoubleDataType)data).Value;
                }
                DelegateProxy.Delegate.ExportSetDialogValue(name, ref value);
            }
            else if (data is GarlaDor.Datatype.IStringDataType)
            {
                value.type = dotdiaAttributeDataType_e.String;
                value.stringValue = ((GarlaDor.Datatype.IStringDataType)data).Value;
                DelegateProxy.Delegate.ExportSetDialogValue(name, ref value);
            }
            else if (data is IList<GarlaDor.Datatype.Distance>)
            {
                value.type = dotdiaAttributeDataType_e.String;
                // The list is formatted with the "0.00" pattern and sent as a single string value.
                value.stringValue = ((GarlaDor.Datatype.DistanceList)data).ToString("0.00");
                DelegateProxy.Delegate.ExportSetDialogValue(name, ref value);
            }
        }

        private string ObjectArrayToString(object[] objects)
        {
            List<string> list = new List<string>();
            foreach (Object element in objects)
            {
                list.Add(String.Format("\"{0}\"", element));
            }
            return String.Format("{{{0}}}", String.Join(", ", list.ToArray()));
        }
    }
}
