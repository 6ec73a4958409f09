/*
 * Registers connection plugins with the core and later runs them on input fetched from the core.
 * AddPlugin fills a connection-type struct from the descriptor's custom attributes and a
 * definition struct from its name, UI description and assembly location, then passes both to
 * ExportAddPlugin. SetCurrentPlugin stores the invoker and the plugin, and it must come before
 * Run, because Run reads CurrentPlugin directly. Run calls GetInputFromCore, which asks the core
 * for input slots numbered 1, 2, 3 and onward, converts each into an InputDefinition, and hands
 * the resulting list to the plugin's DoRun.
 */
using System;
using System.Collections;
using GarlaDor.Plugins;
using GarlaDor.PluginsInternal;

namespace GarlaDor.Internal
{
    /// <summary>
    /// Helper bound to a single ConnectionBase plugin at a time; CurrentPlugin holds it between
    /// SetCurrentPlugin and Run.
    /// </summary>
    internal class ConnectionHelper : PluginHelper
    {
        /// <summary>
        /// Null until SetCurrentPlugin succeeds; Run dereferences it without a check.
        /// </summary>
        private GarlaDor.Plugins.ConnectionBase CurrentPlugin;

        /// <summary>
        /// Returns true only when ExportAddPlugin reports a value above zero; any attribute missing
        /// from the descriptor leaves the matching struct field at its default.
        /// </summary>
        public override bool AddPlugin(StructuresPluginDescriptor structuresPlugin)
        {
            bool added=false;

            // IsConnection and SeamInputType are set before the attribute checks so the seam type
            // stays 0 unless a SeamInputTypeAttribute overrides it below.
            dotConnectionType_t ct=new dotConnectionType_t();
            ct.IsConnection=1;
            ct.SeamInputType=0;

            // Each attribute block reads only the first element of the stored array, so extra
            // attributes of the same kind are ignored.
            if(structuresPlugin.CustomAttributes.ContainsKey(typeof(GarlaDor.Plugins.SecondaryTypeAttribute)))
            {
                SecondaryTypeAttribute[] attr=(SecondaryTypeAttribute[]) structuresPlugin.CustomAttributes[typeof(GarlaDor.Plugins.SecondaryTypeAttribute)];
                GarlaDor.Plugins.ConnectionBase.SecondaryType secondaryType=attr[0].Type;
                ct.SecondaryType= (int) secondaryType;
            }
            if(structuresPlugin.CustomAttributes.ContainsKey(typeof(GarlaDor.Plugins.InputObjectTypeAttribute)))
            {
                InputObjectTypeAttribute[] attr=(InputObjectTypeAttribute[]) structuresPlugin.CustomAttributes[typeof(GarlaDor.Plugins.InputObjectTypeAttribute)];
                GarlaDor.Plugins.ConnectionBase.InputObjectType objectType=attr[0].Type;
                ct.InputObjectType= (int) objectType;
            }
            if(structuresPlugin.CustomAttributes.ContainsKey(typeof(GarlaDor.Plugins.PositionTypeAttribute)))
            {
                PositionTypeAttribute[] attr=(PositionTypeAttribute[]) structuresPlugin.CustomAttributes[typeof(GarlaDor.Plugins.PositionTypeAttribute)];
                GarlaDor.PositionTypeEnum posType=attr[0].Type;
                ct.PositionType= (int) posType;
            }
            if(structuresPlugin.CustomAttributes.ContainsKey(typeof(GarlaDor.Plugins.DetailTypeAttribute)))
            {
                DetailTypeAttribute[] attr=(DetailTypeAttribute[]) structuresPlugin.CustomAttributes[typeof(GarlaDor.Plugins.DetailTypeAttribute)];
                GarlaDor.DetailTypeEnum detailType=attr[0].Type;
                ct.DetailType= (int) detailType;
            }
            if(structuresPlugin.CustomAttributes.ContainsKey(typeof(GarlaDor.Plugins.AutoDirectionTypeAttribute)))
            {
                AutoDirectionTypeAttribute[] attr=(AutoDirectionTypeAttribute[]) structuresPlugin.CustomAttributes[typeof(GarlaDor.Plugins.AutoDirectionTypeAttribute)];
                GarlaDor.AutoDirectionTypeEnum autoDirectionType=attr[0].Type;
                ct.AutoDirectionType= (int) autoDirectionType;
            }
            if(structuresPlugin.CustomAttributes.ContainsKey(typeof(GarlaDor.Plugins.SeamInputTypeAttribute)))
            {
                GarlaDor.Plugins.SeamInputTypeAttribute[] attr=(GarlaDor.Plugins.SeamInputTypeAttribute[]) structuresPlugin.CustomAttributes[typeof(GarlaDor.Plugins.SeamInputTypeAttribute)];
                GarlaDor.Plugins.ConnectionBase.SeamInputType seamInputType=attr[0].Type;
                ct.SeamInputType= (int) seamInputType;
            }

            dotPluginDefinition_t pd=new dotPluginDefinition_t();
            pd.Name=structuresPlugin.Name;
            pd.UIDescription=structuresPlugin.UserInterfaceDescription;
            pd.AssemblyName=structuresPlugin.PluginAssembly.Location;

            // pd and ct go by ref, so the core can read and change both structs.
            if(DelegateProxy.Delegate.ExportAddPlugin(ref pd,ref ct)>0)
            {
              added=true;
            }

            return added;
        }
        /// <summary>
        /// The cast throws InvalidCastException if the object is not a ConnectionBase; a null
        /// argument casts to null and makes this return false.
        /// </summary>
        public override bool SetCurrentPlugin(ITsInvoker Invoker, object currentPlugin)
        {
            this.Invoker=Invoker;
            this.CurrentPlugin=(GarlaDor.Plugins.ConnectionBase)currentPlugin;

            if(this.CurrentPlugin!=null)
            {
                return true;
            }

            return false;
        }
        public override object GetCurrentPlugin()
        {
            return CurrentPlugin;
        }
        /// <summary>
        /// Intentionally empty for connections: input is pulled from the core in GetInputFromCore
        /// rather than declared here.
        /// </summary>
        public override void DefineInput()
        {
        }

