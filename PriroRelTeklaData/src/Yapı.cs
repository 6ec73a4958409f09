using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace PriroRelTeklaData
{
    /// <summary>
    /// The structure handed over by the design program as an XML file: its columns, beams and
    /// slabs, with coordinates in millimetres.
    /// </summary>
    public class Yapı
    {
        public List<ÇubukEleman> Kolonlar = new List<ÇubukEleman>();
        public List<ÇubukEleman> Kirişler = new List<ÇubukEleman>();
        public List<Döşeme> Döşemeler = new List<Döşeme>();

        /// <summary>
        /// Reads a structure file; a missing or malformed file throws.
        /// </summary>
        public static Yapı ReadFile(string filepath)
        {
            using (FileStream stream = File.OpenRead(filepath))
                return (Yapı)new XmlSerializer(typeof(Yapı)).Deserialize(stream);
        }
    }

    public class Nokta
    {
        [XmlAttribute] public double X;
        [XmlAttribute] public double Y;
        [XmlAttribute] public double Z;
    }

    /// <summary>
    /// A column or a beam: a profile (e.g. "300*500" or "HEA300") between two points.
    /// </summary>
    public class ÇubukEleman
    {
        public string Ad;
        public string Profil;
        public string Malzeme;
        public Nokta Başlangıç;
        public Nokta Bitiş;
    }

    /// <summary>
    /// A slab: its outline corners and its thickness in millimetres.
    /// </summary>
    public class Döşeme
    {
        public string Ad;
        public string Malzeme;
        public double Kalınlık;
        public List<Nokta> Köşeler = new List<Nokta>();
    }
}
