/*
 * Connects drawing plugins to the host through DelegateProxy.Delegate. It registers a plugin,
 * sends the inputs the plugin defines, reads those inputs back and runs the plugin.
 * SetCurrentPlugin must be called first, because DefineInput and Run both use the plugin and
 * Invoker it stores. DefineInput registers a client id, then passes each input definition to
 * GetInputs, which packs it into a dotPluginInput_t and sends it, and it finishes with a
 * define-input-completed call. Run rebuilds the definitions with GetInputFromCore, hands them to
 * the plugin and reports run completion. The Export calls made by DefineInput and by Run's
 * completion step go through wrappers that check whether the current thread is the synchronization
 * thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using GarlaDor.Geometry3d;
using GarlaDor.Plugins;
using GarlaDor.PluginsInternal;

namespace GarlaDor.Internal
{
    internal class DrawingPluginHelper : PluginHelper
    {
        /// <summary>
        /// Largest number of entries packed into one dotPluginInput_t batch. It is passed to every
        /// new struct and caps each N-point chunk, so sending and reading chunks both depend on it.
        /// </summary>
        private const int STRUCT_SIZE = 99;
        /// <summary>
        /// Set by SetCurrentPlugin. DefineInput and Run dereference it without a null check, so
        /// they rely on an earlier successful SetCurrentPlugin.
        /// </summary>
        private DrawingPluginBase _currentPlugin;

        /// <summary>
        /// Copies the name, the UI description and the assembly location from the descriptor into a
        /// plugin definition and registers it. The result is true only when the host call returns a
        /// positive value.
        /// </summary>
        public override bool AddPlugin(StructuresPluginDescriptor structuresPlugin)
        {
            dotPluginDefinition_t pPlugin = new dotPluginDefinition_t();
            pPlugin.Name = structuresPlugin.Name;
            pPlugin.UIDescription = structuresPlugin.UserInterfaceDescription;
            pPlugin.AssemblyName = structuresPlugin.PluginAssembly.Location;

            // The dependency type comes from the first UpdateModeAttribute on the plugin. Without
            // that attribute it falls back to INPUT_CHANGED.
            if (structuresPlugin.CustomAttributes.ContainsKey(typeof(UpdateModeAttribute)))
            {
                DrawingPluginBase.UpdateMode m = ((UpdateModeAttribute[])structuresPlugin.CustomAttributes[typeof(UpdateModeAttribute)])[0].Type;
                pPlugin.DependencyType = (int)m;
            }
            else
            {
                pPlugin.DependencyType = (int)DrawingPluginBase.UpdateMode.INPUT_CHANGED;
            }

            return DelegateProxy.Delegate.DrawingExportAddPlugin(ref pPlugin) > 0;
        }

        /// <summary>
        /// The as-cast turns any object that is not a DrawingPluginBase into null, so the method
        /// returns false instead of throwing. The invoker is stored in either case.
        /// </summary>
        public override bool SetCurrentPlugin(ITsInvoker Invoker, object currentPlugin)
        {
            this.Invoker = Invoker;
            _currentPlugin = currentPlugin as DrawingPluginBase;
            return (_currentPlugin != null);
        }

        public override object GetCurrentPlugin()
        {
            return _currentPlugin;
        }

        public override void DefineInput()
        {
            // The current client id is registered with the host before any input struct is sent.
            // Each input struct below carries the id returned by dotClientId_t.GetClientId.
            dotPluginClient_t dotClient = new dotPluginClient_t();
            dotClient.ClientId = dotClientId_t.GetClientId();
            ExportCurrentDefineInputClientId(ref dotClient);

            try
            {
                List<DrawingPluginBase.InputDefinition> inputs = _currentPlugin.DefineInput();

                // A null list returns at once, but the finally block still sends the
                // define-input-completed call.
                if (inputs == null) return;
                // Sequence numbers start at 0 and go up by one for each definition, in list order.
                int inputSequence = 0;
                // These hold the points GetInputs last read, which it writes back through its ref
                // parameters. They keep their values from one iteration to the next.
                Point computedPoint1 = null;
                Point computedPoint2 = null;
                Point computedPoint3 = null;

                foreach (DrawingPluginBase.InputDefinition inputDefn in inputs)
                {
                    // A new struct is built for each definition, so points or IDs from the
                    // previous input are not carried into the next one.
                    dotPluginInput_t dotInput = new dotPluginInput_t(STRUCT_SIZE);
                    dotInput.ClientId = dotClientId_t.GetClientId();
                    dotInput.Type = (int)inputDefn.Type;
                    dotInput.InputSequence = inputSequence++;
                    dotInput.ViewId = inputDefn.ViewId.ID;

                    object inputValues = inputDefn.GetInput();
                    // GetInputs both fills and sends the struct. The ArrayList it returns is
                    // discarded here.
                    GetInputs(inputDefn, ref computedPoint1, inputValues, ref dotInput, ref computedPoint2, ref computedPoint3);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Runs on every way out of the method: a normal finish, a null input list, or an
                // exception caught above. The host therefore always receives the completion call.
                ExportDefineInputCompleted(ref dotClient);
            }
        }
        
        /// <summary>
        /// Packs one input definition into inputStruct according to its type and sends it through
        /// ExportSetDrawingInput. The points it reads are written back through point1 to point3.
        /// Only the N-points case returns a non-null list, and a type with no matching case sends
        /// nothing.
        /// </summary>
        private ArrayList GetInputs(DrawingPluginBase.InputDefinition input, ref Point point1, object inputValues, ref dotPluginInput_t inputStruct, ref Point point2, ref Point point3)
        {
            ArrayList inputCollection = null;
            switch (input.Type)
            {
                case DrawingPluginBase.InputDefinition.InputTypes.INPUT_ONE_POINT:
                    // A single-point input is expected as a Point. The multi-point cases below
                    // expect an ArrayList indexed from 0.
                    point1 = inputValues as Point;
                    inputStruct.aPointX[0] = point1.X;
                    inputStruct.aPointY[0] = point1.Y;
                    inputStruct.aPointZ[0] = point1.Z;
                    inputStruct.NumItems = 1;
                    this.ExportSetDrawingInput(ref inputStruct);
                    break;
                case DrawingPluginBase.InputDefinition.InputTypes.INPUT_TWO_POINTS:
                    point1 = ((ArrayList)inputValues)[0] as Point;
                    point2 = ((ArrayList)inputValues)[1] as Point;
                    inputStruct.aPointX[0] = point1.X;
                    inputStruct.aPointY[0] = point1.Y;
                    inputStruct.aPointZ[0] = point1.Z;
                    inputStruct.aPointX[1] = point2.X;
                    inputStruct.aPointY[1] = point2.Y;
                    inputStruct.aPointZ[1] = point2.Z;
                    inputStruct.NumItems = 2;
                    this.ExportSetDrawingInput(ref inputStruct);

                    break;
                case DrawingPluginBase.InputDefinition.InputTypes.INPUT_THREE_POINTS:
                    point1 = ((ArrayList)inputValues)[0] as Point;
                    point2 = ((ArrayList)inputValues)[1] as Point;
                    point3 = ((ArrayList)inputValues)[2] as Point;

                    inputStruct.aPointX[0] = point1.X;
                    inputStruct.aPointY[0] = point1.Y;
                    inputStruct.aPointZ[0] = point1.Z;

                    inputStruct.aPointX[1] = point2.X;
                    inputStruct.aPointY[1] = point2.Y;
                    inputStruct.aPointZ[1] = point2.Z;

                    inputStruct.aPointX[2] = point3.X;
                    inputStruct.aPointY[2] = point3.Y;
                    inputStruct.aPointZ[2] = point3.Z;

                    inputStruct.NumItems = 3;
                    this.ExportSetDrawingInput(ref inputStruct);
                    break;
                // N-point input is sent in chunks of up to STRUCT_SIZE points. With 250 points,
                // three structs go out holding 99, 99 and 52 points, with MoreObjectsLeft set to
                // 1, 1 and 0. An empty list sends no struct at all.
                case DrawingPluginBase.InputDefinition.InputTypes.INPUT_N_POINTS:
                    inputCollection = inputValues as ArrayList;
                    int i = 0;
                    while (i < inputCollection.Count)
                    {
                        // NumItems is reset for each chunk because the same struct is reused for
                        // every chunk. Point slots beyond NumItems still hold values from the
                        // previous chunk.
                        inputStruct.NumItems = 0;
                        for (int j = 0; i + j < inputCollection.Count && j < STRUCT_SIZE; j++)
                        {
                            Point point = inputCollection[i + j] as Point;
                            inputStruct.aPointX[j] = point.X;
                            inputStruct.aPointY[j] = point.Y;
                            inputStruct.aPointZ[j] = point.Z;
                            inputStruct.NumItems += 1;
                        }
                        i += STRUCT_SIZE;

                        // MoreObjectsLeft is 0 only on the last chunk. For 250 points, i becomes
                        // 99, 198 and then 297, and only 297 is not below 250.
                        if (i < inputCollection.Count)
                        {
                            inputStruct.MoreObjectsLeft = 1;
                        }
                        else
                        {
                            inputStruct.MoreObjectsLeft = 0;
                        }
                        this.ExportSetDrawingInput(ref inputStruct);
                    }
                    break;
                // An object input is a single Identifier. A zero result from the host becomes an
                // exception, which DefineInput's catch absorbs before the completion call is sent.
                case DrawingPluginBase.InputDefinition.InputTypes.INPUT_ONE_OBJECT:
                    inputStruct.IDs[0] = ((Identifier)inputValues).ID;
                    inputStruct.NumItems = 1;
                    if (this.ExportSetDrawingInput(ref inputStruct) == 0)
                    {
                        throw new ApplicationException("Object input definition failed.");
                    }
                    break;
            }
            return inputCollection;
        }

        public override bool Run()
        {
            try
            {
                // Copies the ArrayList into a typed list. An element that is not a
                // DrawingPluginBase.InputDefinition makes the foreach cast throw.
                List<DrawingPluginBase.InputDefinition> inputFromCore = new List<DrawingPluginBase.InputDefinition>();
                foreach (DrawingPluginBase.InputDefinition inputParam in this.GetInputFromCore())
                {
                    inputFromCore.Add(inputParam);
                }
                // Parameters are written into the plugin instance before its Run is called.
                StructuresPlugin.WriteParametersToInstance(_currentPlugin);
                bool result = _currentPlugin.Run(inputFromCore);

                // The run-completed call is sent only after the plugin's Run returns. If the
                // plugin throws, the catch below means this step is skipped.
                dotPluginClient_t dotClient = new dotPluginClient_t();
                dotClient.ClientId = dotClientId_t.GetClientId();
                ExportPluginRunCompleted(ref dotClient);

                return result;
            }
            catch (Exception ex)
            {
                // Subscribers to ErrorHandler receive the exception wrapped in
                // EventArgs<Exception>. The bare throw then rethrows it with its original stack
                // trace.
                if (ErrorHandler != null)
                {
                    ErrorHandler(this, new EventArgs<Exception>(ex));
                }
                throw;
            }
        }

        /// <summary>
        /// Reads the inputs back from the host one sequence number at a time, starting at 1. It
        /// stops when DrawingExportGetPluginInput returns 0 or less, and turns each struct into an
        /// InputDefinition tied to its view.
        /// </summary>
        protected override ArrayList GetInputFromCore()
        {
            ArrayList inputValues = new ArrayList();
            // One struct is reused for every read, and its InputSequence selects which input the
            // host fills in.
            dotPluginInput_t aInput = new dotPluginInput_t(STRUCT_SIZE);
            DrawingPluginBase.InputDefinition inputDefn = null;
            Point point1 = null;
            Point point2 = null;
            Point point3 = null;
            aInput.InputSequence = 1;

            ICDelegate del = DelegateProxy.Delegate;
            while (del.DrawingExportGetPluginInput(ref aInput) > 0)
            {
                DrawingPluginBase.InputDefinition.InputTypes inputType = (DrawingPluginBase.InputDefinition.InputTypes)aInput.Type;
                switch (inputType)
                {
                    case DrawingPluginBase.InputDefinition.InputTypes.INPUT_ONE_POINT:
                        point1 = new Point(aInput.aPointX[0], aInput.aPointY[0], aInput.aPointZ[0]);
                        inputDefn = new DrawingPluginBase.InputDefinition(new Identifier(aInput.ViewId), point1);
                        break;
                    case DrawingPluginBase.InputDefinition.InputTypes.INPUT_TWO_POINTS:
                        point1 = new Point(aInput.aPointX[0], aInput.aPointY[0], aInput.aPointZ[0]);
                        point2 = new Point(aInput.aPointX[1], aInput.aPointY[1], aInput.aPointZ[1]);
                        inputDefn = new DrawingPluginBase.InputDefinition(new Identifier(aInput.ViewId), point1, point2);
                        break;
                    case DrawingPluginBase.InputDefinition.InputTypes.INPUT_THREE_POINTS:
                        point1 = new Point(aInput.aPointX[0], aInput.aPointY[0], aInput.aPointZ[0]);
                        point2 = new Point(aInput.aPointX[1], aInput.aPointY[1], aInput.aPointZ[1]);
                        point3 = new Point(aInput.aPointX[2], aInput.aPointY[2], aInput.aPointZ[2]);
                        inputDefn = new DrawingPluginBase.InputDefinition(new Identifier(aInput.ViewId), point1, point2, point3);
                        break;
                    // N-point input arrives in chunks. While MoreObjectsLeft is set, the chunk's
                    // points are added, nObjectToStart grows by NumItems and the next chunk is
                    // requested. The last chunk, with the flag at 0, is added after the loop. For
                    // 250 points, nObjectToStart grows by 99 twice, and 99 + 99 + 52 points are
                    // collected.
                    case DrawingPluginBase.InputDefinition.InputTypes.INPUT_N_POINTS:
                        {
                            List<Point> points = new List<Point>();
                            while (aInput.MoreObjectsLeft > 0)
                            {
                                for (int i = 0; i < aInput.NumItems; i++)
                                {
                                    point3 = new Point(aInput.aPointX[i], aInput.aPointY[i], aInput.aPointZ[i]);
                                    points.Add(point3);
                                }
                                aInput.nObjectToStart += aInput.NumItems;
                                // The flag is cleared before the next read, so the loop stops
                                // unless the host sets it again for another chunk.
                                aInput.MoreObjectsLeft = 0;
                                del.DrawingExportGetPluginInput(ref aInput);
                            }
                            for (int i = 0; i < aInput.NumItems; i++)
                            {
                                point3 = new Point(aInput.aPointX[i], aInput.aPointY[i], aInput.aPointZ[i]);
                                points.Add(point3);
                            }
                            inputDefn = new DrawingPluginBase.InputDefinition(new Identifier(aInput.ViewId), points);

                        }
                        break;
                    case DrawingPluginBase.InputDefinition.InputTypes.INPUT_ONE_OBJECT:
                        {
                            Identifier objId = new Identifier(aInput.IDs[0]);
                            inputDefn = new DrawingPluginBase.InputDefinition(new Identifier(aInput.ViewId), objId);
                        }
                        break;
                    // An unknown type code stops the read with an exception, which reaches Run's
                    // error handling.
                    default:
                        throw new ApplicationException("Invalid input.");
                }
                // The view id on the definition's identifier is set again from the struct.
                inputDefn.ViewId.ID = aInput.ViewId;
                inputValues.Add(inputDefn);
                // Moving to the next sequence number makes the next read ask for the following
                // input.
                aInput.InputSequence += 1;
            }
            return inputValues;
        }

        #region "ExportCallMethods with syncronization"

        /// <summary>
        /// Sends one input struct to the host. When the current thread is not the synchronization
        /// thread, the call goes through BeginInvoke with pInput in the argument array and its
        /// result is collected with EndInvoke. On the synchronization thread the host is called
        /// directly.
        /// </summary>
        private int ExportSetDrawingInput(ref dotPluginInput_t pInput)
        {
            //Check if we are in sync thread
            if (DotNetKit.Synchronize.RunningInSynchronizationThread() == false)
            {
                //If not we need to call invoke with the needed parameters.
                IAsyncResult ar = BeginInvoke(new ExportSetDrawingInputDelegate(DelegateProxy.Delegate.DrawingExportSetPluginInput), new object[] { pInput });
                return (int)EndInvoke(ref pInput, ar);
            }
            else
            {
                //If yes simply return the call.
                return DelegateProxy.Delegate.DrawingExportSetPluginInput(ref pInput);
            }
        }

        /// <summary>
        /// Tells the host that input definition has finished. On the direct path it reports success
        /// only when the host returns exactly 1.
        /// </summary>
        private bool ExportDefineInputCompleted(ref dotPluginClient_t pPluginClient)
        {
            //Check if we are in sync thread
            if (DotNetKit.Synchronize.RunningInSynchronizationThread() == false)
            {
                //If not we need to call invoke with the needed parameters.
                IAsyncResult ar = BeginInvoke(new ExportDefineInputCompletedDelegate(DelegateProxy.Delegate.DrawingExportDefineInputCompleted), new object[] { pPluginClient });
                // On this path the bool comes straight from EndInvoke, not from a comparison with
                // 1.
                return EndInvoke(ref pPluginClient, ar);
            }
            else
            {
                //If yes simply return the call.
                return DelegateProxy.Delegate.DrawingExportDefineInputCompleted(ref pPluginClient) == 1;
            }
        }

        /// <summary>
        /// Registers the current client id with the host, using the same thread routing as the
        /// other wrappers. It reports success when the host returns 1.
        /// </summary>
        private bool ExportCurrentDefineInputClientId(ref dotPluginClient_t pPluginClient)
        {
            //Check if we are in sync thread
            if (DotNetKit.Synchronize.RunningInSynchronizationThread() == false)
            {
                //If not we need to call invoke with the needed parameters.
                IAsyncResult ar = BeginInvoke(new ExportCurrentDefineInputClientIdDelegate(DelegateProxy.Delegate.DrawingExportCurrentDefineInputClientId), new object[] { pPluginClient });
                return EndInvoke(ref pPluginClient, ar);
            }
            else
            {
                //If yes simply return the call.
                return DelegateProxy.Delegate.DrawingExportCurrentDefineInputClientId(ref pPluginClient) == 1;
            }
        }

        /// <summary>
        /// Tells the host that the plugin run has finished. Run calls it after the plugin returns.
        /// </summary>
        private bool ExportPluginRunCompleted(ref dotPluginClient_t pPluginClient)
        {
            //Check if we are in sync thread
            if (DotNetKit.Synchronize.RunningInSynchronizationThread() == false)
            {
                //If not we need to call invoke with the needed parameters.
                IAsyncResult ar = BeginInvoke(new ExportPluginRunCompletedDelegate(DelegateProxy.Delegate.DrawingExportPluginRunCompleted), new object[] { pPluginClient });
                return EndInvoke(ref pPluginClient, ar);
            }
            else
            {
                //If yes simply return the call.
                return DelegateProxy.Delegate.DrawingExportPluginRunCompleted(ref pPluginClient) == 1;
            }
        }

        #endregion

        /// <summary>
        /// These delegate types match the host methods' ref signatures, so the methods can be
        /// wrapped and passed to BeginInvoke with their arguments in an object array.
        /// </summary>
        private delegate int ExportCurrentDefineInputClientIdDelegate(ref dotPluginClient_t pPluginClient);
        private delegate int ExportDefineInputCompletedDelegate(ref dotPluginClient_t pPluginClient);
        private delegate int ExportPluginRunCompletedDelegate(ref dotPluginClient_t pPluginClient);
        private delegate int ExportSetDrawingInputDelegate(ref dotPluginInput_t pInput);

    }
}
