using System;
using System.Collections;
using System.Collections.Generic;
using lib = GarlaDor.Internal;
using GarlaDor.Plugins;
using GarlaDor.Geometry3d;
using GarlaDor.PluginsInternal;
using System.Linq;

namespace GarlaDor.Plugins
{
    /// <summary>
    /// Base for connection plugins. Remote-capable so the host can call it across the isolated
    /// domain.
    /// </summary>
    public abstract class ConnectionBase : MarshalByRefObject
    {
        public enum SeamInputType
        {
            /// <summary>
            /// Values start at 1 and are cast from integers read from the component database, so
            /// they must not be renumbered.
            /// </summary>
            INPUT_2_POINTS = 1,
            INPUT_POLYGON = 2
        };

        public enum InputObjectType
        {
            INPUTOBJECT_PART = 0,
            INPUTOBJECT_CUSTOMPART = 1
        }

        public enum SecondaryType
        {
            SECONDARYTYPE_ZERO = 0,
            SECONDARYTYPE_ONE = 1,
            SECONDARYTYPE_TWO = 2,
            SECONDARYTYPE_MULTIPLE = 3
        }

        /// <summary>
        /// Set by DoRun before Run; the properties below read from it and fail if used before a
        /// run.
        /// </summary>
        private ArrayList InputObjects;

        private List<Point> _Positions;
        private List<Identifier> _Secondaries;
        private Identifier _Identifier;

        private string _Code;


        /// <summary>
        /// This abstract method is major iportance method in every plugin. 
        /// Every plugin must override this method to provide main functions
        /// of the plugin. Execute method is a place where developer builds
        /// the main structure of the plugin, like add parts, 
        /// define the shapes, create connections etc
        /// This method is most often called by GarlaDor
        /// <remarks>
        /// <para>This method must be overridden in every derived connection plugin.</para>
        /// </remarks>
        /// </summary>
        /// <returns>
        /// Return type is boolean, this is return value for the method.
        /// If the plugin is executed successfully, this method should return true 
        /// in the end of execute method. If plugin fails and the build operation 
        /// cannot be completed false should be returned.
        /// </returns>
        public abstract bool Run();


        /// <summary>
        /// The plugin id is fetched from the host once on first use and then cached.
        /// </summary>
        public Identifier Identifier
        {
            get
            {
                if (_Identifier is null)
                {
                    _Identifier = new Identifier(DelegateProxy.Delegate.ExportGetPluginId());
                }
                return _Identifier;
            }
        }

