using System;
using System.Collections.Generic;
using System.Globalization;
using GarlaDor.Geometry3d;
using GarlaDor.Model;
using PriroRelTeklaData;

namespace TeklaExport
{
    /// <summary>
    /// The export that every version module does: each column, beam and slab of the structure
    /// becomes a part of the model open in the application, then the changes are committed.
    /// </summary>
    public abstract class ModelExporter : TeklaExportBase.TeklaExporter
    {
        public override void Export(Yapı yapı)
        {
            Model model = new Model();
            if (!model.GetConnectionStatus())
                throw new InvalidOperationException("No connection to the open model");

            // A part the model refuses is counted and the rest still go in; an exception (such as
            // the licence check) stops the export where it is.
            int failed = 0;
            foreach (Part part in Parts(yapı))
                if (!part.Insert()) failed++;
            model.CommitChanges();

            if (failed > 0)
                throw new InvalidOperationException(failed + " element(s) could not be exported");
        }

        /// <summary>
        /// The parts for the structure, in order: columns, beams, then slabs as plates.
        /// </summary>
        internal static IEnumerable<Part> Parts(Yapı yapı)
        {
            foreach (ÇubukEleman kolon in yapı.Kolonlar)
                yield return Bar(new Beam(Beam.BeamTypeEnum.COLUMN), kolon);
            foreach (ÇubukEleman kiriş in yapı.Kirişler)
                yield return Bar(new Beam(), kiriş);
            foreach (Döşeme döşeme in yapı.Döşemeler)
            {
                ContourPlate plate = new ContourPlate();
                plate.Name = döşeme.Ad;
                plate.Material.MaterialString = döşeme.Malzeme;
                plate.Profile.ProfileString = "PL" + döşeme.Kalınlık.ToString(CultureInfo.InvariantCulture);
                foreach (Nokta köşe in döşeme.Köşeler)
                    plate.AddContourPoint(new ContourPoint(ToPoint(köşe), null));
                yield return plate;
            }
        }

        private static Beam Bar(Beam beam, ÇubukEleman eleman)
        {
            beam.Name = eleman.Ad;
            beam.Profile.ProfileString = eleman.Profil;
            beam.Material.MaterialString = eleman.Malzeme;
            beam.StartPoint = ToPoint(eleman.Başlangıç);
            beam.EndPoint = ToPoint(eleman.Bitiş);
            return beam;
        }

        private static Point ToPoint(Nokta nokta)
        {
            return new Point(nokta.X, nokta.Y, nokta.Z);
        }
    }
}
