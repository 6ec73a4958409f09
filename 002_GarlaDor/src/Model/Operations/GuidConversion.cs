/*
 * Loads a mapping from old to new GUIDs out of a gzip-compressed text file in the model folder and
 * answers lookups against it. The constructor asks ModelInfo for the model path and loads the file
 * only when GetInfo returns true. If it returns false, or the file is absent, the map stays empty.
 * newGuidOldGuid is a reverse index that is used only while loading and is cleared afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace GarlaDor.Model.Operations
{
    public class GuidConversion
    {
        private const string GuidMapFile = "guid.mapper";
        private Dictionary<Guid, Guid> oldGuidNewGuid = new Dictionary<Guid, Guid>();
        private Dictionary<Guid, Guid> newGuidOldGuid = new Dictionary<Guid, Guid>();

        public GuidConversion()
        {
            ModelInfo modelInfo = new ModelInfo();
            if (modelInfo.GetInfo())
            {
                this.LoadGuidMapping(modelInfo.ModelPath);
            }
        }

        /// <summary>
        /// Returns the live dictionary, not a copy, so changes made by the caller alter later
        /// GetNewGuid results.
        /// </summary>
        public Dictionary<Guid, Guid> GetGuidMapping()
        {
            return this.oldGuidNewGuid;
        }

        /// <summary>
        /// An unknown GUID yields Guid.Empty, because TryGetValue leaves the out value at its
        /// default.
        /// </summary>
        public Guid GetNewGuid(Guid oldGuid)
        {
            Guid guid;
            this.oldGuidNewGuid.TryGetValue(oldGuid, out guid);

            return guid;
        }

        private void LoadGuidMapping(string modelFolder)
        {
            string mapperFile = Path.Combine(modelFolder, GuidMapFile);
            if (File.Exists(mapperFile))
            {
                FileInfo m_guidMapFile = new FileInfo(mapperFile);
                using (FileStream fs = m_guidMapFile.OpenRead())
                using (StreamReader reader = new StreamReader(new GZipStream(fs, CompressionMode.Decompress)))
                {
                    string line;
                    int idLength = "ID".Length;
                    while ((line = reader.ReadLine()) != null)
                    {
                        // The line splits into at most three pieces, and anything after the second
                        // token is ignored. An optional ID prefix is stripped before parsing. A
                        // token that fails to parse stays Guid.Empty, and the whole line is then
                        // skipped.
                        var splitted = line.Split(new[] { ' ' }, 3);
                        if (splitted.Length >= 2)
                        {
                            Guid oldGuid = Guid.Empty;
                            Guid.TryParse(splitted[0].StartsWith("ID") ? splitted[0].Substring(idLength) : splitted[0], out oldGuid);
                            Guid firstNew = Guid.Empty;
                            Guid.TryParse(splitted[1].StartsWith("ID") ? splitted[1].Substring(idLength) : splitted[1], out firstNew);
                            if (oldGuid != Guid.Empty && firstNew != Guid.Empty)
                            {
                                // Chains renames: if this line's old GUID was an earlier line's
                                // new GUID, the earlier old GUID is pointed at the newest one as
                                // well. For example, lines A B then B C give A→C and B→C.
                                Guid potentiallyExisting;
                                newGuidOldGuid.TryGetValue(oldGuid, out potentiallyExisting);
                                AddToGuidMap(oldGuid, firstNew);
                                if (potentiallyExisting != Guid.Empty)
                                {
                                    AddToGuidMap(potentiallyExisting, firstNew);
                                }
                            }
                        }
                    }
                }
                newGuidOldGuid.Clear();
            }
        }

        /// <summary>
        /// Later pairs win. An existing key in either dictionary is removed before the new pair is
        /// added, so Add never throws on duplicates.
        /// </summary>
        private void AddToGuidMap(Guid oldGuid, Guid newGuid)
        {
            if (oldGuidNewGuid.ContainsKey(oldGuid))
            {
                oldGuidNewGuid.Remove(oldGuid);
            }
            oldGuidNewGuid.Add(oldGuid, newGuid);

            if (newGuidOldGuid.ContainsKey(newGuid))
            {
                newGuidOldGuid.Remove(newGuid);
            }
            newGuidOldGuid.Add(newGuid, oldGuid);
        }

        /// <summary>
        /// Checks only the shape of the string: 36 characters with exactly four hyphens; hex digits
        /// are not verified.
        /// </summary>
        private bool IsGuid(string str)
        {
            const int GuidLength = 36;
            const int GuidSeparatorCount = 4;
            const char GuidSeparator = '-';

            if(str.Length == GuidLength
                && str.Count(c => c == GuidSeparator) == GuidSeparatorCount)
            {
                return true;
            }
            return false;
        }
    }
}
