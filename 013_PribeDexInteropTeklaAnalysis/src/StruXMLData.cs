/*
 * Maps integer Tekla object IDs to generated Guids and stores the mapping as XML in a file named
 * StruXMLData inside a folder. Load replaces the in-memory state with the file contents and drops
 * invalid entries. GetGuid finds or creates an entry and marks it used. Calling ResetUsage, then
 * GetGuid for each object, then GetNonUsed or RemoveNonUsed lets a caller find or prune entries
 * not touched in that pass. Save prunes invalid entries before writing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

using System.Linq;

namespace PribeDex.Interop.Tekla.Analysis
{
    public class StruXMLData
    {
        public class AnalysisObjectData
        {
            public int TeklaID = -1;
            public Guid? StruXMLGuid = null;
            public string Hash;
            public DateTime? Date;
   
            /// <summary>
            /// Used is not written to XML, so after Load every entry reads false until GetGuid
            /// marks it.
            /// </summary>
            [XmlIgnore]
            public bool Used = false;

            public AnalysisObjectData()
            {
            }
            
            /// <summary>
            /// Constructor that also creates an Guid for the StruXML Guid
            /// </summary>
            /// <param name="id"></param>
            public AnalysisObjectData(int id)
            {
                TeklaID = id;
                StruXMLGuid = Guid.NewGuid();
            }

            public bool IsValid()
            {
                // The ID must be positive and the Guid set and non-empty; for example, the
                // parameterless constructor leaves TeklaID at -1, so that entry is invalid.
                return TeklaID > 0 && StruXMLGuid.HasValue && StruXMLGuid != Guid.Empty;
            }
        }
        public string StandardID;

        [XmlElement("AnalysisObjectData")]
        public List<AnalysisObjectData> AnalysisObjectsData = new List<AnalysisObjectData>();

        private const string fileName = "StruXMLData";
        public StruXMLData()
        {
        }

        /// <summary>
        /// Get the string of an Guid connected to an Tekla Object ID 
        /// </summary>
        /// <param name="teklaID"></param>
        public string GetGuid(int teklaID)
        {
            AnalysisObjectData data = null;

            List<AnalysisObjectData> mapping = AnalysisObjectsData.Where(map => map.TeklaID == teklaID).ToList();
            // When the first match is invalid, a new entry is appended and the old one stays in
            // the list until RemoveInvalid runs.
            if (mapping.Count < 1 || !mapping.First().IsValid())
            {
                data = new AnalysisObjectData(teklaID);
                AnalysisObjectsData.Add(data);
            }
            else
            {
                data = mapping.First();
            }

            // For a teklaID of 0 or less, the new entry fails IsValid, so null is returned even
            // though the entry was already added to the list.
            if (!data.IsValid())
                return null;

            data.Used = true;

            return data.StruXMLGuid.ToString();
        }

        public AnalysisObjectData GetData(int teklaID)
        {
            // Find the mapping with the TeklaID, there should be only one...
            var mapping = AnalysisObjectsData.Where(map => map.TeklaID == teklaID).ToList();
            // When there are duplicates, only the first match in list order is returned.
            if (mapping.Count > 0)
                return mapping.First();
            return null;
        }

        /// <summary>
        /// Returns a new analysis object data within the struxml data.
        /// </summary>
        /// <param name="teklaID"></param>
        public AnalysisObjectData NewAnalysisObjectData(int teklaID)
        {
            // No check is made for an existing entry with this ID, so duplicates can arise;
            // GetData and GetGuid then use the earliest one.
            AnalysisObjectsData.Add(new AnalysisObjectData(teklaID));
            return AnalysisObjectsData.Last();
        }

        public void ResetUsage()
        {
            foreach(AnalysisObjectData element in AnalysisObjectsData)
            {
                element.Used = false;
            }
        }

        public List<AnalysisObjectData> GetNonUsed()
        {
            return AnalysisObjectsData.Where(map => map.Used == false).ToList();
        }

        public void RemoveNonUsed()
        {
            // A new list replaces the old one, so references held to the previous list do not see
            // the removal.
            AnalysisObjectsData = AnalysisObjectsData.Where(map => map.Used == true).ToList();
        }

        public void RemoveInvalid()
        {
            AnalysisObjectsData = AnalysisObjectsData.Where(map => map.IsValid()).ToList();
        }

        /// <summary>
        /// Loads the struxml data from the folder
        /// </summary>
        /// <param name="folder"></param>
        public bool Load(string folder)
        {
            // State is cleared before reading, so a failed load leaves empty data rather than the
            // previous contents.
            AnalysisObjectsData = new List<AnalysisObjectData>();
            StandardID = null;
            try
            {
                // The path is plain concatenation, so folder needs a trailing separator; a missing
                // file throws and ends in the catch below.
                using (FileStream fs = new FileStream(folder + fileName, FileMode.Open))
                {
                    XmlReader xmlreader = XmlReader.Create(fs);
                    XmlSerializer ser = new XmlSerializer(typeof(StruXMLData));

                    var self = (StruXMLData)ser.Deserialize(xmlreader);
                    AnalysisObjectsData = self.AnalysisObjectsData;
                    StandardID = self.StandardID;
                    RemoveInvalid();

                    return true;
                }

            }
            catch { }
            // Reached on any exception, such as a missing file or malformed XML.
            return false;
        }

        public bool Save(string folder)
        {
            try
            {
                // Invalid entries are removed from this instance itself, so Save also changes the
                // in-memory list.
                RemoveInvalid();
                Directory.CreateDirectory(folder);
                using (StreamWriter sw = new StreamWriter(folder + fileName))
                {
                    XmlSerializer ser = new XmlSerializer(typeof(StruXMLData));

                    ser.Serialize(sw, this);
                }
                return true;
            }
            catch { }

            return false;
        }
    }
}
