/*
 * Reads a comma-separated market sizes file into a list of material names with size arrays at
 * construction, and walks that list as a COM-visible IEnumerator. When no path is given,
 * MARKETSIZES.DAT is searched for in the folders of the XS_PROFDB advanced option. If that option
 * or the file is not found, the list stays empty. Any failure while reading or parsing is rethrown
 * as CatalogItemEnumeratorInitializationException, with the original exception as the inner one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.IO;
using System.Globalization;

namespace GarlaDor.Catalogs
{
    /// <summary>
    /// An enumerator class for material market sizes items. Holds a list of MaterialMarketSizesItem and can be used to loop through the list. 
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("5D235CCC-34B7-4689-832B-FD22D0A54855")]
    public sealed class MaterialMarketSizesItemEnumerator : IEnumerator
    {
        private List<MaterialMarketSizesItem> _items = new List<MaterialMarketSizesItem>();
        private int currentItemIndex = -1;

        private const string INFORMATION_LINE_INDICATOR = "#";
        private const char MARKETSIZE_DELIMITER = ',';
        private const string XS_PROFDB = "XS_PROFDB";
        private const string MARKETSIZES_FILE_NAME = "MARKETSIZES.DAT";

        private const string INITIALIZATION_EXCEPTION_MESSAGE = "Initialization of MaterialMarketSizesItemEnumerator failed. " +
                                                                "See the inner exception for more details and check that " +
                                                                "valid XS_PROFDB\\marketsizes.dat file exists.";

        #region IEnumerator implementation
        object IEnumerator.Current
        {
            get { return Current; }
        }

        /// <summary>
        /// Gets the current item in underlying MaterialMarketSizesItem list
        /// </summary>
        public MaterialMarketSizesItem Current
        {
            get
            {
                try
                {
                    // Reading before the first MoveNext (index -1) or past the end makes the list
                    // indexer throw. That exception is turned into InvalidOperationException, as
                    // IEnumerator callers expect.
                    return _items[currentItemIndex];
                }
                catch (ArgumentOutOfRangeException)
                {
                    throw new InvalidOperationException("Current item cannot be returned from the given location.");
                }
            }
        }
        #endregion

        internal MaterialMarketSizesItemEnumerator()
            : this(string.Empty)
        {
        }

        internal MaterialMarketSizesItemEnumerator(string filePath)
        {
            InitializeMarketSizes(filePath);
        }

        #region IEnumerator implementation

        /// <summary>
        /// Moves current pointer in underlying list to next item.
        /// </summary>
        /// <returns>True if new item pointed by current pointer, False otherwise</returns>
        public bool MoveNext()
        {
            currentItemIndex++;
            // The index advances even past the end, and Current then throws until Reset is called.
            return currentItemIndex < _items.Count;
        }

        /// <summary>
        /// Resets current enumerator back to initial position
        /// </summary>
        public void Reset()
        {
            currentItemIndex = -1;
        }

        #endregion

        private void InitializeMarketSizes(string filePath)
        {
            try
            {
                // An explicit path is read directly, so a missing file there throws and gets
                // wrapped below. The search fallback instead leaves the list empty when nothing is
                // found.
                if (!string.IsNullOrEmpty(filePath))
                {
                    FillMarketSizes(File.ReadAllLines(filePath));
                }
                else
                {
                    List<string> xs_profdbPaths;
                    string marketSizesFilePath;
                    if (GarlaDorSettings.GetAdvancedOptionPaths(XS_PROFDB, out xs_profdbPaths)
                        && GarlaDorFiles.LocateFile(xs_profdbPaths, MARKETSIZES_FILE_NAME, out marketSizesFilePath))
                    {
                        FillMarketSizes(File.ReadAllLines(marketSizesFilePath));
                    }
                }
            }
            catch (Exception ex)
            {
                throw new CatalogItemEnumeratorInitializationException(INITIALIZATION_EXCEPTION_MESSAGE, ex);
            }
        }

        private void FillMarketSizes(string[] linesFromDataFile)
        {
            if (linesFromDataFile == null || linesFromDataFile.Length == 0)
            {
                return;
            }

            foreach (string line in linesFromDataFile)
            {
                // Blank lines and lines starting with # are skipped as information lines.
                if (!string.IsNullOrWhiteSpace(line) && !line.StartsWith(INFORMATION_LINE_INDICATOR))
                {
                    string[] lineElements = line.Split(MARKETSIZE_DELIMITER);
                    if (lineElements.Length > 0)
                    {
                        List<double> marketSizesForCurrentMaterial = new List<double>();
                        // Example: "M1, 6000, 12000, abc" gives the name M1 and the sizes [6000,
                        // 12000]. Entries that do not parse are dropped silently instead of
                        // failing the whole line.
                        string materialName = lineElements[0].Trim();
                        for (int i = 1; i < lineElements.Length; i++)
                        {
                            double marketSize;
                            // Invariant culture makes a period the decimal separator whatever the
                            // machine locale is. A comma can never appear inside a size, because
                            // commas split the line first.
                            if (double.TryParse(lineElements[i].Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out marketSize))
                            {
                                marketSizesForCurrentMaterial.Add(marketSize);
                            }
                        }

                        // A line holding only a name still produces an item, with an empty size
                        // array.
                        _items.Add(new MaterialMarketSizesItem(materialName, marketSizesForCurrentMaterial.ToArray()));
                    }
                }
            }
        }
    }
}
