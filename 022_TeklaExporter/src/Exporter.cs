/*
 * Runs one export: reads the input file into a model, takes the major.minor file version of the
 * running GarlaDor process, and picks the matching TeklaExporter. The model is then passed to that
 * exporter's Export. Most problems are reported in message boxes instead of being thrown. Reading
 * the file is not wrapped, and neither is Export while a debugger is attached. The input file is
 * deleted afterwards only when asked, and only once an exporter has run.
 */
using System.Diagnostics;
using System.Windows;
using System.IO;

namespace TeklaExporter
{
    internal class Exporter
    {
        /// <summary>
        /// Set once in the constructor, read by export, and deleted by it when isdeletefile is
        /// true.
        /// </summary>
        private string filepath = null;

        public Exporter(string filepath)
        {
            this.filepath = filepath;
        }

        /// <summary>
        /// Start Export
        /// </summary>
        public void export(bool isdeletefile = true)
        {
            // The file is read before the version check, so it is read even when no usable process
            // is found.
            var yapı = PriroRelTeklaData.Yapı.ReadFile(this.filepath);

            System.Version curver = null;
            // An exception while reading the version, for example from accessing MainModule, is
            // shown in full and ends the export.
            try
            {
                curver = decectteklaversion();
                if (curver == null)
                {
                    MessageBox.Show("Tekla açık değil veya uyumlu olmayan versiyon");
                    return;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return;
            }

            TeklaExportBase.TeklaExporter exp = null;

            // Up to 2021 the minor part matters. From 2022 the major part alone decides, so 2022.5
            // uses the 2022 exporter and 2025.0 uses the 2024 one. An unlisted version such as
            // 18.0 leaves exp null.
            if (curver.Major == 20 && curver.Minor == 1) exp = new TeklaExport20_1.TeklaExporter();
            else if (curver.Major == 19 && curver.Minor == 1) exp = new TeklaExport19_1.TeklaExporter();
            else if (curver.Major == 19 && curver.Minor == 0) exp = new TeklaExport19.TeklaExporter();
            else if (curver.Major == 20 && curver.Minor == 0) exp = new TeklaExport20.TeklaExporter();
            else if (curver.Major == 21 && curver.Minor == 0) exp = new TeklaExport21.TeklaExporter();
            else if (curver.Major == 21 && curver.Minor == 1) exp = new TeklaExport21_1.TeklaExporter();
            else if (curver.Major == 2016 && curver.Minor == 0) exp = new TeklaExport2016.TeklaExporter();
            else if (curver.Major == 2016 && curver.Minor == 1) exp = new TeklaExport2016_1.TeklaExporter();
            else if (curver.Major == 2017 && curver.Minor == 0) exp = new TeklaExport2017.TeklaExporter();
            else if (curver.Major == 2018 && curver.Minor == 0) exp = new TeklaExport2018.TeklaExporter();
            else if (curver.Major == 2018 && curver.Minor == 1) exp = new TeklaExport2018_1.TeklaExporter();
            else if (curver.Major == 2019 && curver.Minor == 0) exp = new TeklaExport2019.TeklaExporter();
            else if (curver.Major == 2019 && curver.Minor == 1) exp = new TeklaExport2019_1.TeklaExporter();
            else if (curver.Major == 2020 && curver.Minor == 0) exp = new TeklaExport2020.TeklaExporter();
            else if (curver.Major == 2021 && curver.Minor == 0) exp = new TeklaExport2021.TeklaExporter();
            else if (curver.Major == 2022) exp = new TeklaExport2022.TeklaExporter();
            else if (curver.Major == 2023) exp = new TeklaExport2023_2.TeklaExporter();
            else if (curver.Major >= 2024) exp = new TeklaExport2024.TeklaExporter();

            if (exp == null)
            {
                MessageBox.Show("Tekla versiyonu için exporter bulunamadı");
                return;
            }

            // With a debugger attached, errors propagate so it breaks at the fault. Otherwise they
            // are swallowed, a general warning is shown, and the file is still deleted.
            if (System.Diagnostics.Debugger.IsAttached)
            {
                exp.Export(yapı);
            }
            else
            {
                try
                {
                    exp.Export(yapı);
                }
                catch (System.Exception)
                {
                    MessageBox.Show("Aktarımda bazı hatalar oluştu model eksik gitmiş olabilir !");
                }
            }

            // Reached only after an exporter ran, so the early returns keep the file.
            if (isdeletefile)
                File.Delete(filepath);
        }

        /// <summary>
        /// Tekla açık mı bakar eger aktif tekla yoksa null döner
        /// </summary>
        public static System.Version decectteklaversion()
        {
            // Only the first GarlaDor process is used. Its file version 2021.0.x.y gives
            // Version 2021.0.
            Process[] tklist = Process.GetProcessesByName("GarlaDor");
            // An empty array means no such process is running, which export treats as a reason to
            // stop.
            if (tklist.Length > 0)
                return new System.Version(tklist[0].MainModule.FileVersionInfo.FileMajorPart, tklist[0].MainModule.FileVersionInfo.FileMinorPart);
            else
                return null;
        }
    }
}
