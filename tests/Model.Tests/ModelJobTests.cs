/*
 * Drives Model API calls down to the delegate interface, with FakeHost registered in the test
 * class constructor to answer them. xUnit builds a new test class instance for each test, so every
 * test gets a fresh fake with empty records and a batch counter at zero. FakeHost overrides only
 * the export calls these tests need. It fills the ref structs to answer reads and copies incoming
 * structs into public fields, which the tests then assert on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GarlaDor;
using GarlaDor.Geometry3d;
using GarlaDor.Internal;
using GarlaDor.Model;
using GarlaDor.ModelInternal;
using GarlaDor.RemotingHelper;
using Xunit;
using Operation = GarlaDor.Model.Operations.Operation;

namespace GarlaDor.Model.Tests
{
    /// <summary>
    /// The model jobs from Model down to the interface the host answers (ICDelegate), with the
    /// host's side played by a fake in this process.
    /// </summary>
    public sealed class ModelJobTests
    {
        private readonly FakeHost host = new FakeHost();

        public ModelJobTests()
        {
            // This runs before every test body, so each Model call the test makes reaches this
            // fake.
            CDelegateSetter.SetInstanceForUnitTesting(host);
        }

        [Fact]
        public void ConnectAndReadModelInfo()
        {
            Model model = new Model();

            Assert.True(model.GetConnectionStatus());
            Assert.Equal("demo", model.GetInfo().ModelName);
            // Both values come from ExportGetSetModelInfo below and reach the caller through
            // GetInfo.
            Assert.Equal(@"C:\models\demo", model.GetInfo().ModelPath);
        }

        [Fact]
        public void ReadAndModifyProjectInfo()
        {
            ProjectInfo info = new Model().GetProjectInfo();
            info.Info1 = "stamped";

            Assert.Equal("Bridge", info.Name);
            Assert.True(info.Modify());
            // The Info1 set on the ProjectInfo arrives in the struct as aExtra1, which
            // ExportModifyProjectInfo keeps.
            Assert.Equal("stamped", host.ModifiedProjectInfo.aExtra1);
        }

        [Fact]
        public void InsertCutPlaneCarriesFatherAndPlane()
        {
            CutPlane cut = new CutPlane { Father = new Beam { Identifier = new Identifier(5) } };
            cut.Plane.Origin = new Point(100, 0, 0);

            Assert.True(cut.Insert());
            // 42 is written by the fake into the struct's ModelObject identifier, and Insert
            // copies it back onto the cut. The Father's ID 5 travels in Boolean.Father.
            Assert.Equal(42, cut.Identifier.ID);
            Assert.Equal(5, host.CreatedCut.Boolean.Father.Object.Identifier.ID);
            Assert.Equal(100, host.CreatedCut.Plane.Origin.X);
        }

        [Fact]
        public void SelectModelObjectBuildsBeamFromHostAnswer()
        {
            // The fake answers BEAM to the type query, then gives profile HEA200 and a two-point
            // contour from 0 to 6000 in ExportSelectPart. The asserts check that these values
            // reach the Beam.
            Beam beam = new Model().SelectModelObject(new Identifier(7)) as Beam;

            Assert.NotNull(beam);
            Assert.Equal("HEA200", beam.Profile.ProfileString);
            Assert.Equal(6000, beam.EndPoint.X);
        }

        [Fact]
        public void DeleteClearsIdentifier()
        {
            Beam beam = new Beam { Identifier = new Identifier(7) };

            Assert.True(beam.Delete());
            // ExportDeleteObject succeeds only for ID 7. After that success the identifier reads
            // 0.
            Assert.Equal(0, beam.Identifier.ID);
        }

        [Fact]
        public void EnumerateByTypeReadsEveryBatch()
        {
            ModelObjectEnumerator objects = new Model().GetModelObjectSelector().GetAllObjectsWithType(ModelObject.ModelObjectEnum.BEAM);

            // The fake answers 2 objects and then 1, so a size of 3 shows the enumerator asked
            // again while MoreObjectsLeft was 1 and stopped when it became 0.
            Assert.Equal(3, objects.GetSize());
        }

        [Fact]
        public void UserPropertyIsSetAndRead()
        {
            Beam beam = new Beam { Identifier = new Identifier(7) };
            string value = null;

            // ExportSetProperty stores into the fake's dictionary and ExportGetProperties reads
            // from it, so the read returns the value that was set.
            Assert.True(beam.SetUserProperty("COMMENT", "checked"));
            Assert.True(beam.GetUserProperty("COMMENT", ref value));
            Assert.Equal("checked", value);
        }

        [Fact]
        public void CommitCarriesMessage()
        {
            Assert.True(new Model().CommitChanges("import"));
            Assert.Equal("import", host.CommitMessage);
        }

        [Fact]
        public void SetVisibilityLeavesTheCallersListWhole()
        {
            List<ModelObject> objects = new List<ModelObject> { new Beam { Identifier = new Identifier(7) } };

            dotTemporaryState.SetVisibiliy(objects, false);
            Assert.Single(objects);
        }

        [Fact]
        public void RefusedIfc4ExportKeepsTheExistingFile()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(path, "kept");
            try
            {
                // FakeHost does not override the export behind this call. The test expects false
                // and the file already at the path still present afterwards.
                Assert.False(Operation.CreateIFC4ExportFromAll(path, Operation.IFCExportViewTypeEnum.REFERENCE_VIEW, null, Operation.ExportBasePoint.GLOBAL, "Name", "ByObjectClass", new Operation.IFCExportFlags(), null));
                Assert.True(File.Exists(path));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void LicenceCheckStopsGuardedInsertBeforeTheHost()
        {
            Beam beam = new Beam(new Point(0, 0, 0), new Point(6000, 0, 0));
            beam.Profile.ProfileString = "HEA200";

            // The profile is set, yet Insert throws MethodAccessException and PartCreated stays
            // false, so the licence check runs before ExportCreatePart would be called.
            Assert.Throws<MethodAccessException>(() => beam.Insert());
            Assert.False(host.PartCreated);
        }

        private sealed class FakeHost : GenericDelegateFake<ReturnDefaultStrategy>
        {
            /// <summary>
            /// Each of these holds the last value received by its export method, for the tests to
            /// inspect.
            /// </summary>
            public dotProjectInfo_t ModifiedProjectInfo;
            public dotFittingOrCutPlane_t CreatedCut;
            public string CommitMessage;
            public bool PartCreated;
            private readonly Dictionary<string, string> properties = new Dictionary<string, string>();
            private int batch;

            public override int ExportGetSetModelInfo(ref dotModelInfo_t pInfo)
            {
                pInfo.aModelName = "demo";
                pInfo.aModelPath = @"C:\models\demo";
                return 1;
            }

            public override int ExportGetProjectInfo(ref dotProjectInfo_t pInfo)
            {
                pInfo.aName = "Bridge";
                return 1;
            }

            public override int ExportModifyProjectInfo(ref dotProjectInfo_t pInfo)
            {
                ModifiedProjectInfo = pInfo;
                return 1;
            }

            public override int ExportCreateFittingOrCutPlane(ref dotFittingOrCutPlane_t pFittingOrCutPlane)
            {
                CreatedCut = pFittingOrCutPlane;
                pFittingOrCutPlane.Boolean.ModelObject.Object.Identifier.ID = 42;
                return 1;
            }

            public override int ExportGetDotType(ref dotModelObject_t pModelObject)
            {
                pModelObject.Type.PrimaryType = ModelObject.ModelObjectEnum.BEAM;
                return 1;
            }

            public override int ExportSelectPart(ref dotPart_t pPart, ref List<dotContourPoint_t> contour)
            {
                pPart.Profile.aProfileString = "HEA200";
                contour = new List<dotContourPoint_t>
                {
                    new dotContourPoint_t { Point = new dotPoint_t(new Point(0, 0, 0)) },
                    new dotContourPoint_t { Point = new dotPoint_t(new Point(6000, 0, 0)) }
                };
                return 1;
            }

            public override int ExportCreatePart(ref dotPart_t pPart, ref List<dotContourPoint_t> contour)
            {
                PartCreated = true;
                return 1;
            }

            public override int ExportDeleteObject(ref dotIdentifier_t pIdentifier)
            {
                return pIdentifier.ID == 7 ? 1 : 0;
            }

            /// <summary>Answers two batches: two objects with more left, then one.</summary>
            public override int ExportEnumerateObjects(ref dotEnumerator_t pEnumerator)
            {
                // The first call answers 2 objects and later calls answer 1.
                int count = batch == 0 ? 2 : 1;
                // Fresh 500-entry arrays on each call, of which only the first count entries are
                // filled.
                pEnumerator.aObjects = new dotIdentifier_t[500];
                pEnumerator.aObjectTypes = new ModelObject.ModelObjectEnum[500];
                for (int i = 0; i < count; i++)
                {
                    // IDs continue from the caller's start index: with nObjectToStart 0 the first
                    // batch gives IDs 1 and 2.
                    pEnumerator.aObjects[i].ID = pEnumerator.nObjectToStart + i + 1;
                    pEnumerator.aObjectTypes[i] = ModelObject.ModelObjectEnum.BEAM;
                }
                pEnumerator.nObjects = count;
                // The post-increment compares the old value, so only the first call reports more
                // left, and batch becomes 1.
                pEnumerator.MoreObjectsLeft = batch++ == 0 ? 1 : 0;
                return 1;
            }

            public override int ExportSetProperty(ref dotSetProperty_t pProperty)
            {
                properties[pProperty.aName] = pProperty.aStringValue;
                return 1;
            }

            public override int ExportGetProperties(ref dotGetProperties_t pProperties)
            {
                string value;
                // Only slot 0 is used. An unknown name sets aSuccess[0] to 0 and leaves the
                // returned value null.
                pProperties.aSuccess[0] = properties.TryGetValue(pProperties.aName0, out value) ? 1 : 0;
                pProperties.aStringValue0 = value;
                return 1;
            }

            public override int ExportCommitChanges(ref dotModelCommit_t pModelCommit)
            {
                CommitMessage = pModelCommit.aMessage;
                return 1;
            }
        }
    }
}
