/*
 * Base of all components, which talk to the host through DelegateProxy. Values from SetAttribute
 * are queued locally. Create and modify push them, with any inputs, onto freshly initialized host
 * stacks and then make the single create or modify call. GetAttribute bypasses the queue and asks
 * the host for the stored value by identifier. ToStruct and FromStruct copy the name and number,
 * and ToStruct also copies the attribute file name.
 */
using System;
using System.Collections;
using GarlaDor.Geometry3d;
using GarlaDor.ModelInternal;

namespace GarlaDor.Model
{
    /// <summary>
    /// Base of the components (component, connection, detail, seam, custom part): the name and
    /// number that pick the component, its attributes and its inputs.
    /// </summary>
    [Serializable]
    public abstract class BaseComponent : ModelObject
    {
        /// <summary>Number of the system components that are given by name only.</summary>
        public const int CUSTOM_OBJECT_NUMBER = -1;
        /// <summary>Number of the plug-in components.</summary>
        public const int PLUGIN_OBJECT_NUMBER = -100000;

        /// <summary>Name of the component.</summary>
        public string Name { get; set; }
        /// <summary>Number of the component.</summary>
        public int Number { get; set; }

        /// <summary>
        /// Sent as aAttributeFilename on every ToStruct. It is never read back by FromStruct, so it
        /// keeps its last local value after a select.
        /// </summary>
        private string attributesFile = "standard";
        /// <summary>
        /// Pending attributes. Each SetAttribute appends, so setting the same name twice sends both
        /// entries in order.
        /// </summary>
        private readonly ArrayList attributes = new ArrayList();

        protected BaseComponent()
        {
            Name = string.Empty;
        }

        /// <summary>Attributes of the component are read from this file (without extension) on insert.</summary>
        public bool LoadAttributesFromFile(string Filename)
        {
            // Only stores the name and always returns true. Nothing checks that the file exists at
            // this point.
            attributesFile = Filename;
            return true;
        }

        public void SetAttribute(string AttrName, string Value) { attributes.Add(new ComponentAttribute(AttrName, Value)); }
        public void SetAttribute(string AttrName, int Value) { attributes.Add(new ComponentAttribute(AttrName, Value)); }
        public void SetAttribute(string AttrName, double Value) { attributes.Add(new ComponentAttribute(AttrName, Value)); }

        public bool GetAttribute(string AttrName, ref string Value)
        {
            dotComponentAttribute_t attribute = GetComponentAttribute(AttrName, ComponentAttribute.ComponentAttributeTypeEnum.COMPONENT_ATTRIBUTE_TYPE_STRING);
            // GetComponentAttribute marks a failure with type -1. On failure Value is left as the
            // caller passed it.
            bool ok = attribute.AttributeType >= 0;
            if (ok) Value = attribute.aStrValue;
            return ok;
        }

        public bool GetAttribute(string AttrName, ref int Value)
        {
            dotComponentAttribute_t attribute = GetComponentAttribute(AttrName, ComponentAttribute.ComponentAttributeTypeEnum.COMPONENT_ATTRIBUTE_TYPE_INT);
            bool ok = attribute.AttributeType >= 0;
            if (ok) Value = attribute.IValue;
            return ok;
        }

        public bool GetAttribute(string AttrName, ref double Value)
        {
            dotComponentAttribute_t attribute = GetComponentAttribute(AttrName, ComponentAttribute.ComponentAttributeTypeEnum.COMPONENT_ATTRIBUTE_TYPE_DOUBLE);
            bool ok = attribute.AttributeType >= 0;
            if (ok) Value = attribute.DValue;
            return ok;
        }

        private dotComponentAttribute_t GetComponentAttribute(string name, ComponentAttribute.ComponentAttributeTypeEnum type)
        {
            dotComponentAttribute_t attribute = new dotComponentAttribute_t();
            attribute.aName = name;
            attribute.AttributeType = (int)type;
            GarlaDor.Internal.dotIdentifier_t id = new GarlaDor.Internal.dotIdentifier_t(Identifier);
            // A host result of zero or less counts as not found.
            if (DelegateProxy.Delegate.ExportGetComponentAttribute(ref id, ref attribute) <= 0)
            {
                attribute.AttributeType = -1;
            }
            return attribute;
        }

        /// <summary>
        /// Checks the type's licence, then sends the attributes to the host's freshly initialized stacks.
        /// </summary>
        private void StackAttributes(ModelObjectEnum type)
        {
            // The licence check runs first. Stacks are then cleared before the attributes are
            // added, so values from an earlier call do not leak in.
            ModuleManager.CheckModules(type);
            DelegateProxy.Delegate.ExportInitializeComponentStacks();
            foreach (ComponentAttribute attribute in attributes)
            {
                dotComponentAttribute_t a = new dotComponentAttribute_t();
                attribute.ToStruct(ref a);
                DelegateProxy.Delegate.ExportAddComponentAttributeToStack(ref a);
            }
        }

        /// <summary>
        /// Sends the attributes and the given inputs to the host's stacks, then creates the component.
        /// </summary>
        internal bool CreateComponent(ArrayList inputs, ModelObjectEnum type)
        {
            // Order matters: attributes, then inputs, then the create call, which consumes both
            // stacks.
            StackAttributes(type);
            foreach (ComponentInputObject input in inputs)
            {
                dotComponentInputObject_t o = new dotComponentInputObject_t();
                input.ToStruct(ref o);
                DelegateProxy.Delegate.ExportAddComponentInputToStack(ref o);
            }
            dotBaseComponent_t component = new dotBaseComponent_t();
            ToStruct(ref component);
            component.ModelObject.Type.PrimaryType = type;
            // On success the identifier in the returned struct is passed to Identifier. The queue
            // is cleared only then, so a failed create keeps the attributes for a retry.
            if (DelegateProxy.Delegate.ExportCreateComponent(ref component) > 0)
            {
                component.ModelObject.Object.Identifier.FromStruct(Identifier);
                attributes.Clear();
                return true;
            }
            return false;
        }

        internal bool SelectComponent()
        {
            dotBaseComponent_t component = new dotBaseComponent_t();
            ToStruct(ref component);
            if (DelegateProxy.Delegate.ExportSelectComponent(ref component) > 0)
            {
                FromStruct(ref component);
                return true;
            }
            return false;
        }

        internal bool ModifyComponent(ModelObjectEnum type)
        {
            StackAttributes(type);
            dotBaseComponent_t component = new dotBaseComponent_t();
            ToStruct(ref component);
            component.ModelObject.Type.PrimaryType = type;
            // Unlike create, the queue is cleared whether or not the modify succeeded.
            bool result = DelegateProxy.Delegate.ExportModifyComponent(ref component) > 0;
            attributes.Clear();
            return result;
        }

        public override bool Delete()
        {
            // An invalid identifier returns false without calling the host.
            return Identifier.IsValid() && DeleteInstance();
        }

        internal virtual void ToStruct(ref dotBaseComponent_t c)
        {
            base.ToStruct(ref c.ModelObject);
            c.aName = Name;
            c.Number = Number;
            c.aAttributeFilename = attributesFile;
            // Fixed-size buffers of 10 and 99 entries are allocated for marshalling and left
            // zeroed here.
            c.aSecondaryObjectIds = new int[10];
            c.aX = new double[99];
            c.aY = new double[99];
            c.aZ = new double[99];
        }

        internal virtual void FromStruct(ref dotBaseComponent_t c)
        {
            base.FromStruct(ref c.ModelObject);
            Name = c.aName;
            Number = c.Number;
        }
    }
}
