/*
 * Registers custom-part plugins with the core and runs them on input read back from the core.
 * AddPlugin marks the definition struct as a custom part and sets its input and positioning types,
 * each 1 unless the descriptor carries the matching attribute, then sends it to ExportAddPlugin
 * with a connection-type struct left at its defaults. SetCurrentPlugin must succeed before Run,
 * which fetches input with GetInputFromCore and passes it to the stored plugin's DoRun. The input
 * loop converts each core slot, from sequence 1 until the core returns zero or less, into an
 * InputDefinition.
 */
using System;
using System.Collections;
using GarlaDor.Plugins;
using GarlaDor.PluginsInternal;

namespace GarlaDor.Internal
{
    /// <summary>
    /// Same flow as ConnectionHelper, but it holds a CustomPartBase and sends its settings through
    /// the definition struct rather than the connection-type struct.
    /// </summary>
    internal class CustomPartHelper : PluginHelper
    {
        /// <summary>
        /// Stays null until SetCurrentPlugin is given a non-null CustomPartBase.
        /// </summary>
        private GarlaDor.Plugins.CustomPartBase CurrentPlugin;

        /// <summary>
        /// Returns true only when the core's ExportAddPlugin result is positive.
        /// </summary>
        public override bool AddPlugin(StructuresPluginDescriptor structuresPlugin)
        {
            bool added=false;

            // Never filled in here; it is created only because ExportAddPlugin takes both structs.
            dotConnectionType_t ct=new dotConnectionType_t();

            dotPluginDefinition_t pd=new dotPluginDefinition_t();
            pd.Name=structuresPlugin.Name;
            pd.UIDescription=structuresPlugin.UserInterfaceDescription;
            pd.AssemblyName=structuresPlugin.PluginAssembly.Location;

            pd.IsCustomPart=1;

            // The default of 1 is written first so an attribute, when present, replaces it; only
            // the attribute array's first element is used.
            pd.CustomPartInputType=1;
            if(structuresPlugin.CustomAttributes.ContainsKey(typeof(GarlaDor.Plugins.CustomPartInputTypeAttribute)))
            {
                CustomPartInputTypeAttribute[] attr=(CustomPartInputTypeAttribute[]) structuresPlugin.CustomAttributes[typeof(GarlaDor.Plugins.CustomPartInputTypeAttribute)];
                GarlaDor.Plugins.CustomPartBase.CustomPartInputType customPartInputType=attr[0].Type;
                pd.CustomPartInputType= (int) customPartInputType;
            }
            
            // Same default-then-override order as the input type above.
            pd.CustomPartPositioningType=1;
            if(structuresPlugin.CustomAttributes.ContainsKey(typeof(GarlaDor.Plugins.CustomPartPositioningTypeAttribute)))
            {
                CustomPartPositioningTypeAttribute[] attr=(CustomPartPositioningTypeAttribute[]) structuresPlugin.CustomAttributes[typeof(GarlaDor.Plugins.CustomPartPositioningTypeAttribute)];
                GarlaDor.Plugins.CustomPartBase.CustomPartPositioningType customPartPositioningType=attr[0].Type;
                pd.CustomPartPositioningType= (int) customPartPositioningType;
            }

            if(DelegateProxy.Delegate.ExportAddPlugin(ref pd,ref ct)>0)
            {
              added=true;
            }

            return added;
        }
        /// <summary>
        /// A plugin of another type makes the cast throw InvalidCastException; null stores null and
        /// returns false.
        /// </summary>
        public override bool SetCurrentPlugin(ITsInvoker Invoker, object currentPlugin)
        {
            this.Invoker=Invoker;
            this.CurrentPlugin=(GarlaDor.Plugins.CustomPartBase)currentPlugin;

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
        /// Left empty; input comes from the core when Run calls GetInputFromCore.
        /// </summary>
        public override void DefineInput()
        {

        }

        /// <summary>
        /// Without a prior successful SetCurrentPlugin, CurrentPlugin is null and this throws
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
        /// Returns the definitions in slot order; a core that reports no slots yields an empty
        /// list.
        /// </summary>
        protected override ArrayList GetInputFromCore()
        {
            ArrayList InputArray=new ArrayList();

            // One struct is reused across all calls, so batch state in MoreObjectsLeft and
            // nObjectToStart survives between slots.
            dotPluginInput_t inputstruct=new dotPluginInput_t(99);
            inputstruct.InputSequence = 1;
            ICDelegate icDelegate=DelegateProxy.Delegate;
            
            while(icDelegate.ExportGetInput(ref inputstruct) > 0)
            {
                GarlaDor.Plugins.PluginBase.InputDefinition InputDef=null;
                GarlaDor.Plugins.PluginBase.InputDefinition.InputTypeEnum inputType= (GarlaDor.Plugins.PluginBase.InputDefinition.InputTypeEnum) inputstruct.Type;
                
                // A Type value not listed here is skipped without adding an entry.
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

                        // NumItems sets the point count; a value of zero produces an empty point
                        // list.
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
                    // Batches are gathered until MoreObjectsLeft is zero and then merged into a
                    // single ID list.
                    case GarlaDor.Plugins.PluginBase.InputDefinition.InputTypeEnum.INPUT_N_OBJECTS:
                        ArrayList arrIDs=new ArrayList();

                        // Each pass copies a batch, moves nObjectToStart past the copied IDs,
                        // clears the flag and refetches the same slot; the core sets the flag
                        // again if still more remain.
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
                        // Picks up the last batch, which the while loop leaves unread because its
                        // flag is zero.
                        for(int i=0; i < inputstruct.NumItems;i++)
                        {
                            GarlaDor.Identifier id=new GarlaDor.Identifier(inputstruct.IDs[i]);
                            arrIDs.Add(id);
                        }
                        
                        InputDef=new GarlaDor.Plugins.PluginBase.InputDefinition(arrIDs);
                        InputArray.Add(InputDef);
                        break;
                }

                // The slot number increases after every slot, handled or not.
                inputstruct.InputSequence++;
            }
            return InputArray;
        }
    }
}
