using System;
using System.Collections.Generic;


namespace GarlaDor.Filtering
{
    /// <summary>
    /// GarlaDor Filtering style of data filter expressions (tslang filters).
    /// </summary>
	[Serializable]
    public sealed class StringConstantFilterExpression : DataFilterExpression
	{
        /// <summary>
        /// Constructor to create a StringConstantFilterExpression based on the specified parameters.
        /// </summary>
        /// <param name="Value">A string to be represented by this instance.</param>
        public StringConstantFilterExpression(string Value) : base(Value.Replace(' ', Convert.ToChar(0x02)))
        {
        }
        /// <summary>
        /// Constructor to create a StringConstantFilterExpression based on the specified parameters.
        /// </summary>
        /// <param name="Values">Strings to be represented by this instance.</param>
        public StringConstantFilterExpression(IEnumerable<string> Values) : base(string.Join(Convert.ToChar(0x02).ToString(), Values))
        {
        }
	}
}
