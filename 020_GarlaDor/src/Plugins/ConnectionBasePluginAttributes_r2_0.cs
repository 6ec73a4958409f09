using System;

namespace GarlaDor.Plugins
{
    /// <summary>
    /// Specifies the type of created connection based on the number of secondaries.
    /// 
    /// It can work as <see cref="InputObjectTypeAttribute"/> reference contextually.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class SecondaryTypeAttribute : Attribute
    {
        /// <summary>
        /// Gets a value that indicates the type of component to create for this plug-in.
        /// </summary>
        public ConnectionBase.SecondaryType Type
        {
            // The class-level attribute stores the number of secondaries the connection expects.
            get { return this._Type; }
        }

        private ConnectionBase.SecondaryType _Type;

        /// <summary>
        /// Default AttributeUsage values.
        /// </summary>
        public SecondaryTypeAttribute( ConnectionBase.SecondaryType Type )
        {
            this._Type = Type;
        }

        /// <summary>
        /// Integer type constructor helps in deserializing the component database.
        /// </summary>
        public SecondaryTypeAttribute( int Type )
        {
            // Any integer is accepted; a value outside the enum is stored unchecked.
            this._Type = ( ConnectionBase.SecondaryType ) Type;
        }
    }


    /// <summary>
    /// Specifies the type of input object used as primary.
    /// 
    /// This attribute can work as <see cref="SecondaryTypeAttribute"/> reference.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class InputObjectTypeAttribute : Attribute
    {
        /// <summary>
        /// Gets a value that indicates the type of component to create for this plug-in.
        /// </summary>
        public ConnectionBase.InputObjectType Type
        {
            get { return this._Type; }
        }

        private ConnectionBase.InputObjectType _Type;

        /// <summary>
        /// Default AttributeUsage values.
        /// </summary>
        public InputObjectTypeAttribute( ConnectionBase.InputObjectType Type )
        {
            this._Type = Type;
        }

        /// <summary>
        /// Integer type constructor helps in deserializing the component database.
        /// </summary>
        public InputObjectTypeAttribute( int Type )
        {
            // Any integer is accepted; a value outside the enum is stored unchecked.
            this._Type = ( ConnectionBase.InputObjectType ) Type;
        }
    }

    /// <summary>
    /// Class that is using position type
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class PositionTypeAttribute : Attribute
    {
        /// <summary>
        /// Gets a value that indicates the type of component to create for this plug-in.
        /// </summary>
        public PositionTypeEnum Type
        {
            get { return this._Type; }
        }

        private PositionTypeEnum _Type;

        /// <summary>
        /// Default AttributeUsage values.
        /// </summary>
        public PositionTypeAttribute( PositionTypeEnum Type )
        {
            this._Type = Type;
        }

        /// <summary>
        /// Integer type constructor helps in deserializing the component database.
        /// </summary>
        public PositionTypeAttribute( int Type )
        {
            // Any integer is accepted; a value outside the enum is stored unchecked.
            this._Type = ( PositionTypeEnum ) Type;
        }
    }


    /// <summary>
    /// This attribute works as a reference to the custom point.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class DetailTypeAttribute : Attribute
    {
        /// <summary>
        /// Gets a value that indicates the type of component to create for this plug-in.
        /// </summary>
        public DetailTypeEnum Type
        {
            get { return this._Type; }
        }

        private DetailTypeEnum _Type;

        /// <summary>
        /// Default AttributeUsage values.
        /// </summary>
        public DetailTypeAttribute( DetailTypeEnum Type )
        {
            this._Type = Type;
        }

        /// <summary>
        /// Integer type constructor helps in deserializing the component database.
        /// </summary>
        public DetailTypeAttribute( int Type )
        {
            // Any integer is accepted; a value outside the enum is stored unchecked.
            this._Type = ( DetailTypeEnum ) Type;
        }
    }


    /// <summary>
    /// This attribute assign available auto direction types from plug-in to the BDT.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AutoDirectionTypeAttribute : Attribute
    {
        /// <summary>
        /// Gets a value that indicates the type of component to create for this plug-in.
        /// </summary>
        public AutoDirectionTypeEnum Type
        {
            get { return this._Type; }
        }

        private AutoDirectionTypeEnum _Type;

        /// <summary>
        /// Default AttributeUsage values.
        /// </summary>
        public AutoDirectionTypeAttribute( AutoDirectionTypeEnum Type )
        {
            this._Type = Type;
        }

        /// <summary>
        /// Integer type constructor helps in deserializing the component database.
        /// </summary>
        public AutoDirectionTypeAttribute( int Type )
        {
            // Any integer is accepted; a value outside the enum is stored unchecked.
            this._Type = ( AutoDirectionTypeEnum ) Type;
        }
    }


    /// <summary>
    /// 
    /// This class's task is to recognize whether the user has defined the input by selecting two points or a polygon.
    /// 
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class SeamInputTypeAttribute : Attribute
    {
        /// <summary>
        /// Gets a value that indicates the type of component to create for this plug-in.
        /// </summary>
        public ConnectionBase.SeamInputType Type
        {
            get { return this._Type; }
        }

        private ConnectionBase.SeamInputType _Type;

        /// <summary>
        /// Default AttributeUsage values.
        /// </summary>
        public SeamInputTypeAttribute( ConnectionBase.SeamInputType Type )
        {
            this._Type = Type;
        }

        /// <summary>
        /// Integer type constructor helps in deserializing the component database.
        /// </summary>
        public SeamInputTypeAttribute( int Type )
        {
            // Any integer is accepted, including 0, which matches no member.
            this._Type = ( ConnectionBase.SeamInputType ) Type;
        }
    }


}
