/*
 * Drives the exporter against an XML structure written to a temp file for each test. A FakeHost,
 * installed through CDelegateSetter, stands as the host side of the model interface. FakeHost
 * records whether a part was created and every commit message, so tests can show that nothing
 * reached the host. One test checks the parts ModelExporter.Parts yields from the file. The others
 * check three failures: Export throwing MethodAccessException, Export throwing with no delegate
 * installed, and ReadFile throwing on a missing or unclosed file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GarlaDor.Model;
using GarlaDor.ModelInternal;
using GarlaDor.RemotingHelper;
using PriroRelTeklaData;
using Xunit;

namespace TeklaExporter.Tests
{
    /// <summary>
    /// What the exporter program does with a structure file: Yapı.ReadFile, then Export on the
    /// module of the running version; the host's side of the model interface is a fake here.
    /// </summary>
    public sealed class ExporterTests : IDisposable
    {
        private sealed class FakeHost : GenericDelegateFake<ReturnDefaultStrategy>
        {
            /// <summary>
            /// Commits gathers the aMessage of each ExportCommitChanges call; PartCreated turns
            /// true on any ExportCreatePart and is never reset.
            /// </summary>
            public readonly List<string> Commits = new List<string>();
            public bool PartCreated;

            public override int ExportCreatePart(ref dotPart_t pPart, ref List<dotContourPoint_t> contour)
            {
                PartCreated = true;
                return 1;
            }

            public override int ExportCommitChanges(ref dotModelCommit_t pModelCommit)
            {
                Commits.Add(pModelCommit.aMessage);
                return 1;
            }
        }

        /// <summary>
        /// Holds two ÇubukEleman members and one Döşeme with three Nokta corners. Its coordinates
        /// are the ones the Parts test asserts, such as K1's end X of 5000 and the third corner's Y
        /// of 4000.
        /// </summary>
        private const string Structure =
            "<Yapı><Kolonlar><ÇubukEleman><Ad>S1</Ad><Profil>400*400</Profil><Malzeme>C30</Malzeme>" +
            "<Başlangıç X='0' Y='0' Z='0'/><Bitiş X='0' Y='0' Z='3000'/></ÇubukEleman></Kolonlar>" +
            "<Kirişler><ÇubukEleman><Ad>K1</Ad><Profil>300*500</Profil><Malzeme>C30</Malzeme>" +
            "<Başlangıç X='0' Y='0' Z='3000'/><Bitiş X='5000' Y='0' Z='3000'/></ÇubukEleman></Kirişler>" +
            "<Döşemeler><Döşeme><Ad>D1</Ad><Malzeme>C30</Malzeme><Kalınlık>150</Kalınlık><Köşeler>" +
            "<Nokta X='0' Y='0' Z='3000'/><Nokta X='5000' Y='0' Z='3000'/><Nokta X='5000' Y='4000' Z='3000'/>" +
            "</Köşeler></Döşeme></Döşemeler></Yapı>";

        /// <summary>
        /// xUnit builds a new instance of the class for every test, so each test gets a fresh
        /// FakeHost and its own file name.
        /// </summary>
        private readonly FakeHost host = new FakeHost();
        private readonly string file = Path.Combine(Path.GetTempPath(), "yapi-" + Guid.NewGuid().ToString("N") + ".xml");

        public ExporterTests()
        {
            File.WriteAllText(file, Structure);
            // Installing the fake here makes it the host for every test; the test that needs no
            // host replaces it with null.
            CDelegateSetter.SetInstanceForUnitTesting(host);
        }

        public void Dispose()
        {
            File.Delete(file);
        }

        [Fact]
        public void ExportStopsAtTheLicenceCheckBeforeTheHost()
        {
            Yapı yapı = Yapı.ReadFile(file);

            Assert.Throws<MethodAccessException>(() => new TeklaExport2024.TeklaExporter().Export(yapı));
            // These checks after the throw show the failure came before any part was created or
            // change committed.
            Assert.False(host.PartCreated);
            Assert.Empty(host.Commits);
        }

        [Fact]
        public void TheFileGivesColumnsBeamsAndSlabsAsPartsInThatOrder()
        {
            List<Part> parts = TeklaExport.ModelExporter.Parts(Yapı.ReadFile(file)).ToList();

            Beam column = Assert.IsType<Beam>(parts[0]);
            Assert.Equal(Beam.BeamTypeEnum.COLUMN, column.Type);
            Assert.Equal("400*400", column.Profile.ProfileString);
            Assert.Equal(3000, column.EndPoint.Z);
            Beam beam = Assert.IsType<Beam>(parts[1]);
            Assert.Equal(Beam.BeamTypeEnum.BEAM, beam.Type);
            Assert.Equal("K1", beam.Name);
            Assert.Equal(5000, beam.EndPoint.X);
            ContourPlate slab = Assert.IsType<ContourPlate>(parts[2]);
            // Kalınlık 150 in the file turns into the plate profile PL150, and Malzeme C30 into
            // the material.
            Assert.Equal("PL150", slab.Profile.ProfileString);
            Assert.Equal("C30", slab.Material.MaterialString);
            Assert.Equal(3, slab.Contour.ContourPoints.Count);
            Assert.Equal(4000, ((ContourPoint)slab.Contour.ContourPoints[2]).Y);
        }

        [Fact]
        public void WithoutTheApplicationExportFailsBeforeAnyPart()
        {
            // With no delegate installed, Export on this exporter throws
            // InvalidOperationException.
            CDelegateSetter.SetInstanceForUnitTesting(null);

            Assert.Throws<InvalidOperationException>(() => new TeklaExport19.TeklaExporter().Export(Yapı.ReadFile(file)));
        }

        [Fact]
        public void AMissingOrMalformedFileThrowsOnRead()
        {
            Assert.Throws<FileNotFoundException>(() => Yapı.ReadFile(file + ".missing"));
            // Overwriting the shared file with an unclosed document is harmless, since Dispose
            // deletes it afterwards.
            File.WriteAllText(file, "<Yapı><Kolonlar>");
            Assert.Throws<InvalidOperationException>(() => Yapı.ReadFile(file));
        }
    }
}
