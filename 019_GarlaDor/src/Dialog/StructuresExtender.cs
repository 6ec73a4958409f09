using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Design;

namespace GarlaDor.Dialog
{
    /// <summary>
    /// Each ProvideProperty name must match a Get/Set method pair below, or the designer cannot
    /// show the extra property on controls.
    /// </summary>
    [ProvideProperty("AttributeTypeName", typeof(Control))]
    [ProvideProperty("AttributeName", typeof(Control))]
    [ProvideProperty("BindPropertyName", typeof(Control))]
    [ProvideProperty("IsFilter", typeof(Control))]
    
    public class StructuresExtender : Component, IExtenderProvider
    {
        /// <summary>
        /// Specifies whether this object can provide its extender properties to the specified object.
        /// </summary>
        /// It is true when the parameter object is a (subclass of) Control and false at all other times.
        /// <param name="extendee">The object to receive the extender properties.</param>
        /// <returns>Specifies if the StructuresExtender has been applied to the object specified in the extendee</returns>
        public bool CanExtend(object extendee)
        {
            // Every Control, container or not, receives the four extender properties.
            return (extendee is Control);
        }

        /// <summary>
        /// Gets the name of the attribute that belongs to this control
        /// </summary>
        /// <param name="control">The control for which we would like to know the attribute</param>
        /// <returns>the name of the attribute that belongs to this control</returns>
        [Category("GarlaDor"), DisplayName("AttributeName"),
        Description("The name of the attribute associated with this control."),
        DefaultValue("")]
        public string GetAttributeName(Control control)
        {
            string value;
            // Returns null when no name was set, never an empty string; DialogTag.Create relies on
            // this null to skip the control.
            _attributeNames.TryGetValue(control, out value);
            return value;
        }

        /// <summary>
        /// Sets the name of the attribute that belongs to the control
        /// </summary>
        /// <param name="control">The control to which we would like to add an attribute</param>
        /// <param name="value">The name of the attribute that belongs to this control</param>
        public void SetAttributeName(Control control, string value)
        {
            // Values are trimmed, and a blank value removes the entry, so the designer keeps no
            // empty strings and the getter falls back to null.
            value = value != null ? value.Trim() : string.Empty;
            if (value == string.Empty)
            {
                _attributeNames.Remove(control);
            }
            else
            {
                _attributeNames[control] = value;
            }
        }
        
        /// <summary>
        /// Gets the type of the attribute value that belongs to this control
        /// </summary>
        /// <param name="control">The control for which we would like to know the type of the attribute</param>
        /// <returns>The type of the attribute value that belongs to this control</returns>
        [Category("GarlaDor"), DisplayName("AttributeTypeName"),
        Description("The value type of the attribute associated with this control."),
        DefaultValue(""),
        Editor(typeof(AttributeTypeNameEditor), typeof(UITypeEditor))]
        public string GetAttributeTypeName(Control control)
        {
            string value;
            // Null here means no type was given; DialogTag.Create then needs IsFilter to be true.
            _attributeTypeNames.TryGetValue(control, out value);
            return value;
        }

        /// <summary>
        /// Sets the type of the attribute value that belongs to the control
        /// </summary>
        /// <param name="control">The control to which we would like to add an attribute of a certain type</param>
        /// <param name="value">The type of the attribute value that belongs to the control</param>
        public void SetAttributeTypeName(Control control, string value)
        {
            // Same trimming and removal rule as the attribute name, so "  " clears the type.
            value = value != null ? value.Trim() : string.Empty;
            if (value == string.Empty)
            {
                _attributeTypeNames.Remove(control);
            }
            else
            {
                _attributeTypeNames[control] = value;
            }
        }

        /// <summary>
        /// Gets the name of the property to which this control can bind to in order to update the attribute value
        /// </summary>
        /// <param name="control">The control for which we would like to get the property it can bind to</param>
        /// <returns>The name of the property</returns>
        [Category("GarlaDor"), DisplayName("BindPropertyName"),
        Description("Binds the attribute associated with this control to the specified property of this control."),
        DefaultValue(""),
        Editor(typeof(BindPropertyNameEditor), typeof(UITypeEditor))]
        public string GetBindPropertyName(Control control)
        {
            string value;
            // A missing entry gives null, which DialogTag.ToString uses to omit the bracketed
            // part.
            _bindPropertyNames.TryGetValue(control, out value);
            return value;
        }

        /// <summary>
        /// Sets the name of the property to which this control can bind to in order to update the attribute value
        /// </summary>
        /// <param name="control">The control for which we would like to set the property it can bind to</param>
        /// <param name="value">The name of the property</param>
        public void SetBindPropertyName(Control control, string value)
        {
            value = value != null ? value.Trim() : string.Empty;
            if (value == string.Empty)
            {
                _bindPropertyNames.Remove(control);
            }
            else
            {
                _bindPropertyNames[control] = value;
            }
        }

        /// <summary>
        /// Gets whether this control can be used to filter a list with attribute names
        /// </summary>
        /// <param name="control">The control for which we would like to know if it can be used as a filter</param>
        /// <returns>True or false: this property is set or not</returns>
        [Category("GarlaDor"), DisplayName("IsFilter"),
        Description("Enables/Disables this control to act as a filter for other controls " +
        "having the same attribute name."),
        DefaultValue(false)]
        public bool GetIsFilter(Control control)
        {
            bool value;
            // Unset controls read as false because TryGetValue leaves the out value at its
            // default.
            _attributeFilters.TryGetValue(control, out value);
            return value;
        }

        /// <summary>
        /// Sets whether this control can be used to filter a list with attribute names
        /// </summary>
        /// <param name="control">The control for which we want to set the IsFilter value</param>
        /// <param name="value">True or False: Should the IsFilter property of control be on TRUE - set</param>
        public void SetIsFilter(Control control, bool value)
        {
            // Only true is stored, so the dictionary holds just the filter controls and matches
            // DefaultValue(false).
            if (value == false)
            {
                _attributeFilters.Remove(control);
            }
            else
            {
                _attributeFilters[control] = value;
            }
        }

        /// <summary>
        /// These maps hold strong references to the controls until their values are cleared.
        /// </summary>
        Dictionary<Control, string> _attributeNames = new Dictionary<Control, string>();
        Dictionary<Control, string> _attributeTypeNames = new Dictionary<Control, string>();
        Dictionary<Control, string> _bindPropertyNames = new Dictionary<Control, string>();
        Dictionary<Control, bool> _attributeFilters = new Dictionary<Control,bool>();
    }
}
