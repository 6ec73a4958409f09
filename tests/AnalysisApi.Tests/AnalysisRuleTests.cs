/*
 * Tests the rules and error paths of the analysis API with the in-process host answering over the
 * channel. It checks that calls go through the generated remoting proxy and carry point lists both
 * ways. It also covers the exceptions raised for missing names and refused selects, how legacy
 * minus and plus value types are sent, how invalid input is handled, and how part differences are
 * sorted by type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarlaDor.Analysis.Remoting;
using GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies;
using GarlaDor.AnalysisInternal;
using GarlaDor.Geometry3d;
using GarlaDor.Internal;
using Xunit;

namespace GarlaDor.Analysis.Tests
{
    /// <summary>
    /// Rules and error paths the analysis jobs rest on, with the application's side played by
    /// FakeAnalysisHost over the channel.
    /// </summary>
    public sealed class AnalysisRuleTests
    {
        /// <summary>
        /// This is the same shared host instance as in the other test class, so it has to be
        /// cleared before each test.
        /// </summary>
        private readonly FakeAnalysisHost host = FakeAnalysisHost.Start();

        public AnalysisRuleTests()
        {
            host.Clear();
        }

        [Fact]
        public void CallsGoThroughTheGeneratedProxyAndCarryListsBothWays()
        {
            var section = new AnalysisSubSection { AnalysisModelName = "Frame A", B = 300 };
            section.Points.AddRange(new[] { new Point(0, 0, 0), new Point(300, 0, 0), new Point(300, 20, 0), new Point(0, 20, 0) });
            // The outline list goes with the insert, and the host keeps the last sub-section
            // together with its points.
            section.Insert();
            var selected = new AnalysisSubSection { AnalysisModelName = "Frame A" };
            selected.Select();

            // The static delegate must be the generated remoting proxy, which shows the calls
            // really crossed the channel.
            Assert.IsType<ICDelegateRemotingProxy>(AnalysisDelegateProxy.Delegate);
            Assert.Equal(300, selected.B);
            Assert.Equal(new[] { 0.0, 300, 300, 0 }, selected.Points.Select(p => p.X));
            Assert.Equal(20, selected.Points[2].Y);
        }

        [Fact]
        public void ModelNeedsANameAndAnAnswerFromTheApplication()
        {
            // Insert refuses a model without a name before anything is sent.
            Assert.Equal("AnalysisModelName is not valid", Assert.Throws<Exception>(() => new AnalysisModel().Insert()).Message);
            Assert.Equal("ID or AnalysisModelName must be set to select", Assert.Throws<Exception>(() => new AnalysisModel().Select()).Message);
            // A name the host does not know makes the host return 0, and Select turns that into
            // this exception.
            Assert.Equal("Analysis model select failed", Assert.Throws<Exception>(() => new AnalysisModel { AnalysisModelName = "missing" }.Select()).Message);
            // Select(false) reports the same failure as false instead of throwing.
            Assert.False(new AnalysisModel { AnalysisModelName = "missing" }.Select(false));
            // After a clear no model is active, the host leaves the struct unchanged, and the
            // handler gives null.
            Assert.Null(new AnalysisModelHandler().GetActiveModel());
        }

        [Fact]
        public void LegacyMinusAndPlusValueTypesAreSentAsPositions()
        {
            new AnalysisResult { ObjectId = 7, Position = AnalysisResult.ResultPositionEnum.POSITION_BEAM_MID_POINT, ValueType = AnalysisResult.ValueTypeEnum.VALUETYPE_MOMENT_Y_MINUS }.Insert();
            new AnalysisResult { ObjectId = 7, Position = AnalysisResult.ResultPositionEnum.POSITION_BY_COORDINATES, ValueType = AnalysisResult.ValueTypeEnum.VALUETYPE_AXIAL_PLUS }.Insert();
            new AnalysisResult { ObjectId = 7, Position = AnalysisResult.ResultPositionEnum.POSITION_BEAM_END_POINT, ValueType = AnalysisResult.ValueTypeEnum.VALUETYPE_SHEAR_Z_MINUS }.Insert();

            // The raw value type codes the host received are checked, so the exact mapping of the
            // legacy types is pinned down and not just a round trip.
            Assert.Equal(new[] { 5, 1, 3 }, host.Results.Select(r => r.Value.ValueType));
            // Position codes as received, in the order the three results were inserted.
            Assert.Equal(new[] { 4, 7, 2 }, host.Results.Select(r => r.Value.Position));
        }

        [Fact]
        public void InvalidInputIsRefusedBeforeAnyCall()
        {
            var combination = new AnalysisLoadCombination();
            var result = new AnalysisResult { ObjectId = -4, ObjectType = 0 };

            // The four lists must have equal counts; here there is one id and zero factors, so
            // SetLoads throws.
            Assert.Equal("List counts do not match", Assert.Throws<Exception>(() => combination.SetLoads(new List<Identifier> { new Identifier(1) }, new List<double>(), new List<double>(), new List<double>())).Message);
            // Delete with object id 0 returns false.
            Assert.False(AnalysisResult.Delete(AnalysisResult.ObjectTypeEnum.OBJECT_TYPE_PART, 0));
            // After the object id is set to -4 and the object type to 0, the properties read back
            // as 0 and OBJECT_TYPE_PART.
            Assert.Equal(0, result.ObjectId);
            Assert.Equal(AnalysisResult.ObjectTypeEnum.OBJECT_TYPE_PART, result.ObjectType);
        }

        [Fact]
        public void PartDifferencesAreSortedByTypeAndUnknownOnesSkipped()
        {
            host.PartDiffs.Add(new DotAnalysisChangeManagementPartDiff { Type = 5, PosIndex = 0, PhysicalProfile = "HEA200", AnalysisProfile = "HEA220" });
            // A difference with type 0 is one the API must skip.
            host.PartDiffs.Add(new DotAnalysisChangeManagementPartDiff { Type = 0 });
            host.PartDiffs.Add(new DotAnalysisChangeManagementPartDiff { Type = 3, PosIndex = 1, PositionDelta = new dotPoint_t { Z = 50 } });

            // The API asks for the differences one index at a time until the host marks the last
            // one, so all three are read.
            AnalysisChangeManagement.PartDiff diff = new AnalysisChangeManagement("Frame A").GetPartDifferences(new Identifier(9), 1, 2);

            // Count is 2 because the type 0 entry is dropped; the remaining two land in the
            // profile and position lists.
            Assert.Equal(2, diff.Count);
            Assert.Equal("HEA220", diff.Profile.Single().AnalysisProfile);
            Assert.Equal(50, diff.PosXyz.Single().Delta.Z);
            // The id on a position difference comes from the identifier passed to
            // GetPartDifferences, not from the host.
            Assert.Equal(9, diff.PosXyz.Single().Id.ID);
        }
    }
}
