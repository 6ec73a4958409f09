using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace GarlaDor.Catalogs
{
    /// <summary>
    /// Packs drawing property files into one archive and unpacks such an archive into a folder.
    /// </summary>
    internal static class ZipExtensions
    {
        /// <summary>
        /// Writes the files, each under its own name, into a new archive (an existing one is replaced).
        /// </summary>
        internal static bool CreateZipFile(string zipFileName, List<FileInfo> files)
        {
            try
            {
                File.Delete(zipFileName);
                using (ZipArchive archive = ZipFile.Open(zipFileName, ZipArchiveMode.Create))
                {
                    foreach (FileInfo file in files)
                    {
                        archive.CreateEntryFromFile(file.FullName, file.Name);
                    }
                }
                return true;
            }
            catch (IOException)
            {
                return false;
            }
        }

        /// <summary>
        /// Extracts every entry of the archive into the folder; existing files are replaced only when overwrite is set.
        /// </summary>
        internal static bool ExtractFileToDirectory(string zipFileName, string directory, bool overwrite)
        {
            try
            {
                using (ZipArchive archive = ZipFile.OpenRead(zipFileName))
                {
                    foreach (ZipArchiveEntry entry in archive.Entries)
                    {
                        string target = Path.Combine(directory, entry.Name);
                        if (overwrite || !File.Exists(target))
                        {
                            entry.ExtractToFile(target, overwrite);
                        }
                    }
                }
                return true;
            }
            catch (IOException)
            {
                return false;
            }
        }
    }
}
