/*
 * Connects model plugins to the host through DelegateProxy.Delegate. It registers a plugin with
 * its dependency, coordinate-system and symbol settings, sends the plugin's input definitions, and
 * rebuilds those definitions for Run. SetCurrentPlugin must be called first, because DefineInput
 * and Run use the plugin it stores. DefineInput sends one struct per definition, or several for
 * long object lists, and then a struct with AllInputSet set. If anything throws, it signals the
 * end of input instead. Run reads the inputs back with GetInputFromCore and passes them to the
 * plugin's Run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GarlaDor.Geometry3d;
using GarlaDor.Plugins;
using GarlaDor.PluginsInternal;

namespace GarlaDor.Internal
{
    internal class ModelPluginHelper : PluginHelper
    {
        /// <summary>
        /// Upper limit on input definitions. DefineInput throws OverflowException when it is
        /// exceeded, for example with 11 definitions, and its catch then signals that input has
        /// ended.
        /// </summary>
        private static readonly int MAX_INPUTDEFINITIONS = 10;
        /// <summary>
        /// Set by SetCurrentPlugin and used without a null check by DefineInput and Run.
        /// </summary>
        private PluginBase CurrentPlugin;

        #region Delegate proxies with Synchronization

        /// <summary>
        /// Sends one input struct to the host. When the current thread is not the synchronization
        /// thread, it goes through BeginInvoke and EndInvoke; otherwise the host is called
        /// directly.
        /// </summary>
        private int ExportSetInput(ref dotPluginInput_t pInput)
        {
            //Check if we are in sync thread
            if (DotNetKit.Synchronize.RunningInSynchronizationThread() == false)
            {
                //If not we need to call invoke with the needed parameters.
                IAsyncResult ar = BeginInvoke(new ExportSetInputDelegate(DelegateProxy.Delegate.ExportSetInput), new object[] { pInput });
                return (int)EndInvoke(ref pInput, ar);
            }
            else
            {
                //If yes simply return the call.
                return DelegateProxy.Delegate.ExportSetInput(ref pInput);
            }
        }

        /// <summary>
        /// When the current thread is not the synchronization thread, the call is only queued with
        /// BeginInvoke and no EndInvoke follows, so no result is collected. On the synchronization
        /// thread the host is called directly.
        /// </summary>
        private void ExportSignalInputEnded()
        {
            //Check if we are in sync thread
            if (DotNetKit.Synchronize.RunningInSynchronizationThread() == false)
            {
                //If not we need to call invoke with the needed parameters.
                BeginInvoke(new ExportSignalInputEndedDelegate(DelegateProxy.Delegate.ExportSignalInputEnded), new object[0]);
            }
            else
            {
                //If yes simply return the call.
                DelegateProxy.Delegate.ExportSignalInputEnded();
            }
        }

        #endregion

        /// <summary>
        /// Each of three settings comes from the first matching attribute on the plugin. Without
        /// one, they fall back to DEPENDENT, FROM_FIRST_POINT_AND_GLOBAL and DRAW_SYMBOL. The
        /// method returns true only when the host returns a positive value.
        /// </summary>
        public override bool AddPlugin(StructuresPluginDescriptor structuresPlugin)
        {
            dotPluginDefinition_t pPlugin = new dotPluginDefinition_t();
            // A newly built connection type is passed to the host by ref together with the
            // definition.
            dotConnectionType_t pConnectionType = new dotConnectionType_t();
            pPlugin.Name = structuresPlugin.Name;
            pPlugin.UIDescription = structuresPlugin.UserInterfaceDescription;
            pPlugin.AssemblyName = structuresPlugin.PluginAssembly.Location;

            if (structuresPlugin.CustomAttributes.ContainsKey(typeof(InputObjectDependencyAttribute)))
            {
                PluginBase.InputObjectDependency d = ((InputObjectDependencyAttribute[])structuresPlugin.CustomAttributes[typeof(InputObjectDependencyAttribute)])[0].Type;
                pPlugin.DependencyType = (int)d;
            }
            else
            {
                pPlugin.DependencyType = (int)PluginBase.InputObjectDependency.DEPENDENT;
            }

            if (structuresPlugin.CustomAttributes.ContainsKey(typeof(PluginCoordinateSystemAttribute)))
            {
                PluginBase.CoordinateSystemType d = ((PluginCoordinateSystemAttribute[])structuresPlugin.CustomAttributes[typeof(PluginCoordinateSystemAttribute)])[0].Type;
                pPlugin.CoordinateSystemType = (int)d;
            }
            else
            {
                pPlugin.CoordinateSystemType = (int)PluginBase.CoordinateSystemType.FROM_FIRST_POINT_AND_GLOBAL;
            }

            if (structuresPlugin.CustomAttributes.ContainsKey(typeof(PluginSymbolVisiblityAttribute)))
            {
                PluginBase.SymbolVisibility sv = ((PluginSymbolVisiblityAttribute[])structuresPlugin.CustomAttributes[typeof(PluginSymbolVisiblityAttribute)])[0].Type;
                pPlugin.SymbolVisibilityType = (int)sv;
            }
            else
            {
                pPlugin.SymbolVisibilityType = (int)PluginBase.SymbolVisibility.DRAW_SYMBOL;
            }

            return DelegateProxy.Delegate.ExportAddPlugin(ref pPlugin, ref pConnectionType) > 0;
        }

        /// <summary>
        /// The direct cast throws InvalidCastException for an object that is not a PluginBase. Only
        /// a null argument makes the method return false.
        /// </summary>
        public override bool SetCurrentPlugin(ITsInvoker Invoker, object currentPlugin)
        {
            this.Invoker = Invoker;
            this.CurrentPlugin = (PluginBase)currentPlugin;

            return (this.CurrentPlugin != null);
        }

        public override object GetCurrentPlugin()
        {
            return CurrentPlugin;
        }

        public override void DefineInput()
        {
            try
            {
                List<PluginBase.InputDefinition> inputs = CurrentPlugin.DefineInput();
                if (inputs == null)
                {
                    return;
                }
                if (inputs.Count > MAX_INPUTDEFINITIONS)
                {
                    throw new OverflowException("Number of input definitions is bigger than 10 and exceeds the limit.");
                }
                // Sequence numbers start at 0 and go up by one for each definition, in list order.
                int syncSequence = 0;
                foreach (PluginBase.InputDefinition inputDefn in inputs)
                {
                    // A new struct is built for each definition, using the same size 99 that
                    // limits object chunks below.
                    dotPluginInput_t aStruct = new dotPluginInput_t(99);

                    aStruct.Type = (int)inputDefn.GetInputType();
                    aStruct.InputSequence = syncSequence;
                    syncSequence++;

                    object inputValues = inputDefn.GetInput();

                    switch (inputDefn.GetInputType())
                    {
                        case PluginBase.InputDefinition.InputTypeEnum.INPUT_ONE_POINT:
                            Point point1 = inputValues as Point;
                            aStruct.aPointX[0] = point1.X;
                            aStruct.aPointY[0] = point1.Y;
                            aStruct.aPointZ[0] = point1.Z;
                            aStruct.NumItems = 1;
                            ExportSetInput(ref aStruct);
                            break;
                        case PluginBase.InputDefinition.InputTypeEnum.INPUT_TWO_POINTS:
                            Point point2 = ((ArrayList)inputValues)[0] as Point;
                            Point point3 = ((ArrayList)inputValues)[1] as Point;
                            aStruct.aPointX[0] = point2.X;
                            aStruct.aPointY[0] = point2.Y;
                            aStruct.aPointZ[0] = point2.Z;
                            aStruct.aPointX[1] = point3.X;
                            aStruct.aPointY[1] = point3.Y;
                            aStruct.aPointZ[1] = point3.Z;
                            aStruct.NumItems = 2;
                            ExportSetInput(ref aStruct);
                            break;
                        // All polygon points go into one struct without chunking. NumItems is
                        // increased once for each point added.
                        case PluginBase.InputDefinition.InputTypeEnum.INPUT_POLYGON:
                            for (int j = 0; j < ((ArrayList)inputValues).Count; j++)
                            {
                                Point point = ((ArrayList)inputValues)[j] as Point;
                                aStruct.aPointX[j] = point.X;
                                aStruct.aPointY[j] = point.Y;
                                aStruct.aPointZ[j] = point.Z;
                                aStruct.NumItems++;
                            }
                            ExportSetInput(ref aStruct);
                            break;
                        case PluginBase.InputDefinition.InputTypeEnum.INPUT_ONE_OBJECT:
                            aStruct.IDs[0] = ((Identifier)inputValues).ID;
                            aStruct.NumItems = 1;
                            ExportSetInput(ref aStruct);
                            break;
                        // Object lists go out in chunks of up to 99 IDs. With 150 IDs, two structs
                        // carry 99 and 51 IDs, with MoreObjectsLeft set to 1 and then 0. An empty
                        // list sends nothing for this definition.
                        case PluginBase.InputDefinition.InputTypeEnum.INPUT_N_OBJECTS:
                            int i = 0;
                            while (i < ((ArrayList)inputValues).Count)
                            {
                                aStruct.NumItems = 0;
                                for (int j = 0; i + j < ((ArrayList)inputValues).Count && j < 99; j++)
                                {
                                    aStruct.IDs[j] = ((Identifier)((ArrayList)inputValues)[i + j]).ID;
                                    aStruct.NumItems += 1;
                                }
                                i += 99;

                                if (i < ((ArrayList)inputValues).Count)
                                {
                                    aStruct.MoreObjectsLeft = 1;
                                }
                                else
                                {
                                    aStruct.MoreObjectsLeft = 0;
                                }

                                ExportSetInput(ref aStruct);
                            }
                            break;
                    }
                }

                //We must send the input done event!
                dotPluginInput_t aCompleteStruct = new dotPluginInput_t(99);
                // A separate struct with AllInputSet set marks the end of input. It is sent only
                // when every definition was sent without an exception.
                aCompleteStruct.AllInputSet = 1;
                ExportSetInput(ref aCompleteStruct);
            }
            catch (Exception e)
            {
                //If user has pressed escape we must call ExportSignalInputEnded to avoid deadlock.
                ExportSignalInputEnded();
            }
        }

        /// <summary>
        /// Rebuilds the inputs from the host and passes them to the plugin's Run, returning its
        /// result. No completion call is sent, and exceptions reach the caller unchanged.
        /// </summary>
        public override bool Run()
        {
            List<PluginBase.InputDefinition> inputFromCore = new List<PluginBase.InputDefinition>();
            foreach (PluginBase.InputDefinition inputParam in this.GetInputFromCore())
            {
                inputFromCore.Add(inputParam);
            }

            Identifier modelObjName = this.CurrentPlugin.Identifier;

            return this.CurrentPlugin.Run(inputFromCore);
        }

        /// <summary>
        /// Reads inputs from the host starting at sequence 1 and stops when ExportGetInput returns
        /// 0 or less. Each struct is turned into an InputDefinition matching its type.
        /// </summary>
        protected override ArrayList GetInputFromCore()
        {
            ArrayList myInput = new ArrayList();
            dotPluginInput_t aInput = new dotPluginInput_t(99);
            aInput.InputSequence = 1;

            ICDelegate del = DelegateProxy.Delegate;
            while (del.ExportGetInput(ref aInput) > 0)
            {
                // Reset for each read. A type code with no matching case leaves it null and adds
                // nothing, but the sequence still advances.
                PluginBase.InputDefinition myInputValue = null;
                PluginBase.InputDefinition.InputTypeEnum inputType = (PluginBase.InputDefinition.InputTypeEnum)aInput.Type;
                switch (inputType)
                {
                    case PluginBase.InputDefinition.InputTypeEnum.INPUT_ONE_POINT:
                        Point point1 = new Point(aInput.aPointX[0], aInput.aPointY[0], aInput.aPointZ[0]);
                        myInputValue = new PluginBase.InputDefinition(point1);
                        myInput.Add(myInputValue);
                        break;
                    case PluginBase.InputDefinition.InputTypeEnum.INPUT_TWO_POINTS:
                        Point point2 = new Point(aInput.aPointX[0], aInput.aPointY[0], aInput.aPointZ[0]);
                        Point point3 = new Point(aInput.aPointX[1], aInput.aPointY[1], aInput.aPointZ[1]);
                        myInputValue = new PluginBase.InputDefinition(point2, point3);
                        myInput.Add(myInputValue);
                        break;
                    // A polygon is read from a single struct, taking its first NumItems points.
                    case PluginBase.InputDefinition.InputTypeEnum.INPUT_POLYGON:
                        ArrayList myArrayList = new ArrayList();
                        for (int i = 0; i < aInput.NumItems; i++)
                        {
                            myArrayList.Add(new Point(aInput.aPointX[i], aInput.aPointY[i], aInput.aPointZ[i]));
                        }
                        myInputValue = new PluginBase.InputDefinition(myArrayList);
                        myInput.Add(myInputValue);
                        break;
                    case PluginBase.InputDefinition.InputTypeEnum.INPUT_ONE_OBJECT:
                        Identifier objId = new Identifier(aInput.IDs[0]);
                        myInputValue = new PluginBase.InputDefinition(objId);
                        myInput.Add(myInputValue);
                        break;
                    // Object lists arrive in chunks. While MoreObjectsLeft is set, each ID read
                    // increases nObjectToStart by one, the flag is cleared and the next chunk is
                    // fetched. The final chunk is added after the loop. For 150 IDs, 99 come from
                    // the first chunk and 51 from the last.
                    case PluginBase.InputDefinition.InputTypeEnum.INPUT_N_OBJECTS:

                        ArrayList myObjArrayList = new ArrayList();
                        while (aInput.MoreObjectsLeft > 0)
                        {
                            for (int i = 0; i < aInput.NumItems; i++)
                            {
                                aInput.nObjectToStart++;
                                myObjArrayList.Add(new Identifier(aInput.IDs[i]));
                            }
                            aInput.MoreObjectsLeft = 0;
                            del.ExportGetInput(ref aInput);
                        }
                        for (int i = 0; i < aInput.NumItems; i++)
                        {
                            myObjArrayList.Add(new Identifier(aInput.IDs[i]));
                        }
                        myInputValue = new PluginBase.InputDefinition(myObjArrayList);
                        myInput.Add(myInputValue);
                        break;
                }
                // Moving to the next sequence number makes the next read ask for the following
                // input.
                aInput.InputSequence += 1;
            }

            return myInput;
        }

        /// <summary>
        /// These delegate types match the host methods' signatures, so the methods can be passed to
        /// BeginInvoke with their arguments in an object array.
        /// </summary>
        private delegate int ExportSetInputDelegate(ref dotPluginInput_t pInput);
        private delegate int ExportSignalInputEndedDelegate();
    }
}
