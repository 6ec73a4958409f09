/*
 * Tests the export as the window drives it: a model is exported to a struxml file, and the result
 * is checked by loading that file and the change cache written for the model. The first test
 * checks that an export leaves a file with a database GUID and a cache that can be read back with
 * data and a standard. The second runs two exports in a row with node links taken away in between,
 * so the second file must list what the first had as removed.
 */
using System;
using System.IO;
using System.Linq;
using PribeDex.Interop;
using PribeDex.Interop.StruXML.net;
using PribeDex.Interop.Tekla;
using PribeDex.Interop.Tekla.Analysis;
using Xunit;

namespace Analysis.Tests
{
    /// <summary>
    /// The export as the window runs it: the file in the analysis folder, the change cache in the
    /// analysis model's own folder, read back there by the window when the model is picked.
    /// </summary>
    public sealed partial class ExportJobTests
    {
        [Fact]
        public void WindowsExportWritesTheModelsCacheThatTheWindowReadsBack()
        {
            // The model name is appended straight onto the returned folder string, so the file
            // sits inside the analysis folder only if that string ends in a separator.
            string file = $"{AnalysisLink.GetAnalysisModelFolder()}Frame A.struxml";

            Assert.True(Save(Engine(), file));

            // The second argument to Load is true here and in every other Load call in these
            // tests.
            Assert.NotNull(database.Load(file, true).guid);
            var cache = new StruXMLData();
            // The cache is read from the folder for the model named "Frame A", the same name the
            // file was exported under, and not from the file's own folder.
            Assert.True(cache.Load(AnalysisLink.GetAnalysisModelFolder("Frame A")));
            Assert.NotNull(cache.GetData(1));
            Assert.Same(Standard.Eurocode, (Standard)cache.StandardID);
        }

        [Fact]
        public void ObjectsGoneSinceTheLastExportAreWrittenAsRemoved()
        {
            string first = Path.Combine(folder, "first.struxml"), second = Path.Combine(folder, "second.struxml");
            Assert.True(Save(Engine(), first));
            // Taking the node links out of the application's objects between the two exports is
            // what makes the second export see them as gone.
            FakeApplication.AnalysisObjects.RemoveAll(o => o is GarlaDor.Analysis.AnalysisNodeLink);

            Assert.True(Save(Engine(), second));

            // A first export has nothing to compare against, so its removed list may be null; the
            // null is treated as an empty list.
            database before = database.Load(first, true);
            Assert.Empty(before.entities.removed ?? new System.Collections.Generic.List<removed_type>());
            // The removed entry must carry the GUID of the first file's first virtual bar, which
            // ties the removal to the object that was exported before.
            Assert.Equal(before.entities.advancedfem.virtual_bar[0].guid, Assert.Single(database.Load(second, true).entities.removed).guid);
            Assert.Contains(events, e => e.Key == new Guid("{C1B490C7-C12C-411B-AF53-B895EFDA14F5}"));
        }
    }

    /// <summary>The window's texts: every name its code uses is in the assembly's resources.</summary>
    public sealed class WindowTextTests
    {
        /// <summary>
        /// One space-separated string; the split on a single space means a doubled space would give
        /// an empty name and fail the lookup.
        /// </summary>
        private const string Names = "AnalysisModelNotFound AreaHasOutOfPlanePoint BarCreationErrorStartEndpointAreSame Cancelled " +
            "CannotCommunicateWithTekla CantSetStandard CloseText CollectingMatSec CreationErrorImproperRegionEvent ExportFailed " +
            "ExportFinished ExportProcedureCrash ExportStarted ExportText FileFilterDescription IdText InvalidSectionAndMaterialCombination " +
            "MappedMaterialName MappedSectionName MatSecCollected MoreThanOneAnalysisPartChild NoMaterialPair NoSectionPair NoTeklaInstalled " +
            "NoTeklaRunning NumberOfProcessedObjects ObjectWillBeSaved ObjectsProcessed ObjectsProcessedWithProblems PhysicalGUID " +
            "ProcessingArea ProcessingBar ProcessingDeletedObjects ProcessingGridPlane ProcessingLink RetrievingLinkFromTeklaFailed " +
            "SavingStruxmlFile SavingStruxmlFileFailed SectionText SkewGridPlaneError StandardUpdated StandardsDifferent StopText " +
            "TeklaMaterialText UnableConvertingAreaGeometry UnknownMaterialMapped UnknownSectionMapped WallCreationErrorNotIsHorizontalEvent WrongGuid";

        [Fact]
        public void EveryTextTheWindowUsesIsInTheAssembly()
        {
            // Each name is looked up as a static property of the resources class; an unknown name
            // makes GetProperty return null and the test throws, and an empty text fails the
            // assert with the name as its message.
            foreach (string name in Names.Split(' '))
                Assert.False(string.IsNullOrEmpty((string)typeof(PribeDex.Interop.Tekla.Analysis.Properties.Resources).GetProperty(name).GetValue(null)), name);
        }
    }
}
