/*
 * Checks two export caches: SavedData hashes values in the order they are saved, and StruXMLData
 * keeps one GUID per identifier across a save and load, pruning those not asked for since loading.
 */
using System.IO;
using PribeDex.Interop.Tekla.Analysis;
using Xunit;

namespace Analysis.Tests
{
    public class ExportCacheTests
    {
        [Fact]
        public void HashDependsOnValuesAndOrder()
        {
            var a = new SavedData();
            // Saved returns its argument; b saves the same two values in reverse order.
            Assert.Equal(3.5, a.Saved(3.5));
            a.Saved("beam");
            var b = new SavedData();
            b.Saved("beam");
            b.Saved(3.5);
            Assert.Equal(40, a.GetHash().Length);
            Assert.NotEqual(a.GetHash(), b.GetHash());
        }

        [Fact]
        public void GuidsSurviveSaveAndLoadAndUnusedAreDropped()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(folder);
            var data = new StruXMLData { StandardID = "EC" };
            string first = data.GetGuid(12);
            Assert.Equal(first, data.GetGuid(12));
            data.GetGuid(13);
            Assert.Null(data.GetGuid(0));
            Assert.True(data.Save(folder));

            var loaded = new StruXMLData();
            Assert.True(loaded.Load(folder));
            Assert.Equal("EC", loaded.StandardID);
            Assert.Equal(2, loaded.AnalysisObjectsData.Count);
            Assert.Equal(first, loaded.GetGuid(12));
            // Since loading, only identifier 12 was asked for again, so 13's entry is dropped.
            loaded.RemoveNonUsed();
            Assert.Single(loaded.AnalysisObjectsData);
            Assert.False(new StruXMLData().Load(folder + "missing" + Path.DirectorySeparatorChar));
        }
    }
}
