using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Catalogs
{
    /// <summary>
    /// Defines an item with material name and market-sizes
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("B7821B71-9A9A-4B08-B431-FA6323AB87E8")]
    public sealed class MaterialMarketSizesItem
    {
        private string _materialName;

        /// <summary>
        /// Gets or sets material name
        /// </summary>
        public string MaterialName
        {
            get { return _materialName; }
            internal set { _materialName = value; }
        }

        private double[] _marketSizes;

        /// <summary>
        /// Gets market sizes for material
        /// </summary>
        public double[] MarketSizes
        {
            get { return _marketSizes; }
            internal set { _marketSizes = value; }
        }

        /// <summary>
        /// With the default constructor MarketSizes is null, not an empty array.
        /// </summary>
        internal MaterialMarketSizesItem()
            : this(string.Empty, null)
        {
        }

        /// <summary>
        /// The array is stored by reference, so later changes to it show through MarketSizes.
        /// </summary>
        internal MaterialMarketSizesItem(string materialName, double[] marketSizes)
        {
            _materialName = materialName;
            _marketSizes = marketSizes;
        }
    }
}
