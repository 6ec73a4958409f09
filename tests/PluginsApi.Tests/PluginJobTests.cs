/*
 * Drives the plug-in API in-process, as the application would, against the fake hosts. The static
 * constructor runs once before any test: it points both delegate proxies at the fakes, copies this
 * test assembly into a new extensions folder under the XSDATADIR option, and runs the
 * UseDefaultAppDomain command. The first test then reads what was registered with the fake
 * PluginHost. Later tests instantiate a plug-in, define its input and run it, and check the input
 * records the API sent and the data the plug-in received. Host is static and shared, so tests
 * compare only records added after counts they note first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using GarlaDor.GarlaDorInternal;
using GarlaDor.Geometry3d;
using GarlaDor.Internal;
using Xunit;
using InternalPlugins = GarlaDor.Internal.Plugins;

namespace GarlaDor.Plugins.Tests
{
    /// <summary>
    /// The host's calls into the plug-in API, in-process with fake hosts: the plug-in manager scans
    /// the extensions folder (a copy of this test assembly, whose plug-ins are in TestPlugins.cs),
    /// registers what it finds with the host, and runs a plug-in as the host does.
    /// </summary>
    public class PluginJobTests
    {
        /// <summary>
        /// Static, so the proxy and every test share one fake; its registration lists and SentInput
        /// only grow.
        /// </summary>
        internal static readonly PluginHost Host = new PluginHost();
        private static readonly string ExtensionsFolder;

        static PluginJobTests()
        {
            var options = new OptionsHost();
            AreWeUnitTesting.Value = true;
            GarlaDor.GarlaDorInternal.DelegateProxy.Delegate = options;
            // Both proxies are set before the run below, so the API's calls during the scan reach
            // the fakes.
            GarlaDor.PluginsInternal.DelegateProxy.Delegate = Host;

            var dataFolder = Path.Combine(Path.GetTempPath(), "PluginsApiTests-" + Guid.NewGuid().ToString("N"));
            ExtensionsFolder = Path.Combine(dataFolder, "extensions");
            Directory.CreateDirectory(ExtensionsFolder);
            // The copy's file name differs from this assembly's, so the registered AssemblyName
            // shows the plug-in was found in the extensions folder.
            File.Copy(typeof(TestBeam).Assembly.Location, Path.Combine(ExtensionsFolder, "BeamPlugins.dll"));
            options.Options["XSBIN"] = AppDomain.CurrentDomain.BaseDirectory;
            // XSDATADIR is the parent of extensions; the API reads both options through
            // OptionsHost.
            options.Options["XSDATADIR"] = dataFolder;

            InternalPlugins.Run("UseDefaultAppDomain");
        }

        [Fact]
        public void PluginsInTheFolderAreFoundAndRegisteredWithTheHost()
        {
            // Single fails if TestBeam was registered twice or not at all.
            var beam = Host.Added.Single(p => p.Name == "PluginsApi.TestBeam");
            Assert.Equal(Path.Combine(ExtensionsFolder, "BeamPlugins.dll"), beam.AssemblyName);
            Assert.Equal("PluginsApi.BeamForm", beam.UIDescription);
            Assert.Equal((int)PluginBase.InputObjectDependency.GEOMETRICALLY_DEPENDENT, beam.DependencyType);

            // PositionConnection, which has no Plugin attribute, does not keep these from being found.
            Assert.DoesNotContain(Host.Added, p => p.Name == typeof(PositionConnection).FullName);

            // Without attributes: dependent, coordinate system from the first point, symbol drawn.
            var plain = Host.Added.Single(p => p.Name == "PluginsApi.Plain");
            Assert.Equal(1, plain.DependencyType);
            Assert.Equal(0, plain.CoordinateSystemType);
            Assert.Equal(0, plain.SymbolVisibilityType);

            // Drawing plug-ins are registered through DrawingAdded, not Added.
            Assert.Equal(1, Host.DrawingAdded.Single(p => p.Name == "PluginsApi.Mark").DependencyType);
            Assert.True(InternalPlugins.IsDrawingPlugin("PluginsApi.Mark"));
            Assert.False(InternalPlugins.IsConnectionPlugin("PluginsApi.TestBeam"));
            // The form's full name maps back to the plug-in whose registered UIDescription names
            // it.
            Assert.True(InternalPlugins.GetPluginNameFromFormFullName("PluginsApi.BeamForm", out string name));
            Assert.Equal("PluginsApi.TestBeam", name);
        }

        [Fact]
        public void APluginRunsWithItsAttributesAndThePickedInput()
        {
            // Set on the fake before instantiation; TestBeam's data must come back with these
            // values.
            Host.Ints["length"] = 3000;
            Host.Strings["name"] = "B1";
            // Only the second point's X is set, to 6000; every other coordinate keeps its initial
            // value.
            var picked = new dotPluginInput_t(99) { Type = (int)PluginBase.InputDefinition.InputTypeEnum.INPUT_TWO_POINTS, NumItems = 2 };
            picked.aPointX[1] = 6000;
            Host.Picked.Clear();
            // Picked is cleared so that InputSequence 1 returns this entry.
            Host.Picked.Add(picked);
            int sent = Host.SentInput.Count;

            Assert.True(InternalPlugins.InstantiateAndSetAsCurrentPlugin("PluginsApi.TestBeam", null));
            Assert.True(InternalPlugins.DefinePluginInput(false));
            Assert.True(InternalPlugins.RunCurrent());
            InternalPlugins.CancelCurrentPlugin();

            // The definition went to the host point by point, then the end of input.
            Assert.Equal(new[] { 1.0, 0.0 }, new[] { Host.SentInput[sent].aPointX[0], Host.SentInput[sent].AllInputSet });
            // The first record carries TestBeam's defined point, X 1, with AllInputSet 0; the
            // record after it, with AllInputSet 1, ends the input.
            Assert.Equal(1, Host.SentInput[sent + 1].AllInputSet);

            Assert.Equal(3000, TestBeam.LastData.Length);
            Assert.Equal("B1", TestBeam.LastData.Name);
            var input = Assert.Single(TestBeam.LastInput);
            Assert.Equal(PluginBase.InputDefinition.InputTypeEnum.INPUT_TWO_POINTS, input.GetInputType());
            // The picked X of 6000 reaches Run as the second point of the two-point input.
            Assert.Equal(6000, ((Point)((ArrayList)input.GetInput())[1]).X);
        }

        [Fact]
        public void ManyObjectsGoToTheHostInChunksOf99()
        {
            // 150 identifiers, numbered 1 to 150, in a single input definition.
            var ids = new ArrayList(Enumerable.Range(1, 150).Select(i => new Identifier(i)).ToList());
            TestBeam.Inputs = new List<PluginBase.InputDefinition> { new PluginBase.InputDefinition(ids) };
            int sent = Host.SentInput.Count;
            try
            {
                Assert.True(InternalPlugins.InstantiateAndSetAsCurrentPlugin("PluginsApi.TestBeam", null));
                Assert.True(InternalPlugins.DefinePluginInput(false));
                InternalPlugins.CancelCurrentPlugin();
            }
            finally
            {
                // Restored in finally, so other tests see the default single point (1, 2, 3) even
                // when a call above fails.
                TestBeam.Inputs = new List<PluginBase.InputDefinition> { new PluginBase.InputDefinition(new Point(1, 2, 3)) };
            }

            var chunks = Host.SentInput.Skip(sent).ToList();
            // 150 objects go as 99 and then 51, with MoreObjectsLeft 1 only on the first chunk; a
            // third record with no items carries AllInputSet 1.
            Assert.Equal(new[] { 99, 51, 0 }, chunks.Select(c => c.NumItems));
            Assert.Equal(new[] { 1, 0, 0 }, chunks.Select(c => c.MoreObjectsLeft));
            // ID 150 is the last of the second chunk: index 50 of 51, since 99 + 50 + 1 = 150.
            Assert.Equal(150, chunks[1].IDs[50]);
            Assert.Equal(1, chunks[2].AllInputSet);
        }

        [Fact]
        public void MoreThanTenInputDefinitionsSendNothingAndEndTheInput()
        {
            // Eleven definitions, one more than ten.
            TestBeam.Inputs = Enumerable.Range(0, 11).Select(i => new PluginBase.InputDefinition(new Point(i, 0, 0))).ToList();
            int sent = Host.SentInput.Count;
            int ended = Host.InputEnded;
            try
            {
                Assert.True(InternalPlugins.InstantiateAndSetAsCurrentPlugin("PluginsApi.TestBeam", null));
                Assert.True(InternalPlugins.DefinePluginInput(false));
                InternalPlugins.CancelCurrentPlugin();
            }
            finally
            {
                TestBeam.Inputs = new List<PluginBase.InputDefinition> { new PluginBase.InputDefinition(new Point(1, 2, 3)) };
            }

            // The end-of-input signal is queued to the synchronization thread and not awaited.
            for (int i = 0; i < 100 && Host.InputEnded == ended; i++)
            {
                Thread.Sleep(20);
            }
            Assert.Equal(ended + 1, Host.InputEnded);
            // Not one input record was sent for the eleven definitions.
            Assert.Equal(sent, Host.SentInput.Count);
        }

        [Fact]
        public void APositionConnectionWithAPolygonAndNoSecondariesHasNone()
        {
            // Three polygon points and one identifier as the main part; no secondaries are given.
            var polygon = new ArrayList { new Point(0, 0, 0), new Point(1000, 0, 0), new Point(1000, 1000, 0) };
            var input = new ArrayList { new PluginBase.InputDefinition(new Identifier(5)), new PluginBase.InputDefinition(polygon) };

            // DoRun is called directly on a new instance, without going through the fake host.
            Assert.True(new PositionConnection().DoRun(input));
            Assert.Empty(PositionConnection.LastSecondaries);
        }

        [Fact]
        public void APluginWithoutASinglePublicConstructorOrAnUnknownOneDoesNotStart()
        {
            // Returns false, not an exception, both for PluginsApi.Plain and for a name that was
            // never registered.
            Assert.False(InternalPlugins.InstantiateAndSetAsCurrentPlugin("PluginsApi.Plain", null));
            Assert.False(InternalPlugins.InstantiateAndSetAsCurrentPlugin("PluginsApi.Missing", null));
        }

        [Fact]
        public void ALongStringAttributeIsJoinedFromItsIndexedParts()
        {
            // The head fills exactly MAX_DATABASE_STRING_LENGTH characters and the rest sits under
            // the indexed name for part 0; reading must join them, head first.
            string head = new string('a', GarlaDorDatabaseHelper.MAX_DATABASE_STRING_LENGTH);
            Host.Strings["name"] = head;
            Host.Strings[GarlaDorDatabaseHelper.GetIndexedAttributeName("name", 0)] = "tail";
            try
            {
                var data = new BeamData();
                // Storage is initialised before WriteTo copies the stored attributes into the
                // BeamData fields.
                DataStorage.Init(new StructuresDataStorage());
                DataStorage.WriteTo(data);
                Assert.Equal(head + "tail", data.Name);
                // Written again from the same storage, as before a drawing plug-in's Run.
                DataStorage.WriteTo(data);
                // The second write must give the same joined value, with neither a doubled tail
                // nor the head alone.
                Assert.Equal(head + "tail", data.Name);
            }
            finally
            {
                // Only the indexed part is removed, so later reads of name get no tail appended.
                Host.Strings.Remove(GarlaDorDatabaseHelper.GetIndexedAttributeName("name", 0));
            }
        }
    }
}