        /// <summary>
        /// Returns whatever DoRun returns; calling this before a successful SetCurrentPlugin throws
        /// NullReferenceException.
        /// </summary>
        public override bool Run()
        {
            ArrayList Input = GetInputFromCore();
            int id=CurrentPlugin.Identifier.ID;
            bool returnValue=CurrentPlugin.DoRun(Input);

            return returnValue;
        }

        /// <summary>
        /// Builds one InputDefinition per input slot the core reports, kept in slot order, and
        /// stops at the first ExportGetInput call that returns zero or less.
        /// </summary>
        protected override ArrayList GetInputFromCore()
        {
            ArrayList InputArray=new ArrayList();

            // The same struct is reused for every call, so fields such as MoreObjectsLeft and
            // nObjectToStart carry over from one slot to the next.
            dotPluginInput_t inputstruct=new dotPluginInput_t(99);
            inputstruct.InputSequence = 1;
            ICDelegate icDelegate=DelegateProxy.Delegate;
            
            // Each call fills inputstruct for the slot named by InputSequence; the loop condition
            // is the only exit.
            while(icDelegate.ExportGetInput(ref inputstruct) > 0)
            {
                GarlaDor.Plugins.PluginBase.InputDefinition InputDef=null;
                GarlaDor.Plugins.PluginBase.InputDefinition.InputTypeEnum inputType= (GarlaDor.Plugins.PluginBase.InputDefinition.InputTypeEnum) inputstruct.Type;
                
                // Type values outside these five cases add nothing, but the slot counter still
                // advances.
                switch(inputType)
                {
                    case GarlaDor.Plugins.PluginBase.InputDefinition.InputTypeEnum.INPUT_ONE_POINT:
                        InputDef=new GarlaDor.Plugins.PluginBase.InputDefinition(new GarlaDor.Geometry3d.Point(inputstruct.aPointX[0],
                                                                                                                 inputstruct.aPointY[0],
                                                                                                                 inputstruct.aPointZ[0]));
                        InputArray.Add(InputDef);
                        break;
                    case GarlaDor.Plugins.PluginBase.InputDefinition.InputTypeEnum.INPUT_TWO_POINTS:
                        GarlaDor.Geometry3d.Point point1=new GarlaDor.Geometry3d.Point(inputstruct.aPointX[0],
                                                                                                       inputstruct.aPointY[0],
                                                                                                       inputstruct.aPointZ[0]);

                        GarlaDor.Geometry3d.Point point2=new GarlaDor.Geometry3d.Point(inputstruct.aPointX[1],
                                                                                                       inputstruct.aPointY[1],
                                                                                                       inputstruct.aPointZ[1]);

                        InputDef=new GarlaDor.Plugins.PluginBase.InputDefinition(point1,
                                                                                          point2);
                        InputArray.Add(InputDef);
                        break;
                    case GarlaDor.Plugins.PluginBase.InputDefinition.InputTypeEnum.INPUT_POLYGON:
                        ArrayList arrPoints=new ArrayList();

                        // Reads exactly NumItems coordinates, so a polygon needs NumItems entries
                        // in each of aPointX, aPointY and aPointZ.
                        for(int i=0; i < inputstruct.NumItems;i++)
                        {
                            arrPoints.Add(new GarlaDor.Geometry3d.Point(inputstruct.aPointX[i],
                                                                                inputstruct.aPointY[i],
                                                                                inputstruct.aPointZ[i]));
                        }
                        InputDef=new GarlaDor.Plugins.PluginBase.InputDefinition(arrPoints);
                        InputArray.Add(InputDef);
                        break;
                    case GarlaDor.Plugins.PluginBase.InputDefinition.InputTypeEnum.INPUT_ONE_OBJECT:
                        InputDef=new GarlaDor.Plugins.PluginBase.InputDefinition(new GarlaDor.Identifier(inputstruct.IDs[0]));
                        InputArray.Add(InputDef);
                        break;
                    // IDs can arrive in several batches; all batches are merged into one
                    // InputDefinition.
                    case GarlaDor.Plugins.PluginBase.InputDefinition.InputTypeEnum.INPUT_N_OBJECTS:
                        ArrayList arrIDs=new ArrayList();

                        // While the core flags more objects, the current batch is copied,
                        // nObjectToStart is advanced once per ID so the next call continues after
                        // them, the flag is cleared and the same slot is fetched again. Example: a
                        // first batch with NumItems=2 and the flag set adds 2 IDs and moves
                        // nObjectToStart up by 2; if the refetch gives NumItems=1 with the flag at
                        // 0, the loop ends and the for loop below adds that last ID, giving 3.
                        while(inputstruct.MoreObjectsLeft>0)
                        {
                            for(int i=0; i< inputstruct.NumItems;i++)
                            {
                                inputstruct.nObjectToStart++;
                                
                                GarlaDor.Identifier id = new GarlaDor.Identifier(inputstruct.IDs[i]);
                                
                                arrIDs.Add(id);
                            }
                            inputstruct.MoreObjectsLeft=0;
                            icDelegate.ExportGetInput(ref inputstruct);
                        }
                        // Copies the final batch, the one whose MoreObjectsLeft was zero; for a
                        // single-batch input this is the only copy.
                        for(int i=0; i < inputstruct.NumItems;i++)
                        {
                            GarlaDor.Identifier id=new GarlaDor.Identifier(inputstruct.IDs[i]);
                            arrIDs.Add(id);
                        }
                        
                        InputDef=new GarlaDor.Plugins.PluginBase.InputDefinition(arrIDs);
                        InputArray.Add(InputDef);
                        break;
                }

                // Advances to the next slot whatever the type was, so an unhandled type does not
                // stall the loop.
                inputstruct.InputSequence++;
            }
            return InputArray;
        }
    }
}
