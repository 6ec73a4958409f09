/*
 * Checks that ref structures and return values of the drawing ICDelegate survive a round trip over
 * a named channel. One RemotingService publishes a CarryFake, and another connects and calls it
 * through a proxy. Each call changes a field on the host side, and the test reads that change back
 * from its own copy. Fields the fake leaves alone are checked too, to show they arrive unchanged.
 */
using System;
using Brimeto.Remoting;
using GarlaDor.DrawingInternal;
using GarlaDor.RemotingHelper;
using Xunit;

namespace GarlaDor.Drawing.Tests
{
    /// <summary>
    /// The generated proxy and host of the drawing ICDelegate carry calls between two ends of a
    /// channel, the host end answering with a fake.
    /// </summary>
    public class RemotingCarryTests
    {
        [Fact]
        public void ProxyAndHostCarryDrawingCalls()
        {
            string channel = "DrawingTests-" + Guid.NewGuid().ToString("N");
            using (RemotingService service = RemotingService.Create(channel, false))
            {
                // CarryFake keeps no state between calls, so the test does not depend on how often
                // the factory runs.
                service.Publish<ICDelegate>(() => new CarryFake());
                using (RemotingService client = RemotingService.Connect(channel))
                {
                    ICDelegate proxy = client.GetProxy<ICDelegate>();

                    dotGrDrawingObject_t drawingObject = new dotGrDrawingObject_t();
                    drawingObject.DatabaseObject.Identifier.ID = 12;
                    Assert.Equal(1, proxy.ExportGetDotType(ref drawingObject));
                    // The fake answers WELD only because the ID set before the call is 12; any
                    // other ID would give 0.
                    Assert.Equal((int)DrawingObject.ObjectTypes.WELD, drawingObject.ObjectType);

                    dotGrText_t text = new dotGrText_t { TextString = "NOTE" };
                    text.Attributes.Angle = 45;
                    Assert.Equal(ReturnValuesEnum.DOT_GR_OPERATION_OK, proxy.ExportTextHandler(ref text));
                    Assert.Equal(31, text.DrawingObject.DatabaseObject.Identifier.ID);
                    // The fake never touches TextString or Angle, so equal values show the rest of
                    // the struct went over and came back intact.
                    Assert.Equal("NOTE", text.TextString);
                    Assert.Equal(45, text.Attributes.Angle);

                    dotGrExtendedColorsHandler_t colors = new dotGrExtendedColorsHandler_t { Command = ExtendedColorsCommandEnum.ExtendedColors_SetColors };
                    Assert.Equal(1, proxy.ExportExtendedColorsHandler(ref colors));
                    Assert.Equal(99, colors.ClientId.ThreadId);
                }
            }
        }

        /// <summary>
        /// Overrides just the three calls the test makes; every other member comes from
        /// GenericDelegateFake&lt;ReturnDefaultStrategy&gt;.
        /// </summary>
        private sealed class CarryFake : GenericDelegateFake<ReturnDefaultStrategy>
        {
            public override int ExportGetDotType(ref dotGrDrawingObject_t pDrawingObject)
            {
                pDrawingObject.ObjectType = pDrawingObject.DatabaseObject.Identifier.ID == 12 ? (int)DrawingObject.ObjectTypes.WELD : 0;
                return 1;
            }

            public override ReturnValuesEnum ExportTextHandler(ref dotGrText_t pText)
            {
                pText.DrawingObject.DatabaseObject.Identifier.ID = 31;
                return ReturnValuesEnum.DOT_GR_OPERATION_OK;
            }

            public override int ExportExtendedColorsHandler(ref dotGrExtendedColorsHandler_t pHandler)
            {
                pHandler.ClientId.ThreadId = 99;
                // Returns 1 only for the SetColors command, so the test's expected 1 also proves
                // that Command reached the host.
                return pHandler.Command == ExtendedColorsCommandEnum.ExtendedColors_SetColors ? 1 : 0;
            }
        }
    }
}
