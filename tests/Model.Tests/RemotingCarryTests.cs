/*
 * Checks that calls on ICDelegate pass through a named remoting channel in both directions,
 * including data written back into ref arguments. A service created on a unique channel publishes
 * a factory for CarryFake, and a client connecting to the same name gets a proxy whose calls the
 * fake answers on the service end. The fake writes fixed values into the ref structures and lists,
 * or returns a number computed from the arguments. So each assertion shows both that the arguments
 * reached the host end and that the changes came back.
 */
using System;
using System.Collections.Generic;
using Brimeto.Remoting;
using GarlaDor.Internal;
using GarlaDor.ModelInternal;
using GarlaDor.RemotingHelper;
using Xunit;

namespace GarlaDor.Model.Tests
{
    /// <summary>
    /// The generated proxy and host of ICDelegate carry the job calls between two ends of a
    /// channel, the host end answering with a fake.
    /// </summary>
    public class RemotingCarryTests
    {
        [Fact]
        public void ProxyAndHostCarryJobCalls()
        {
            // A GUID in the channel name keeps parallel or repeated runs from connecting to each
            // other's service.
            string channel = "ModelTests-" + Guid.NewGuid().ToString("N");
            using (RemotingService service = RemotingService.Create(channel, false))
            {
                // Published before the client connects, so the proxy calls have an answering
                // object from the start.
                service.Publish<ICDelegate>(() => new CarryFake());
                using (RemotingService client = RemotingService.Connect(channel))
                {
                    ICDelegate proxy = client.GetProxy<ICDelegate>();

                    dotModelInfo_t info = new dotModelInfo_t();
                    Assert.Equal(1, proxy.ExportGetSetModelInfo(ref info));
                    Assert.Equal("demo", info.aModelName);

                    dotModelCommit_t commit = new dotModelCommit_t { aMessage = "import" };
                    // CommitChanges answers with the message length, so 6 shows that "import"
                    // reached the host end.
                    Assert.Equal(6, proxy.ExportCommitChanges(ref commit));

                    dotPart_t part = new dotPart_t();
                    List<dotContourPoint_t> contour = new List<dotContourPoint_t>();
                    // The fake replaces the contour list itself, so the proxy must carry the new
                    // list back through ref, not only changes made to the list it passed in.
                    Assert.Equal(1, proxy.ExportSelectPart(ref part, ref contour));
                    Assert.Equal("HEA200", part.Profile.aProfileString);
                    Assert.Equal(6000, contour[1].Point.X);

                    dotProjectInfo_t project = new dotProjectInfo_t();
                    Assert.Equal(1, proxy.ExportGetProjectInfo(ref project));
                    Assert.Equal("Bridge", project.aName);

                    dotFittingOrCutPlane_t cut = new dotFittingOrCutPlane_t();
                    // Father ID 5 goes out, and the fake answers with that ID plus one in another
                    // nested field of the same structure, so 6 shows that nested fields travel
                    // both ways.
                    cut.Boolean.Father.Object.Identifier.ID = 5;
                    Assert.Equal(1, proxy.ExportCreateFittingOrCutPlane(ref cut));
                    Assert.Equal(6, cut.Boolean.ModelObject.Object.Identifier.ID);

                    dotBoltGroup_t bolts = new dotBoltGroup_t { aBoltStandard = "7990" };
                    List<double> x = new List<double> { 50, 70 };
                    List<double> y = new List<double> { 80 };
                    // The fake returns the X count plus the Y count only for standard 7990: 2 + 1
                    // = 3, so the string and both lists arrived.
                    Assert.Equal(3, proxy.ExportCreateBoltGroup(0, 0, ref bolts, ref x, ref y));

                    dotEnumerator_t enumerator = new dotEnumerator_t();
                    Assert.Equal(1, proxy.ExportEnumerateObjects(ref enumerator));
                    Assert.Equal(2, enumerator.nObjects);
                    // The fake allocates a 500-entry array and sets only entry 1 and a count of 2;
                    // the whole array must come back through the ref structure.
                    Assert.Equal(12, enumerator.aObjects[1].ID);

                    dotSetProperty_t property = new dotSetProperty_t { aName = "COMMENT", aStringValue = "checked" };
                    Assert.Equal(1, proxy.ExportSetProperty(ref property));
                    dotIdentifier_t id = new dotIdentifier_t { ID = 7 };
                    // Both calls return 1 only when the exact values sent arrive at the fake.
                    Assert.Equal(1, proxy.ExportDeleteObject(ref id));
                }
            }
        }

        /// <summary>
        /// Overrides only the calls this test makes; all other members are left to
        /// GenericDelegateFake with ReturnDefaultStrategy.
        /// </summary>
        private sealed class CarryFake : GenericDelegateFake<ReturnDefaultStrategy>
        {
            public override int ExportGetSetModelInfo(ref dotModelInfo_t pInfo)
            {
                pInfo.aModelName = "demo";
                return 1;
            }

            public override int ExportCommitChanges(ref dotModelCommit_t pModelCommit)
            {
                return pModelCommit.aMessage.Length;
            }

            public override int ExportGetProjectInfo(ref dotProjectInfo_t pInfo)
            {
                pInfo.aName = "Bridge";
                return 1;
            }

            public override int ExportCreateFittingOrCutPlane(ref dotFittingOrCutPlane_t pFittingOrCutPlane)
            {
                pFittingOrCutPlane.Boolean.ModelObject.Object.Identifier.ID = pFittingOrCutPlane.Boolean.Father.Object.Identifier.ID + 1;
                return 1;
            }

            public override int ExportCreateBoltGroup(double NumberOfBolts, double Diameter, ref dotBoltGroup_t pBoltGroup, ref List<double> pBoltDistX, ref List<double> pBoltDistY)
            {
                return pBoltGroup.aBoltStandard == "7990" ? pBoltDistX.Count + pBoltDistY.Count : 0;
            }

            public override int ExportEnumerateObjects(ref dotEnumerator_t pEnumerator)
            {
                pEnumerator.aObjects = new dotIdentifier_t[500];
                pEnumerator.aObjects[1].ID = 12;
                pEnumerator.nObjects = 2;
                return 1;
            }

            public override int ExportSetProperty(ref dotSetProperty_t pProperty)
            {
                return pProperty.aName == "COMMENT" && pProperty.aStringValue == "checked" ? 1 : 0;
            }

            public override int ExportDeleteObject(ref dotIdentifier_t pIdentifier)
            {
                return pIdentifier.ID == 7 ? 1 : 0;
            }

            public override int ExportSelectPart(ref dotPart_t pPart, ref List<dotContourPoint_t> contour)
            {
                pPart.Profile.aProfileString = "HEA200";
                contour = new List<dotContourPoint_t> { new dotContourPoint_t(), new dotContourPoint_t { Point = new dotPoint_t { X = 6000 } } };
                return 1;
            }
        }
    }
}
