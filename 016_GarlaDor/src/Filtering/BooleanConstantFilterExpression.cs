using System;


namespace GarlaDor.Filtering
{
    /// <summary>
    /// GarlaDor Filtering style of data filter expressions (tslang filters).
    /// </summary>
	[Serializable]
    public sealed class BooleanConstantFilterExpression : DataFilterExpression
	{
        /// <summary>
        /// Constructor to create a BooleanConstantFilterExpression based on the specified parameters.
        /// </summary>
        /// <param name="Value">The logical expression to be represented.</param>
		public BooleanConstantFilterExpression(bool Value) : base(Value.ToString())
        {
        }
		
        /// <summary>
        /// Constructor to create a BooleanConstantFilterExpression based on the specified parameters.
        /// </summary>
        /// <param name="Value">The logical expression to be represented.</param>
        /// <param name="Provider">An IFormatProvider that supplies culture-specific formatting information.</param>
		public BooleanConstantFilterExpression(bool Value, IFormatProvider Provider) : base(Value.ToString(Provider))
        {
        }
	}
}
