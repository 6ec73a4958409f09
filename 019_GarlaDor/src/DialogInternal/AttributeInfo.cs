using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;

namespace GarlaDor.DialogInternal
{
    /// <summary>
    /// One dialog attribute: its name and value type, its value (kept in the manager's Storage,
    /// which is what attribute files save and load), the controls bound to it, and an optional
    /// filter (the "sel:" toggle) with its own bound controls.
    /// </summary>
    internal sealed class AttributeInfo
    {
        private readonly AttributeManager _Manager;
        private readonly Dictionary<Control, string> _Controls = new Dictionary<Control, string>();
        private readonly Dictionary<Control, string> _FilterControls = new Dictionary<Control, string>();

        public AttributeInfo(AttributeManager Manager, string Name, Type ValueType, bool CreateFilter)
        {
            _Manager = Manager;
            this.Name = Name;
            this.ValueType = ValueType;
            if (CreateFilter)
                CreateFilterProperty();
        }

        public string Name { get; }

        public Type ValueType { get; }

        public bool HasFilter { get; private set; }

        /// <summary>The name the filter value is stored under.</summary>
        public string FilterName => "sel:" + Name;

        public IEnumerable<Control> Controls => _Controls.Keys;

        /// <summary>
        /// The stored value in ValueType; a value loaded from a file comes as text and is converted
        /// here. Setting it shows the value in every bound control.
        /// </summary>
        public object Value
        {
            get { return ConvertTo(_Manager.Storage.GetValue(Name), ValueType); }
            set
            {
                _Manager.Storage.SetValue(Name, value);
                foreach (var binding in _Controls)
                    WriteControl(binding.Key, binding.Value, Value);
            }
        }

        /// <summary>Whether the attribute is selected (its filter toggle); true when it has no filter or none is stored.</summary>
        public bool Filter
        {
            get
            {
                object value = ConvertTo(_Manager.Storage.GetValue(FilterName), typeof(bool));
                return value == null || (bool)value;
            }
            set
            {
                _Manager.Storage.SetValue(FilterName, value);
                foreach (var binding in _FilterControls)
                    WriteControl(binding.Key, binding.Value, value);
            }
        }

        public void CreateFilterProperty()
        {
            HasFilter = true;
        }

        /// <summary>Binds a control's property (Checked for check boxes, Text otherwise when none is named).</summary>
        public void BindControl(Control Ctrl, string PropertyName, bool IsFilter)
        {
            if (IsFilter && !HasFilter)
                CreateFilterProperty();
            (IsFilter ? _FilterControls : _Controls)[Ctrl] = PropertyName ?? (Ctrl is CheckBox ? "Checked" : "Text");
        }

        public void UnbindControl(Control Ctrl)
        {
            _Controls.Remove(Ctrl);
            _FilterControls.Remove(Ctrl);
        }

        public void UnbindAllControls()
        {
            _Controls.Clear();
            _FilterControls.Clear();
        }

        /// <summary>Takes the value (and the filter) from the bound controls into the storage; the first bound control wins.</summary>
        public void ReadFromControls()
        {
            foreach (var binding in _Controls)
            {
                _Manager.Storage.SetValue(Name, ConvertTo(ReadControl(binding.Key, binding.Value), ValueType));
                break;
            }
            foreach (var binding in _FilterControls)
            {
                _Manager.Storage.SetValue(FilterName, ConvertTo(ReadControl(binding.Key, binding.Value), typeof(bool)));
                break;
            }
        }

        /// <summary>Sets the value from the control that changed, and shows it in the other bound controls.</summary>
        public void SetValueFromControl(Control Ctrl, object NewValue)
        {
            _Manager.Storage.SetValue(Name, ConvertTo(NewValue, ValueType));
            foreach (var binding in _Controls)
            {
                if (binding.Key != Ctrl)
                    WriteControl(binding.Key, binding.Value, Value);
            }
        }

        internal static object ConvertTo(object value, Type type)
        {
            if (value == null || type == null || type.IsInstanceOfType(value))
                return value;
            TypeConverter converter = TypeDescriptor.GetConverter(type);
            if (value is string text)
            {
                if (text.Length == 0 && type != typeof(string))
                    return null;
                return converter.ConvertFromString(null, CultureInfo.InvariantCulture, text);
            }
            if (type == typeof(string))
                return ToText(value);
            if (converter.CanConvertFrom(value.GetType()))
                return converter.ConvertFrom(null, CultureInfo.InvariantCulture, value);
            TypeConverter valueConverter = TypeDescriptor.GetConverter(value);
            if (valueConverter.CanConvertTo(type))
                return valueConverter.ConvertTo(null, CultureInfo.InvariantCulture, value, type);
            return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        internal static string ToText(object value)
        {
            if (value == null)
                return string.Empty;
            TypeConverter converter = TypeDescriptor.GetConverter(value.GetType());
            if (converter.CanConvertTo(typeof(string)))
                return converter.ConvertToString(null, CultureInfo.InvariantCulture, value);
            return System.Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        private static object ReadControl(Control Ctrl, string PropertyName)
        {
            return GetProperty(Ctrl, PropertyName).GetValue(Ctrl, null);
        }

        private static void WriteControl(Control Ctrl, string PropertyName, object Value)
        {
            PropertyInfo property = GetProperty(Ctrl, PropertyName);
            if (Value == null && property.PropertyType.IsValueType)
                return;
            property.SetValue(Ctrl, ConvertTo(Value, property.PropertyType), null);
        }

        private static PropertyInfo GetProperty(Control Ctrl, string PropertyName)
        {
            return Ctrl.GetType().GetProperty(PropertyName)
                ?? throw new ArgumentException(string.Format("Control {0} has no property {1}", Ctrl.Name, PropertyName));
        }
    }

    /// <summary>Tells which attribute was removed from an AttributeManager.</summary>
    internal sealed class AttributeRemovedEventArgs : EventArgs
    {
        public AttributeRemovedEventArgs(string Name)
        {
            this.Name = Name;
        }

        public string Name { get; }
    }
}
