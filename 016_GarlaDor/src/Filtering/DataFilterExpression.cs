using System;
using System.Collections.Specialized;


namespace GarlaDor.Filtering
{
    /// <summary>
    /// GarlaDor Filtering style of data filter expressions (tslang filters).
    /// </summary>
	[Serializable]
    public abstract class DataFilterExpression : Expression
	{
        /// <summary>
        /// Constructor to create a DataFilterExpression based on the specified parameters.
        /// </summary>
        /// <param name="Value">The expression to be represented by this instance.</param>
		protected DataFilterExpression(object Value)
		{
			// Value is deep-copied, so it must be serializable or Clone throws ArgumentException;
			// a null Value stays null.
			this.Value = Clone(Value);
            // Properties is created only after Value is set, so the named-filter constructor can
            // add its entries once the chained call returns.
            Properties = new HybridDictionary();
		}
		
        /// <summary>
        /// Constructor to create a DataFilterExpression based on the specified parameters.
        /// </summary>
        /// <param name="Name">The logical name for this filter.</param>
        /// <param name="Category">The culture-specific category to which this filter belongs.</param>
        /// <param name="Property">The culture-specific property that this filter deals with.</param>
        /// <param name="LocalizationKey">The key to be used when looking up for the logical name into the resources.</param>
		protected DataFilterExpression(string Name, string Category, string Property, string LocalizationKey) : this(Name)
        {
            // HybridDictionary.Add throws on a duplicate key, so each of these keys can be added
            // only once per instance.
            this.Properties.Add("Category", Category);
            this.Properties.Add("Property", Property);
            this.Properties.Add("LocalizationKey", LocalizationKey);
        }

        internal object Value { get; set; }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            // This throws NullReferenceException when Value was built from null.
            return this.Value.ToString();
        }
	}
}
