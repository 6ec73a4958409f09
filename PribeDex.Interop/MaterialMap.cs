using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace PribeDex.Interop
{
    /// <summary>
    /// Pairs each material name of the foreign (modelling) program with a material of the StruXML
    /// library (its name and guid); kept per standard in a file.
    /// </summary>
    public class MaterialMap
    {
        public class Material
        {
            [XmlAttribute] public string Name;
            [XmlAttribute] public string Id;

            public Material() { }

            public Material(string name, string id)
            {
                Name = name;
                Id = id;
            }
        }

        public class Pair
        {
            public Material Foreign;
            public Material Native;

            public Pair() { }

            public Pair(Material foreign)
            {
                Foreign = foreign;
            }
        }

        [XmlElement("Pair")]
        public List<Pair> Pairs = new List<Pair>();

        /// <summary>The pairs whose foreign name is the given one, in map order.</summary>
        public List<Pair> FindForeign(string name, bool ignoreCase)
        {
            var comparison = ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            return Pairs.Where(p => p.Foreign != null && string.Equals(p.Foreign.Name, name, comparison)).ToList();
        }

        /// <summary>Replaces the pairs by the file's; a missing or unreadable file leaves the map empty.</summary>
        public bool Load(string path)
        {
            Pairs = MapFile.Load<MaterialMap>(path)?.Pairs ?? new List<Pair>();
            return true;
        }

        public bool Save(string path)
        {
            return MapFile.Save(path, this);
        }
    }

    /// <summary>
    /// Pairs each section (profile) name of the foreign program with a section of the StruXML
    /// library; kept in a file.
    /// </summary>
    public class SectionMap
    {
        public class Section
        {
            [XmlAttribute] public string Name;
            [XmlAttribute] public string Id;

            public Section() { }

            public Section(string name, string id)
            {
                Name = name;
                Id = id;
            }
        }

        public class Pair
        {
            public Section Foreign;
            public Section Native;

            public Pair() { }

            public Pair(Section foreign)
            {
                Foreign = foreign;
            }
        }

        [XmlElement("Pair")]
        public List<Pair> Pairs = new List<Pair>();

        public List<Pair> FindForeign(string name, bool ignoreCase)
        {
            var comparison = ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            return Pairs.Where(p => p.Foreign != null && string.Equals(p.Foreign.Name, name, comparison)).ToList();
        }

        public bool Load(string path)
        {
            Pairs = MapFile.Load<SectionMap>(path)?.Pairs ?? new List<Pair>();
            return true;
        }

        public bool Save(string path)
        {
            return MapFile.Save(path, this);
        }
    }
}
