using System;

namespace GarlaDor.Plugins
{
    /// <summary>
    /// This attribute recognizes whether the user has defined the input by selecting
    /// two points or one point.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class CustomPartInputTypeAttribute : Attribute
    {
        /// <summary>
        /// Gets a value that indicates the type of component custom part plugin.
        /// </summary>
        public CustomPartBase.CustomPartInputType Type
        {
            get { return this._Type; }
        }

        private CustomPartBase.CustomPartInputType _Type;

        /// <summary>
        /// Default AttributeUsage values.
        /// </summary>
        public CustomPartInputTypeAttribute( CustomPartBase.CustomPartInputType Type )
        {
            this._Type = Type;
        }

        /// <summary>
        /// Integer type constructor helps in deserializing the component database.
        /// </summary>
        public CustomPartInputTypeAttribute( int Type )
        {
            // Any integer is accepted; a value outside the enum is stored unchecked.
            this._Type = ( CustomPartBase.CustomPartInputType ) Type;
        }
    }


    /// <summary>
    /// This is an attribute that tells the positioning type of the plugin.
    /// The default type is POSITIONING_BY_CENTER_OF_BOUNDING_BOX.
    /// </summary>
    /// <remarks>
    /// If the type POSITIONING_BY_INPUTPOINTS is used, the position is set directly on the InputPoints.
    /// </remarks>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class CustomPartPositioningTypeAttribute : Attribute
    {
        /// <summary>
        /// Gets a value that indicates the type of component to create for this plug-in.
        /// </summary>
        public CustomPartBase.CustomPartPositioningType Type
        {
            get { return this._Type; }
        }

        private CustomPartBase.CustomPartPositioningType _Type;

        /// <summary>
        /// Default AttributeUsage values.
        /// </summary>
        public CustomPartPositioningTypeAttribute( CustomPartBase.CustomPartPositioningType Type )
        {
            this._Type = Type;
        }

        /// <summary>
        /// Integer type constructor helps in deserializing the component database.
        /// </summary>
        public CustomPartPositioningTypeAttribute( int Type )
        {
            // Any integer is accepted, including 0, which matches no member.
            this._Type = ( CustomPartBase.CustomPartPositioningType ) Type;
        }
    }
}
