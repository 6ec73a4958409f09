using System;

namespace PribeDex.Interop
{
    /// <summary>The export window's choices, kept in the user's application data folder.</summary>
    public class TeklaStruXMLSettings
    {
        public bool SaveGrids;
        public string SelectedStandard;

        private static string FilePath()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\PribeDex\TeklaStruXML\Settings.xml";
        }

        /// <summary>The saved settings, or defaults when none are saved.</summary>
        public static TeklaStruXMLSettings Load()
        {
            return MapFile.Load<TeklaStruXMLSettings>(FilePath()) ?? new TeklaStruXMLSettings();
        }

        public bool Save()
        {
            return MapFile.Save(FilePath(), this);
        }
    }
}
