/*
 * Provides design-time support for binding dialog controls to object properties. PropertyBinding
 * reads and writes a property through reflection, converting incoming values with TypeConverters
 * when the types differ. AttributeTypeNameEditor shows a drop-down list of type names from the
 * assembly that declares Datatype.IDataType, keeping only types whose converter works both ways
 * with the bound property's type; it finds that type through a container component named
 * "structuresExtender". StructuresDialogFilterAttribute tags a property with an attribute name.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using GarlaDor.Dialog;

namespace GarlaDor.Dialog
{
    /// <summary>
    /// Binds a name to a reflected property; Name and FilterName both return the same name.
    /// </summary>
    class PropertyBinding : IPropertyBinding
    {
        private string _name;
        PropertyInfo _valuePropertyInfo;
        public PropertyBinding (string name, PropertyInfo valuePropertyInfo)
        {
            _name = name;
            _valuePropertyInfo = valuePropertyInfo;
        }

        public string Name
        {
            get { return _name; }
        }

        public string FilterName
        {
            get { return _name; }
        }


        public Type PropertyType
        {
            get { return _valuePropertyInfo.PropertyType; }
        }

        public object GetValue(object obj)
        {
            return _valuePropertyInfo.GetValue(obj, null);
        }

        public void SetValue(object obj, object value)
        {
            // A null value throws here, before any conversion is tried.
            Type valueType = value.GetType();

            // Conversion runs only when the property cannot hold the value as is. For example, a
            // string "5" set on an int property is converted by Int32Converter.ConvertFrom to 5.
            if (!_valuePropertyInfo.PropertyType.IsAssignableFrom(valueType))
            {
                TypeConverter converter = TypeDescriptor.GetConverter(_valuePropertyInfo.PropertyType);
                
                if (converter.CanConvertFrom(valueType))
                {
                    value = converter.ConvertFrom(value);
                }
                else
                {    
                    // Falls back to the source type's converter and converts toward the property
                    // type; if neither converter can do it, an ArgumentException names both types.
                    converter = TypeDescriptor.GetConverter(valueType);
                    if (converter.CanConvertTo(_valuePropertyInfo.PropertyType))
                    {
                        value = converter.ConvertTo(value, _valuePropertyInfo.PropertyType);
                    }
                    else
                    {
                        throw new ArgumentException(string.Format("Cannot convert type from {0} to {1}", valueType.FullName, _valuePropertyInfo.PropertyType.FullName));
                    }
                }
            }
            _valuePropertyInfo.SetValue(obj, value, null);
        }
    }

    public class AttributeTypeNameEditor : UITypeEditor
    {
        private IWindowsFormsEditorService _editorService;

        /// <summary>
        /// Returns the value unchanged when the context, its instance, the provider or the editor
        /// service is missing. DropDownControl blocks until the drop-down closes, so the selection
        /// is read afterwards.
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (context != null && context.Instance != null && provider != null)
            {
                _editorService = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

                if (_editorService != null)
                {
                    FilteredListBox objListBox = new FilteredListBox();

                    // Picking an item closes the drop-down through listBox_SelectedValueChanged.
                    objListBox.ItemSelectionDone += new EventHandler(this.listBox_SelectedValueChanged);
                    string[] validItems = GetDatatypeNames(context);
                    objListBox.Items = validItems;
                    objListBox.SelectedItem = value as string;

                    _editorService.DropDownControl(objListBox);

                    value = objListBox.SelectedItem;
                }

            }
            return value;
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            if (context != null && context.Instance != null)
            {
                return UITypeEditorEditStyle.DropDown;
            }
            
            return base.GetEditStyle(context);
        }

        private string[] GetDatatypeNames(ITypeDescriptorContext context)
        {
            // Candidates are public value types that declare a TypeConverterAttribute themselves
            // (inherited attributes are ignored).
            Type[] results = Array.FindAll(Assembly.GetAssembly(typeof(Datatype.IDataType)).GetTypes(), type => type.GetCustomAttributes(typeof(TypeConverterAttribute), false).Length != 0 && type.IsPublic && type.IsValueType);

            Type bindPropertyType = GetBindPropertyType(context);
            // With no bound type found, every candidate name is offered.
            if (bindPropertyType != null)
            {
                results = Array.FindAll(results, type =>
                {
                    TypeConverter converter = TypeDescriptor.GetConverter(type);
                    return converter.CanConvertFrom(bindPropertyType) && converter.CanConvertTo(bindPropertyType);
                });
            }

            return Array.ConvertAll<Type, string>(results, type => type.Name);
        }

        private Type GetBindPropertyType(ITypeDescriptorContext context)
        {
            Type bindPropertyType = null;
        
            // If no component has this name, or it is not a StructuresExtender, the bound type
            // stays null.
            IExtenderProvider extender = context.Container.Components["structuresExtender"] as IExtenderProvider;
            if (extender is StructuresExtender)
            {
                StructuresExtender structuresExtender = extender as StructuresExtender;
                // Filter controls are treated as binding to bool, so only types convertible to and
                // from bool remain.
                if (structuresExtender.GetIsFilter(context.Instance as Control))
                {
                    bindPropertyType = typeof(bool);
                }
                else
                {
                    string bindPropertyName = structuresExtender.GetBindPropertyName(context.Instance as Control);
                    if (bindPropertyName != null)
                    {
                        // The property is looked up by name on the edited instance's own type; a
                        // missing property leaves the type null.
                        PropertyInfo bindProperty = context.Instance.GetType().GetProperty(bindPropertyName);
                        if (bindProperty != null)
                        {
                            bindPropertyType = bindProperty.PropertyType;
                        }
                    }
                }
            }

            return bindPropertyType;
        }

        private void listBox_SelectedValueChanged(object sender, EventArgs e)
        {
            if (_editorService != null)
            {
                // Closing the drop-down lets DropDownControl in EditValue return.
                _editorService.CloseDropDown();
            }
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class StructuresDialogFilterAttribute : Attribute
    {
        private string _attributeName;

        public StructuresDialogFilterAttribute(string attributeName)
        {
            _attributeName = attributeName;
        }

        public string AttributeName
        {
            get {return _attributeName;}
        }

        public override string ToString()
        {
            // For example, an attribute named "Width" prints as "filter: Width".
            return "filter: " + _attributeName;
        }
    }
}
