using System;


namespace GarlaDor.Filtering
{
    /// <summary>
    /// GarlaDor Filtering style of data filter expressions (tslang filters).
    /// </summary>
	[Serializable]
    public class DateTimeFilterExpression : DataFilterExpression
	{
        /// <summary>
        /// Constructor to create a DateTimeFilterExpression based on the specified parameters.
        /// </summary>
        /// <param name="Value">A string to be represented by this instance.</param>
		protected DateTimeFilterExpression(string Value) : base(Value)
        {
        }
		
        /// <summary>
        /// Constructor to create a DateTimeFilterExpression based on the specified parameters.
        /// </summary>
        /// <param name="Name">The logical name for this filter.</param>
        /// <param name="Category">The culture-specific category to which this filter belongs.</param>
        /// <param name="Property">The culture-specific property that this filter deals with.</param>
        /// <param name="LocalizationKey">The key to be used when looking for the logical name into the resources.</param>
        protected DateTimeFilterExpression(string Name, string Category, string Property, string LocalizationKey) : base(Name, Category, Property, LocalizationKey)
        {
        }
	}
}
