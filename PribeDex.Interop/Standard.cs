using System.Collections.Generic;
using System.Linq;
using PribeDex.Interop.StruXML.net;

namespace PribeDex.Interop
{
    /// <summary>
    /// A design code with its national annex. Code and Country are the names of the StruXML
    /// standard and country values, so library entries are matched by their ToString(); IDString
    /// is what settings and the export cache store.
    /// </summary>
    public class Standard
    {
        public static readonly Standard CodeIndependent = new Standard("CodeIndependent", "Code independent", standardtype.Item5, eurocodetype.Item9);
        public static readonly Standard Eurocode = new Standard("EC", "Eurocode", standardtype.Item, eurocodetype.Item);
        public static readonly Standard EurocodeDE = new Standard("EC_DE", "Eurocode (DE)", standardtype.Item, eurocodetype.Item7);
        public static readonly Standard EurocodeDK = new Standard("EC_DK", "Eurocode (DK)", standardtype.Item, eurocodetype.Item2);
        public static readonly Standard EurocodeFI = new Standard("EC_FI", "Eurocode (FI)", standardtype.Item, eurocodetype.Item5);
        public static readonly Standard EurocodeHU = new Standard("EC_HU", "Eurocode (HU)", standardtype.Item, eurocodetype.Item1);
        public static readonly Standard EurocodeNO = new Standard("EC_NO", "Eurocode (NO)", standardtype.Item, eurocodetype.Item4);
        public static readonly Standard EurocodeSE = new Standard("EC_SE", "Eurocode (SE)", standardtype.Item, eurocodetype.Item3);
        public static readonly Standard EurocodePL = new Standard("EC_PL", "Eurocode (PL)", standardtype.Item, eurocodetype.Item8);
        public static readonly Standard EurocodeUK = new Standard("EC_UK", "Eurocode (UK)", standardtype.Item, eurocodetype.Item6);

        private static readonly List<Standard> all = new List<Standard>
        {
            CodeIndependent, Eurocode, EurocodeDE, EurocodeDK, EurocodeFI, EurocodeHU, EurocodeNO, EurocodeSE, EurocodePL, EurocodeUK
        };

        public string IDString { get; }
        public string Display { get; }
        public string Code { get; }
        public string Country { get; }

        private Standard(string id, string display, standardtype code, eurocodetype country)
        {
            IDString = id;
            Display = display;
            Code = code.ToString();
            Country = country.ToString();
        }

        /// <summary>The standard stored under this id; null for a null or unknown id.</summary>
        public static explicit operator Standard(string id)
        {
            return all.FirstOrDefault(s => s.IDString == id);
        }

        public override string ToString()
        {
            return Display;
        }
    }
}
