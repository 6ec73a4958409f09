using System;
using System.Collections;
using System.Collections.Generic;

using lib = GarlaDor.Internal;
using GarlaDor.Plugins;
using GarlaDor.Geometry3d;
using GarlaDor.PluginsInternal;

namespace GarlaDor.Plugins
{

    /// <summary>
    /// Base for drawing plugins. The host calls DefineInput to gather input and then passes that
    /// list to Run.
    /// </summary>
    public abstract class DrawingPluginBase : MarshalByRefObject
    {
        /// <summary>
        /// This is enum that helps to understand when to update to plugin.
        /// </summary>
        public enum UpdateMode
        {
            /// <summary>
            /// Values are cast from stored integers by UpdateModeAttribute, so they must not be
            /// renumbered.
            /// </summary>
            CREATE_ONLY = 0,
            INPUT_CHANGED = 1,
            DRAWING_OPENED = 2
        }
        /// <summary>
        /// This abstract method is major iportance method in every plugin. 
        /// Every plugin must override this method to provide main functions
        /// of the plugin. Execute method is a place where developer builds
        /// the main structure of the plugin, like add / modify drawing objects 
        /// and so forth.
        /// This method is most often called by GarlaDor
        /// <remarks>
        /// <para>This method must be overridden in every derived detail plugin.</para>
        /// </remarks>
        /// </summary>
        /// <param name="Input">
        /// Input is a list of input points and identifiers providing the required data to run the plugin.
        /// <seealso cref="DrawingPluginBase.InputDefinition"/>
        /// </param>
        /// <returns>
        /// Return type is boolean, this is return value for the method.
        /// If the plugin is executed successfully, this method should return true. 
        /// If plugin fails and cannot be completed false should be returned.
        /// </returns>
        public abstract bool Run(List<InputDefinition> Input);

        /// <summary>
        /// This method is used to define the inputs the plugin uses. 
        /// All the inputs can consist of more than 1 point and in addition the input
        /// points can have an identifier connected to them.
        /// </summary>
        /// <returns>
        /// The returned List includes all the inputs the plugin used with the required information.
        /// If no inputs are required, a null should be returned.
        /// </returns>
        public abstract List<InputDefinition> DefineInput();



        /// <summary>
        /// This method is used to check whether the int attribute value is the default value in the
        /// connection plugins. Plugins return a default value when an attribute does not have a value.
        ///<example>
        ///
        ///if ( this.IsDefaultValue(this.ColumnOffsetX) ) 
        ///{
        ///    this.ColumnOffsetX = 0;
        ///}
        ///
        ///</example>
        /// </summary>
        /// <param name="Value">This value is a value to check if it is a default value. </param>
        /// <returns>Returns true if the value is a default value. </returns>
        public bool IsDefaultValue(Int32 Value)
        {
            // Compares with the storage sentinel that marks an attribute with no value set.
            return Value == lib.StructuresDataStorage.DEFAULT_VALUE;
        }

        /// <summary>
        /// This method is used to check whether the attribute value is the default value in the
        /// connection plugins. Plugins return a default value when an attribute does not have a value.
        ///<example>
        ///
        ///if ( this.IsDefaultValue(this.ColumnOffsetX) ) 
        ///{
        ///    this.ColumnOffsetX = 0;
        ///}
        ///
        ///</example>
        /// </summary>
        /// <param name="Value">This value is a value to check if it is a default value. </param>
        /// <returns>Returns true if the value is a default value. </returns>
        public bool IsDefaultValue(Double Value)
        {
            return Value == lib.StructuresDataStorage.DEFAULT_VALUE;
        }

        /// <summary>
        /// This method is used to check whether the attribute value is the default value in the
        /// connection plugins. Plugins return a default value when an attribute does not have a value.
        ///<example>
        ///
        ///if ( this.IsDefaultValue(this.ColumnOffsetX) ) 
        ///{
        ///    this.ColumnOffsetX = 0;
        ///}
        ///
        ///</example>
        /// </summary>
        /// <param name="Value">This value is a value to check if it is a default value. </param>
        /// <returns>Returns true if the value is a default value. </returns>
        public bool IsDefaultValue(String Value)
        {
            // A string attribute with no value is the empty string; null does not count as
            // default.
            return Value == "";
        }

