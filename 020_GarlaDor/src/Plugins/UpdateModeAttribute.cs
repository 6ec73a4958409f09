using System;

namespace GarlaDor.Plugins
{
    /// <summary>
    /// This is an attribute that helps to understand when to update to plugin.
    /// It is possible to update when the input changes or just create the object once
    /// and never update it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class UpdateModeAttribute : Attribute
    {
        /// <summary>
        /// Gets a value that indicates the type update mode of to create for this plug-in.
        /// </summary>
        public DrawingPluginBase.UpdateMode Type
        {
            get { return this._Type; }
        }

        private DrawingPluginBase.UpdateMode _Type;

        /// <summary>
        /// Default AttributeUsage values.
        /// </summary>
        public UpdateModeAttribute( DrawingPluginBase.UpdateMode Type )
        {
            this._Type = Type;
        }

        /// <summary>
        /// Integer type constructor helps in deserializing the component database.
        /// </summary>
        public UpdateModeAttribute( int Type )
        {
            // Any integer is accepted; a value outside the enum is stored unchecked.
            this._Type = ( DrawingPluginBase.UpdateMode ) Type;
        }
    }
}
