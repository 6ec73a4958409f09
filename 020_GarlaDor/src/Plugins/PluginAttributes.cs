using System;

namespace GarlaDor.Plugins
{
    /// <summary>
    /// Marks that a class is a structures plugin with the specified name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class PluginAttribute : Attribute
    {
        private string name;

        /// <summary>
        /// Constructor for <see cref="PluginAttribute" />
        /// </summary>
        /// <param name="name">plugin name as seen by GarlaDor</param>
        public PluginAttribute(string name)
        {
            // The name is stored as given, and a null or empty value is not checked.
            this.name = name;
        }

        /// <summary>
        /// Gets the name of the plugin as seen by GarlaDor
        /// </summary>
        public string Name { get { return name; } }
    }

    /// <summary>
    /// Allows specifying plugin name per language.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class PluginNameAttribute : Attribute
    {
        /// <summary>
        /// AllowMultiple lets one class carry one of these per language.
        /// </summary>
        private string name;
        private string language;

        /// <summary>
        /// Constructor for <see cref="PluginNameAttribute" />
        /// </summary>
        /// <param name="language">Language code, e.g. EN</param>
        /// <param name="name">Name of the plugin as seen by GarlaDor in chosen <paramref name="language" />.</param>
        public PluginNameAttribute(
            string language,
            string name
            )
        {
            this.language = language;
            this.name = name;
        }

        /// <summary>
        /// Gets the language.
        /// </summary>
        public string Language { get { return language; } }

        /// <summary>
        /// Gets the name of the plugin as seen by GarlaDor in the chosen <see cref="Language" />.
        /// </summary>
        public string Name { get { return name; } }
    }

    /// <summary>
    /// Allows specifying plugin description per language.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class PluginDescriptionAttribute : Attribute
    {
        private string description;
        private string language;

        /// <summary>
        /// Constructor for <see cref="PluginDescriptionAttribute" />
        /// </summary>
        /// <param name="language">Language code, e.g. EN</param>
        /// <param name="description">Description of the plugin as seen by GarlaDor in <paramref name="language" />.</param>
        public PluginDescriptionAttribute(
            string language,
            string description
            )
        {
            // Pairs with PluginNameAttribute; both take the language code first.
            this.language = language;
            this.description = description;
        }

        /// <summary>
        /// Gets the language.
        /// </summary>
        public string Language { get { return language; } }

        /// <summary>
        /// Gets the description of the plugin as seen by GarlaDor in the chosen <see cref="Language" />.
        /// </summary>
        public string Description { get { return description; } }
    }

    /// <summary>
    /// Binds a class field to GarlaDor attribute.
    /// If the field is not in a class that is marked as a plugin, the attribute is
    /// never used.
    ///
    /// Note that this attribute must not be inherited.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class StructuresFieldAttribute : Attribute
    {
        private string attributeName;

        /// <summary>
        /// Constructor for <see cref="StructuresFieldAttribute" />
        /// </summary>
        /// <param name="attributeName">The name as seen by GarlaDor</param>
        public StructuresFieldAttribute(string attributeName)
        {
            // This is the host-side attribute name, which can differ from the field's own name.
            this.attributeName = attributeName;
        }
        
        /// <summary>
        /// Gets the name of the field
        /// </summary>
        public string AttributeName { get { return attributeName; } }
    }

    /// <summary>
    /// Marks input objects of the plugin as either:
    /// NOT_DEPENDENT - does not depend on given input objects
    /// DEPENDENT - depends on given input objects and is modified if those objects are modified
    /// GEOMETRICALLY_DEPENDENT - Like DEPENDENT, but only if the input object's position changes
    /// NOT_DEPENDENT_MODIFIABLE - Like NOT_DEPENDENT but can have it's position modified through modification options
    /// Default is DEPENDENT.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class InputObjectDependencyAttribute : Attribute
    {
        private PluginBase.InputObjectDependency _Type;

        /// <summary>
        /// The contructor for InputObjectDependencyAttribute.
        /// </summary>
        /// <param name="Type">Type of InputObjectDependency.</param>
        public InputObjectDependencyAttribute(PluginBase.InputObjectDependency Type)
        {
            _Type = Type;
        }

        /// <summary>
        /// When this attribute is absent the described default is DEPENDENT, which is the host's
        /// default and not a value stored in this class.
        /// </summary>
        public PluginBase.InputObjectDependency Type { get { return _Type; } }

        /// <summary>
        /// The contructor for InputObjectDependencyAttribute.
        /// </summary>
        /// <param name="Type">Type of InputObjectDependency. 0 = NOT_DEPENDENT, 1 = DEPENDENT, 2 = GEOMETRICALLY_DEPENDENT, 3 = NOT_DEPENDENT_MODIFIABLE</param>
        public InputObjectDependencyAttribute(int Type)
        {
            // The int is cast without a range check, so a value outside 0 to 3 gives an unnamed
            // enum value.
            _Type = (PluginBase.InputObjectDependency)Type;
        }
    }