        /// <summary>
        /// InputDefinition class helps to defined the input points and identifiers of the plugin.
        /// It is possible to define the point count and the count of identifiers along with the points.
        /// All the data can be retrieved from the from the points or vectors in list
        /// which the property <seealso cref="InputDefinition.Input"/> returns.
        /// </summary>
        [Serializable()]
        public sealed class InputDefinition : MarshalByRefObject
        {

            public enum InputTypes
            {
                /// <summary>
                /// Type decides the shape GetInput returns: a single element for one point or one
                /// object, the whole list otherwise.
                /// </summary>
                INPUT_ONE_POINT = 1,
                INPUT_TWO_POINTS = 2,
                INPUT_THREE_POINTS = 3,
                INPUT_N_POINTS = 4,
                INPUT_ONE_OBJECT = 5
            };


            private InputTypes type = InputTypes.INPUT_ONE_POINT;

            /// <summary>
            /// Gets or sets input type of input definition
            /// </summary>
            public InputTypes Type
            {
                get
                {
                    return type;
                }
                set
                {
                    type = value;
                }
            }

            /// <summary>
            /// Internal so that callers read input through GetInput, which picks the element or the
            /// list by Type.
            /// </summary>
            private ArrayList input;

            /// <summary>
            /// This method is used to get inputs.
            /// </summary>
            /** @image html ConnectionInput.jpg "Input points and identifiers."
			* @image latex ConnectionInput.jpg "Input points and identifiers." */

            internal ArrayList Input
            {
                get { return input; }
                set { input = value; }
            }


            private Identifier viewId;


            /// <summary>
            /// This ID is used to get the view where plugin is draw.
            /// The reference can be got for example via GetView method in the drawing object .
            /// <see cref="Drawing.GetView()"/>
            /// </summary>
            public Identifier ViewId
            {
                get
                {
                    return viewId;
                }
                set
                {
                    viewId = value;
                }
            }


            /// <summary>
            /// Gives every instance an empty list and a default Identifier before a public
            /// constructor fills them in.
            /// </summary>
            private bool Initialize()
            {
                this.Type = InputTypes.INPUT_ONE_POINT;
                this.Input = new ArrayList();
                this.ViewId = new Identifier();
                return true;
            }

            /// <summary>
            /// Private so that every instance comes from a typed constructor and Input is never
            /// null.
            /// </summary>
            private InputDefinition()
            {
                this.Initialize();
            }

            public InputDefinition(Identifier viewId, Point point)
                : this()
            {
                this.Type = InputTypes.INPUT_ONE_POINT;
                this.Input.Add(point);
                this.ViewId = viewId;
            }

            public InputDefinition(Identifier viewId, Point point1, Point point2)
                : this()
            {
                this.Type = InputTypes.INPUT_TWO_POINTS;
                this.Input.Add(point1);
                this.Input.Add(point2);
                this.ViewId = viewId;
            }

            public InputDefinition(Identifier viewId, Point point1, Point point2, Point point3)
                : this()
            {
                this.Type = InputTypes.INPUT_THREE_POINTS;
                this.Input.Add(point1);
                this.Input.Add(point2);
                this.Input.Add(point3);
                this.ViewId = viewId;
            }

            public InputDefinition(Identifier viewId, List<Point> points)
                : this()
            {
                this.Type = InputTypes.INPUT_N_POINTS;
                this.ViewId = viewId;
                // Writes to the field directly; this is the same list that Initialize created. A
                // null points list throws here.
                input.AddRange(points);
            }

            public InputDefinition(Identifier viewId, Identifier ObjectId)
                : this()
            {
                this.Type = InputTypes.INPUT_ONE_OBJECT;
                this.Input.Add(ObjectId);
                this.ViewId = viewId;
            }

            /// <summary>
            /// This method returns the actual input of the input definition.
            /// </summary>
            /// <returns></returns>
            public object GetInput()
            {
                // One-point and one-object inputs return their single element; two, three or N
                // points return the list itself, so changes to it change this definition.
                object returnObject = null;

                switch (this.Type)
                {
                    case InputTypes.INPUT_ONE_POINT:
                        returnObject = Input[0];
                        break;
                    case InputTypes.INPUT_ONE_OBJECT:
                        returnObject = Input[0];
                        break;
                    default:
                        returnObject = Input;
                        break;
                }
                return returnObject;
            }


        }

    }
}