        /// <summary>
        /// This property is connection's attribute based
        /// connection code, which is updated to database 
        /// when the creating connection. If no code
        /// defined this property return empty string.
        /// </summary>
        public string Code
        {
            get
            {
                // A null code means not fetched yet; a failed fetch stores an empty string so the
                // host is not queried again.
                if (_Code is null)
                {
                    GetConnectionCode(); // try fetching information from DB
                }
                return _Code;
            }
            // Setting null clears the cache without writing to the host, and the next read fetches
            // it again.
            set
            {
                _Code = value;
                SetConnectionCode();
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
        /// This property is used to get selected primary object. Primary
        /// object is the part, to which the user attach the connection plugin.
        /// Property returns this part per identifier. If Primary doesn't exist
        /// it returns null
        /// </summary>

        public Identifier Primary
        {
            get
            {
                // Slot 0 always holds the primary input; null is returned when that input is not
                // an Identifier.
                PluginBase.InputDefinition inObj = (PluginBase.InputDefinition)this.InputObjects[0];
                return inObj.GetInput() as Identifier;
            }
        }

        /// <summary>
        /// This property is used to get the selected input positions. This property returns
        /// an empty list if the plugin is not position based.
        /// </summary>
        public List<Point> Positions
        {
            get
            {
                // Built once per instance from slot 1, then cached; slot 1 must exist or the
                // indexer throws.
                if (_Positions is null)
                {
                    _Positions = new List<Point>();
                    PluginBase.InputDefinition inObj = (PluginBase.InputDefinition)this.InputObjects[1];

                    if (inObj.GetInputType() == PluginBase.InputDefinition.InputTypeEnum.INPUT_ONE_POINT)
                    {
                        _Positions.Add((Point)inObj.GetInput());
                    }
                    else if (inObj.GetInputType() == PluginBase.InputDefinition.InputTypeEnum.INPUT_POLYGON
                        || inObj.GetInputType() == PluginBase.InputDefinition.InputTypeEnum.INPUT_TWO_POINTS)
                    {
                        ArrayList points = (ArrayList)inObj.GetInput();
                        foreach (Point point in points)
                        {
                            _Positions.Add(point);
                        }
                    }


                    // If the primary is selected first followed by secondary and third,
                    // we need to check whether the input is created from points in position tab
                    if (_Positions.Count == 0 && InputObjects.Count == 3)
                    {
                        inObj = (PluginBase.InputDefinition)this.InputObjects[2];
                        if (inObj.GetInputType() == PluginBase.InputDefinition.InputTypeEnum.INPUT_POLYGON
                        || inObj.GetInputType() == PluginBase.InputDefinition.InputTypeEnum.INPUT_TWO_POINTS)
                        {
                            ArrayList points = (ArrayList)inObj.GetInput();
                            foreach (Point point in points)
                            {
                                _Positions.Add(point);
                            }
                        }
                    }

                }

                return _Positions;
            }
        }

        /// <summary>
        /// This property is used to get selected second objects. This property returns an empty list,
        /// if the plugin is position based (position indentifies the target area) and no secondaries are selected.
        /// Property returns objects per identifier. 
        /// </summary>
        public List<Identifier> Secondaries
        {
            get
            {
                if (_Secondaries is null)
                {
                    // Built once from slot 1; point input there gives an empty list unless it is a
                    // polygon.
                    _Secondaries = new List<Identifier>();
                    PluginBase.InputDefinition inObj = (PluginBase.InputDefinition)this.InputObjects[1];
                    if (inObj.GetInputType() == PluginBase.InputDefinition.InputTypeEnum.INPUT_ONE_OBJECT)
                    {
                        _Secondaries.Add((Identifier)inObj.GetInput());
                    }
                    else if (inObj.GetInputType() == PluginBase.InputDefinition.InputTypeEnum.INPUT_N_OBJECTS)
                    {
                        ArrayList secondaryList = (ArrayList)inObj.GetInput();
                        foreach (Identifier identifier in secondaryList)
                        {
                            _Secondaries.Add(identifier);
                        }
                    }
                    else if (inObj.GetInputType() == PluginBase.InputDefinition.InputTypeEnum.INPUT_POLYGON
                        && InputObjects.Count > 2)
                    {
                        inObj = (PluginBase.InputDefinition)this.InputObjects[2];
                        if (inObj.GetInputType() == PluginBase.InputDefinition.InputTypeEnum.INPUT_N_OBJECTS)
                        {
                            ArrayList secondaryList = (ArrayList)inObj.GetInput();
                            foreach (Identifier identifier in secondaryList)
                            {
                                _Secondaries.Add(identifier);
                            }
                        }

                    }
                }
                return _Secondaries;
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

        /// <summary>
        /// Internal method that is called when the connection code needs to be fetched
        /// from db through the plugin.code property
        /// </summary>
        /// <returns></returns> 
        private bool GetConnectionCode()
        {
            if (_Code is null)
            {
                lib.dotConnectionCode_t dotConnectionCode0 = new lib.dotConnectionCode_t();
                dotConnectionCode0.ID = Identifier.ID;
                var iRet = DelegateProxy.Delegate.ExportGetConnectionCode(ref dotConnectionCode0);
                // A positive return from the host means success; anything else leaves the code
                // empty.
                if (iRet > 0) _Code = dotConnectionCode0.Code;
                else _Code = String.Empty;
            }

            return true;
        }

        /// <summary>
        /// Internal method that is called when the connection code needs to be created
        /// to db on startup via plugin.code property
        /// </summary>
        /// <returns></returns> 
        private bool SetConnectionCode()
        {
            var isSuccessful = false;

            if (_Code != null)
            {
                // The host code field holds at most 22 characters; a longer value throws and is
                // not sent, but it remains in _Code.
                if (_Code.Length > 22)
                {
                    throw new OverflowException("Cannot set the value. Code length exceeds 22 characters.");
                }

                lib.dotConnectionCode_t dotConnectionCode0 = new lib.dotConnectionCode_t();
                dotConnectionCode0.Code = _Code;
                dotConnectionCode0.ID = Identifier.ID;
                var iRet = DelegateProxy.Delegate.ExportSetConnectionCode(ref dotConnectionCode0);
                // The result is ignored by the Code setter, so a failed write goes unreported.
                if (iRet > 0) isSuccessful = true;
            }
            

            return isSuccessful;
        }

    }
}