    /// <summary>
    /// Marks custom part coordinate system location and orientation with a value
    /// 0 = Coordinate origin at first click. Z axis pointing vertically up.
    ///    X-axis is defined by projecting the direction from the first click to 
    ///    the second click on to the horizontal plane.
    /// 1 = Coordinate origin at first click. X axis pointing from first click to second.
    ///     Z axis defined as projection of vertical at first click to plane
    ///     perpendicular to X-axis.
    /// Default is 0.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class PluginCoordinateSystemAttribute : Attribute
    {
        private PluginBase.CoordinateSystemType _Type;

        /// <summary>
        /// The contructor for PluginCoordinateSystemAttribute.
        /// </summary>
        /// <param name="Type">Type of CoordinateSystem.</param>
        public PluginCoordinateSystemAttribute(PluginBase.CoordinateSystemType Type)
        {
            _Type = Type;
        }

        /// <summary>
        /// When this attribute is absent the described default is 0, FROM_FIRST_POINT_AND_GLOBAL.
        /// </summary>
        public PluginBase.CoordinateSystemType Type { get { return _Type; } }

        /// <summary>
        /// The contructor for PluginCoordinateSystemAttribute.
        /// </summary>
        /// <param name="Type">Type of CoordinateSystem. 0 = FROM_FIRST_POINT_AND_GLOBAL, 1 = FROM_FIRST_AND_SECOND_POINT</param>
        public PluginCoordinateSystemAttribute(int Type)
        {
            // There is no range check here, so any integer is accepted and cast.
            _Type = (PluginBase.CoordinateSystemType)Type;
        }
    }

    /// <summary>
    /// Marks the default visibility of symbols related to custom part or custom connection with a value
    /// 0 = Symbol(s) related to custom part/component are visible by default.
    /// 1 = Symbol(s) related to custom part/component are hidden by default.
    /// 
    /// Default is 0.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class PluginSymbolVisiblityAttribute : Attribute
    {
        private PluginBase.SymbolVisibility _Type;

        /// <summary>
        /// The contructor for PluginSymbolVisiblityAttribute.
        /// </summary>
        /// <param name="Type">Default visibility of symbols related to custom part or custom connection.</param>
        public PluginSymbolVisiblityAttribute(PluginBase.SymbolVisibility Type)
        {
            _Type = Type;
        }
        /// <summary>
        /// Get Type of PluginSymbolVisiblity.
        /// </summary>
        public PluginBase.SymbolVisibility Type { get { return _Type; } }

        /// <summary>
        /// The contructor for PluginSymbolVisiblityAttribute.
        /// </summary>
        /// <param name="Type">Default visibility of symbols related to custom part or custom connection. 0 = DRAW_SYMBOL, 1 = DO_NOT_DRAW_SYMBOL</param>
        public PluginSymbolVisiblityAttribute(int Type)
        {
            // There is no range check here, so values other than 0 and 1 pass through unchanged.
            _Type = (PluginBase.SymbolVisibility)Type;
        }
    }

    /// <summary>
    /// Specifies the suffix and the subdirectory used for locating the
    /// attribute files of the plugin.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class PluginPropertyFileLocationAttribute : Attribute
    {
        /// <summary>
        /// Both values are stored as given and cannot be changed after construction, because the
        /// setters are private.
        /// </summary>
        public PluginPropertyFileLocationAttribute(string suffix, string subdirectory)
        {
            Suffix = suffix;
            Subdirectory = subdirectory;
        }

        public string Suffix { get; private set; }
        public string Subdirectory { get; private set; }
    }
}
