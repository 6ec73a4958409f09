using System;

namespace GarlaDor.Drawing
{
    /// <summary>
    /// A symbol of a symbol file: the file name and the symbol's index in it.
    /// </summary>
    [Serializable]
    public class SymbolInfo
    {
        /// <summary>
        /// The default symbol: index 0, no symbol file named.
        /// </summary>
        public static SymbolInfo Default
        {
            get { return new SymbolInfo("", 0); }
        }

        public string SymbolFile { get; set; }

        public int SymbolIndex { get; set; }

        public SymbolInfo(string SymbolFile, int SymbolIndex)
        {
            this.SymbolFile = SymbolFile;
            this.SymbolIndex = SymbolIndex;
        }

        public bool IsEqual(SymbolInfo SymbolInfo)
        {
            return SymbolInfo != null && SymbolFile == SymbolInfo.SymbolFile && SymbolIndex == SymbolInfo.SymbolIndex;
        }
    }
}
