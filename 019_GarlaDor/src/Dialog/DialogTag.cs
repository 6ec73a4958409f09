using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace GarlaDor.Dialog
{
    /// <summary>
    /// A tag that has a reference to its corresponding <see cref="Control"/>.
    /// </summary>
    internal class DialogTag
    {
        private Control _control;
        private string _attributeName;        
        private string _bindPropertyName;
        private Type _type;        
        private TagType _tagType;
        private bool _isFilter;

        /// <summary>
        /// Loaded once and shared by all tags, so the datatype assembly lookup happens only on
        /// first use.
        /// </summary>
        private static Assembly _datatypeAssembly;

        private DialogTag(TagType tagType, string attributeName, Type type,
            string bindPropertyName, Control control, bool isFilter)
        {
            _tagType = tagType;
            _attributeName = attributeName;
            _type = type;
            _bindPropertyName = bindPropertyName;
            _control = control;
            _isFilter = isFilter;
        }

        /// <summary>
        /// Creates a <see cref="DialogTag"/> for a <see cref="Control"/>.
        /// </summary>
        /// <param name="c"><see cref="Control"/> to create the tag for.</param>
        /// <param name="structuresExtender"><see cref="StructuresExtender"/>.</param>
        /// <returns>Dialog tag for the supplied control.</returns>
        public static DialogTag Create(Control c, StructuresExtender structuresExtender)
        {            
            // A null control or a control without an attribute name gives no tag, so callers can
            // skip unlinked controls.
            if (c == null)
            {
                return null;
            }

            string attributeName = structuresExtender?.GetAttributeName(c);
            if (attributeName == null)
            {
                return null;
            }

            // structuresExtender is known to be non-null past this point, because a null extender
            // gave a null attribute name above.
            string attributeTypeNameString = structuresExtender.GetAttributeTypeName(c);
            Type type = null;            
            if (attributeTypeNameString != null)
            {
                if (_datatypeAssembly == null)
                {
                    // The datatype assembly is found by name among this assembly's references;
                    // Assembly.Load is given null if it is not referenced.
                    _datatypeAssembly = Assembly.Load(Array.Find(
                        typeof(DialogTag).Assembly.GetReferencedAssemblies(),
                        assemblyName => assemblyName.Name == "GarlaDor.Datatype"));
                }

                if (_datatypeAssembly != null)
                {
                    try
                    {
                        // Allow full type 
                        string fullTypeName = attributeTypeNameString.Contains(".")?
                            attributeTypeNameString : "GarlaDor.Datatype." + attributeTypeNameString;
                        // The lookup throws when the type is missing and ignores case, so
                        // "distance" also resolves.
                        type = _datatypeAssembly.GetType(fullTypeName, true, true);
                    }
                    catch (TypeLoadException e)
                    {
                        // Rethrown with the control name and the bad type name so the faulty
                        // designer setting can be found.
                        throw new TypeLoadException(string.Format(
                            "Invalid AttributeTypeName {0} for control {1}",
                            attributeTypeNameString, c.Name), e);
                    }
                }
                else
                {
                    throw new FileNotFoundException("Failed to load GarlaDor.Datatype.dll");
                }
            }

            bool isFilter = structuresExtender.GetIsFilter(c);

            TagType tagType;
            // A filter control always has type bool and tag kind Selection, so any
            // AttributeTypeName set on it is replaced.
            if (isFilter)
            {
                tagType = TagType.Selection;
                type = typeof(bool);
            }
            else
            {
                tagType = TagType.Value;

                // A value control must name a datatype; without one the tag could not convert its
                // value.
                if (type == null)
                {
                    throw new ArgumentException(string.Format(
                        "Missing AttributeTypeName value in control {0}", c.Name));
                }
            }

            string bindPropertyName = structuresExtender.GetBindPropertyName(c);

            return new DialogTag(tagType, attributeName, type, bindPropertyName, c, isFilter);
        }

        /// <summary>
        /// The control this tag is associated with.
        /// </summary>
        public Control Control
        {
            get
            {
                return _control;
            }
            private set
            {
                _control = value;
            }
        }

        /// <summary>
        /// Gets the kind of tag the instance represents.
        /// </summary>
        public TagType TagType
        {
            get
            {
                return _tagType;
            }
        }

        /// <summary>
        /// Gets the attribute name this instance represents.
        /// </summary>
        public string AttributeName
        {
            get
            {
                return _attributeName;
            }
        }

        /// <summary>
        /// Gets the bind property name this instance represents.
        /// </summary>
        public string BindPropertyName
        {
            get
            {
                return _bindPropertyName;
            }
        }

        /// <summary>
        /// Gets the type this instance represents.
        /// </summary>
        public Type Type
        {
            get
            {
                return _type;
            }
        }

        public bool IsFilter
        {
            get
            {
                return _isFilter;
            }
        }

        /// <summary>
        /// Returns a string representation of this instance.
        /// </summary>
        /// <returns>String representation of this instance.</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            
            sb.AppendFormat("{0}:", _tagType.ToString().ToLowerInvariant());
            sb.Append(_attributeName);
            if (_bindPropertyName != null)
            {
                sb.AppendFormat("[{0}]", _bindPropertyName);
            }
            // _type is never null for a created tag, since filters get bool and value tags without
            // a type throw.
            sb.AppendFormat("({0})", _type.FullName);
            
            return sb.ToString();
        }

        /// <summary>
        /// Explicit low level cast from a <see cref="DialogTag"/> to a <see cref="BuildTag"/>.
        /// </summary>
        /// <param name="tag">A DialogTag.</param>
        /// <returns>A new instance of a BuildTag.</returns>
        public static explicit operator BuildTag(DialogTag tag)
        {
            // The control and bind property are dropped, so a BuildTag cannot be turned back into
            // a DialogTag.
            return new BuildTag(tag._tagType, tag._attributeName, tag._type);
        }
    }
}
