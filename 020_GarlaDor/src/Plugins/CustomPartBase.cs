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
    /// Base for custom part plugins. Remote-capable so the host can call it across the isolated
    /// domain.
    /// </summary>
    public abstract class CustomPartBase : MarshalByRefObject
    {

        public enum CustomPartInputType
        {
            /// <summary>
            /// Values start at 1 and are read back from integers, so they must not be renumbered.
            /// </summary>
            INPUT_2_POINTS = 1,
            INPUT_1_POINT = 2
        };

        /// <summary>
        /// This is an enum that tells the positioning type of the plugin.
        /// <remarks>
        /// <see cref="PositionTypeEnum"/>
        /// </remarks>
        /// </summary>
        /// 
        /// POSITIONING_BY_CENTER_OF_BOUNDING_BOX is the default
        /// 
        /// when POSITIONING_BY_INPUTPOINTS 
        /// the position is set directly on the InputPoints,
        /// no modifications made by TS.
        ///
        public enum CustomPartPositioningType
        {
            /// <summary>
            /// Starting at 1 keeps 0 outside the enum when the value is cast from stored integers.
            /// </summary>
            POSITIONING_BY_CENTER_OF_BOUNDING_BOX = 1, // This has to start from 1.
            POSITIONING_BY_INPUTPOINTS = 2
        };

        /// <summary>
        /// Set by DoRun before Run; Positions fails if read before a run.
        /// </summary>
        private ArrayList InputObjects;

        private List<Point> _Positions;
        private Identifier _Identifier;

        public abstract bool Run();


        public Identifier Identifier
        {
            get
            {
                if (_Identifier is null)
                {
                    // The plugin id is fetched from the host once on first use and then cached.
                    _Identifier = new Identifier(DelegateProxy.Delegate.ExportGetPluginId());
                }
                return _Identifier;
            }
        }


        /// <summary>
        /// This method is only used by the GarlaDor.
        /// </summary>
        /// <param name="InputObjects"></param>
        /// <returns></returns>
        internal bool DoRun(ArrayList InputObjects)
        {
            this.InputObjects = InputObjects;
            return this.Run();
        }

        /// <summary>
        /// This property is used to get the selected input points of the custom part.
        /// The list holds two points or one point depending on the input type.
        /// </summary>
        public List<Point> Positions
        {
            get
            {
                if (_Positions is null)
                {
                    _Positions = new List<Point>();
                    // Only slot 0 is read. Any other input type gives an empty list, which is
                    // cached like a filled one.
                    PluginBase.InputDefinition inObj = (PluginBase.InputDefinition)this.InputObjects[0];
                    //the input is two points
                    if (inObj.GetInputType() == PluginBase.InputDefinition.InputTypeEnum.INPUT_TWO_POINTS)
                    {
                        ArrayList points = (ArrayList)inObj.GetInput();
                        foreach (Point point in points)
                        {
                            _Positions.Add(point);
                        }
                    }
                    //the input is one point
                    if (inObj.GetInputType() == PluginBase.InputDefinition.InputTypeEnum.INPUT_ONE_POINT)
                    {
                        Point point = (Point)inObj.GetInput();
                        //it is saved as a list of one point
                        _Positions.Add(point);
                    }
                }

                return _Positions;

            }
        }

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
    }
}
