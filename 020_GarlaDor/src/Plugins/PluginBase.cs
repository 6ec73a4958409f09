using System;
using System.Collections;
using System.Collections.Generic;
using GarlaDor.PluginsInternal;

namespace GarlaDor.Plugins
{
    /// <summary>
    /// Base class for plugins
    /// </summary>
    public abstract class PluginBase : MarshalByRefObject
    {
        /// <summary>
        /// Represents the Identifier of the plugin
        /// </summary>
        private Identifier _Identifier = null;

        /// <summary>
        /// Represents the input definition.
        /// </summary>
        [Serializable]
        public sealed class InputDefinition : MarshalByRefObject
        {

            // Constructors

            /// <summary>
            /// Constructor for <see cref="InputDefinition" /> with a Point
            /// </summary>
            public InputDefinition(GarlaDor.Geometry3d.Point Point)
            {
                // The single-point constructor leaves Type at its field default, INPUT_ONE_POINT,
                // so GetInput later returns this point alone rather than the list.
                Input.Add(Point);
            }

            /// <summary>
            /// Constructor for <see cref="InputDefinition" /> with two Points
            /// </summary>
            public InputDefinition(GarlaDor.Geometry3d.Point P1, GarlaDor.Geometry3d.Point P2)
            {
                // The order of P1 and P2 is kept in Input, and the coordinate system types that
                // use a second point rely on that order.
                Input.Add(P1);
                Input.Add(P2);
                Type = InputTypeEnum.INPUT_TWO_POINTS;
            }


            /// <summary>
            /// Constructor for <see cref="InputDefinition" /> with a List of either Point or Object Identifiers
            /// </summary>
            public InputDefinition(ArrayList _Input)
            {
                // An empty list is rejected here, so every list-based definition holds at least
                // one element.
                if (_Input.Count > 0)
                {
                    // Polygon of Points
                    if (_Input[0] is GarlaDor.Geometry3d.Point)
                    {
                        // The first element decides the kind of the whole list, so every later
                        // element must be of the same type; a mixed list such as point, identifier
                        // fails at the identifier.
                        for (int i = 0; i < _Input.Count; i++)
                        {
                            if (_Input[i] is GarlaDor.Geometry3d.Point)
                                Input.Add(_Input[i]);
                            else
                                throw new ArgumentException("Invalid input: Not a Point or Identifier");
                        }
                        // A point list is typed as a polygon whatever its length, so a list of one
                        // or two points still gives INPUT_POLYGON and not the point types.
                        Type = InputTypeEnum.INPUT_POLYGON;
                    }
                    // N Objects
                    else if (_Input[0] is Identifier)
                    {
                        // Identifier lists follow the same rule as point lists: one stray element
                        // throws, and nothing already added is used because the constructor does
                        // not complete.
                        for (int i = 0; i < _Input.Count; i++)
                        {
                            if (_Input[i] is Identifier)
                                Input.Add(_Input[i]);
                            else
                                throw new ArgumentException("Invalid input: Not a Point or Identifier");
                        }
                        // A list of identifiers is always INPUT_N_OBJECTS, even when it holds only
                        // one identifier.
                        Type = InputTypeEnum.INPUT_N_OBJECTS;
                    }
                    else
                    {
                        // Reached when the first element is neither a point nor an identifier; the
                        // message is shared with the per-element checks.
                        throw new ArgumentException("Invalid input: Not a Point or Identifier");
                    }
                }
                else
                {
                    throw new ArgumentException("Invalid input: empty");
                }
            }


            /// <summary>
            /// Constructor for <see cref="InputDefinition" /> with an Object Identifier
            /// </summary>
            public InputDefinition(Identifier ID)
            {
                // Unlike the single-point constructor, this one must set Type explicitly, because
                // the field default is INPUT_ONE_POINT.
                Input.Add(ID);
                Type = InputTypeEnum.INPUT_ONE_OBJECT;
            }

            // Enums

            public enum InputTypeEnum
            {
                /// <summary>
                /// These values start at 1 and match the CustomPartInputType codes in
                /// dotPluginDefinition_t, so renumbering them changes what the host receives.
                /// </summary>
                INPUT_ONE_POINT = 1,
                INPUT_TWO_POINTS = 2,
                INPUT_POLYGON = 3,
                INPUT_ONE_OBJECT = 4,
                INPUT_N_OBJECTS = 5
            }

            // Declarations

            internal InputTypeEnum Type = InputTypeEnum.INPUT_ONE_POINT;
            /// <summary>
            /// Initialised at declaration so that the constructors can add to it before any other
            /// code runs.
            /// </summary>
            internal ArrayList Input = new ArrayList();

            // Methods

            /// <summary>
            /// Gets the type of the input
            /// </summary>
            /// <returns>Returns the type of input</returns>
            public InputTypeEnum GetInputType()
            {
                return Type;
            }

