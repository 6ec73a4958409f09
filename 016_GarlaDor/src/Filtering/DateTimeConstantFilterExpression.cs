using System;
using System.Collections.Generic;
using System.Linq;


namespace GarlaDor.Filtering
{
    /// <summary>
    /// GarlaDor Filtering style of data filter expressions (tslang filters).
    /// </summary>
	[Serializable]
    public sealed class DateTimeConstantFilterExpression : DataFilterExpression
	{
        /// <summary>
        /// Constructor to create a DateTimeConstantFilterExpression based on the specified parameters.
        /// </summary>
        /// <param name="Value">The day to be represented.</param>
		public DateTimeConstantFilterExpression(DateTime Value) : base(Value.ToShortDateString())
        {
        }
        /// <summary>
        /// Constructor to create a DateTimeConstantFilterExpression based on the specified parameters.
        /// </summary>
        /// <param name="Values">Days to be represented.</param>
        public DateTimeConstantFilterExpression(IEnumerable<DateTime> Values) 
            : base(string.Join(Convert.ToChar(0x02).ToString(), 
                   Values.Select(Value => Value.ToShortDateString())))
        {
        }
		
        /// <summary>
        /// Constructor to create a DateTimeConstantFilterExpression based on the specified parameters.
        /// </summary>
        /// <param name="Value">The day to be represented.</param>
        /// <param name="Provider">An IFormatProvider that supplies culture-specific formatting information.</param>
        public DateTimeConstantFilterExpression(DateTime Value, IFormatProvider Provider) 
            : base(Value.ToString(Provider).Split(' ')[0].Trim())
        {
        }
        /// <summary>
        /// Constructor to create a DateTimeConstantFilterExpression based on the specified parameters.
        /// </summary>
        /// <param name="Values">Days to be represented.</param>
        /// <param name="Provider">An IFormatProvider that supplies culture-specific formatting information.</param>
		public DateTimeConstantFilterExpression(IEnumerable<DateTime> Values, IFormatProvider Provider) 
            : base(string.Join(Convert.ToChar(0x02).ToString(), 
                   Values.Select(Value => Value.ToString(Provider).Split(' ')[0].Trim())))
        {
        }
	}
}