            /// <summary>
            /// Gets the input
            /// </summary>
            /// <returns>Returns the input</returns>
            public Object GetInput()
            {
                Object ReturnValue = null;

                // The single-item types return the element itself, and every other type returns
                // the ArrayList, so callers must check GetInputType before casting the result.
                switch (Type)
                {
                    case InputTypeEnum.INPUT_ONE_POINT:
                        // The as cast gives null rather than throwing if the element is of another
                        // type.
                        ReturnValue = Input[0] as GarlaDor.Geometry3d.Point;
                        break;

                    case InputTypeEnum.INPUT_ONE_OBJECT:
                        ReturnValue = Input[0] as Identifier;
                        break;

                    default:
                        // The live internal list is returned, not a copy, so changes made by the
                        // caller show in this definition.
                        ReturnValue = Input;
                        break;
                }

                return ReturnValue;
            }
        }


        /// <summary>
        /// Gets whether <paramref name="Value"/> is the default value of type int.
        /// 
        /// Plugins that are not guaranteed to use only specified values, e.g. via 
        /// attributes file, should make all attributes available to the user, and 
        /// use some value to represent the default values.
        /// 
        /// DEFAULT_VALUE
        /// will be passed to the plugin to represent the default
        /// values. Plugins should check all attributes before
        /// overriding the defaults with given values.
        /// </summary>
        public bool IsDefaultValue(int Value)
        {
            // The stored constant is cast to int here and to double below, so each comparison is
            // made in the type of the value being tested.
            return Value == (int)GarlaDor.Internal.StructuresDataStorage.DEFAULT_VALUE;
        }

        /// <summary>
        /// Gets whether <paramref name="Value"/> is the default value of type double.
        /// 
        /// Plugins that are not guaranteed to use only specified values, e.g. via 
        /// attributes file, should make all attributes available to the user, and 
        /// use some value to represent the default values.
        /// 
        /// DEFAULT_VALUE
        /// will be passed to the plugin to represent the default
        /// values. Plugins should check all attributes before
        /// overriding the defaults with given values.
        /// </summary>
        public bool IsDefaultValue(double Value)
        {
            return Value == (double)GarlaDor.Internal.StructuresDataStorage.DEFAULT_VALUE;
        }

        /// <summary>
        /// Gets whether <paramref name="Value"/> is the default value of type string.
        /// 
        /// Plugins that are not guaranteed to use only specified values, e.g. via 
        /// attributes file, should make all attributes available to the user, and 
        /// use some value to represent the default values.
        /// 
        /// An empty string
        /// will be passed to the plugin to represent the default
        /// values. Plugins should check all attributes before
        /// overriding the defaults with given values.
        /// </summary>
        public bool IsDefaultValue(string Value)
        {
            // Only an empty string counts as default; a null value returns false.
            return Value == "";
        }

        // Declarations

        public enum CoordinateSystemType
        {
            /// <summary>
            /// The numeric values are the ones accepted by the int constructor of
            /// PluginCoordinateSystemAttribute and stored in CoordinateSystemType of
            /// dotPluginDefinition_t.
            /// </summary>
            FROM_FIRST_POINT_AND_GLOBAL = 0,
            FROM_FIRST_AND_SECOND_POINT = 1
        }

        /// <summary>
        /// These values match the codes described for DependencyType in dotPluginDefinition_t, and
        /// the int constructor of InputObjectDependencyAttribute casts straight into them.
        /// </summary>
        public enum InputObjectDependency
        {
            NOT_DEPENDENT = 0,
            DEPENDENT = 1,
            GEOMETRICALLY_DEPENDENT = 2,
            NOT_DEPENDENT_MODIFIABLE = 3
        }

        /// <summary>
        /// These values match SymbolVisibilityType in dotPluginDefinition_t.
        /// </summary>
        public enum SymbolVisibility
        {
            DRAW_SYMBOL = 0,
            DO_NOT_DRAW_SYMBOL = 1
        }

        // Properties

        /// <summary>
        /// Gets the Identifier of the plugin.
        /// </summary>
        public Identifier Identifier
        {
            get
            {
                // The id is fetched from the host once, on first access, and cached for the
                // lifetime of this instance.
                if (_Identifier == null)
                {
                    _Identifier = new Identifier(DelegateProxy.Delegate.ExportGetPluginId());
                }
                return _Identifier;
            }
        }

        // Methods

        /// <summary>
        /// This method is called by the TS internal program
        /// </summary>
        /// <param name="Input">Input value.</param>
        /// <returns>True, if the plugin has run properly, false if not.</returns>
        public abstract bool Run(List<InputDefinition> Input);

        /// <summary>
        /// This method is called by the TS internal program
        /// </summary>
        /// <returns>The input definition as a list.</returns>
        public abstract List<InputDefinition> DefineInput();

        // Constructors

        /// <summary>
        /// The contructor for <see cref="PluginBase" />
        /// </summary>
        protected PluginBase()
        {
        }
    }
}
