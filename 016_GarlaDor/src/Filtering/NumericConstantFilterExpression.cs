using System;
using System.Collections.Generic;
using System.Linq;

using GarlaDor.Datatype;


namespace GarlaDor.Filtering
{
    /// <summary>
    /// GarlaDor Filtering style of data filter expressions (tslang filters).
    /// </summary>
    [Serializable]
    public sealed class NumericConstantFilterExpression : DataFilterExpression
	{
        /// <summary>
        /// Constructor to create a NumericConstantFilterExpression based on the specified parameters.
        /// </summary>
        /// <param name="ObjectType">A number to be represented by this instance.</param>
        /// <remarks>Convenience method to avoid explicit casting, the value is converted to its integer representation with the Convert.ToInt16(object) method.</remarks>
        public NumericConstantFilterExpression(GarlaDorDatabaseTypeEnum ObjectType)
            : base(Convert.ToInt16(ObjectType).ToString())
        {
        }
        /// <summary>
        /// Constructor to create a NumericConstantFilterExpression based on the specified parameters.
        /// </summary>
        /// <param name="ObjectTypes">A collection of numbers to be represented by this instance.</param>
        /// <remarks>Convenience method to avoid explicit casting, the values are converted to their integer representation with the Convert.ToInt16(object) method.</remarks>
        public NumericConstantFilterExpression(IEnumerable<GarlaDorDatabaseTypeEnum> ObjectTypes)
            : base(string.Join(Convert.ToChar(0x02).ToString(), 
                   ObjectTypes.Select(ObjectType => Convert.ToInt16(ObjectType))))
        {
        }
		
        /// <summary>
        /// Constructor to create a NumericConstantFilterExpression based on the specified parameters.
        /// </summary>
        /// <param name="Value">A number to be represented by this instance.</param>
        public NumericConstantFilterExpression(short Value) : base(Value.ToString())
        {
        }
        /// <summary>
        /// Constructor to create a NumericConstantFilterExpression based on the specified parameters.
        /// </summary>
        /// <param name="Values">Numbers to be represented by this instance.</param>
        public NumericConstantFilterExpression(IEnumerable<short> Values) : base(string.Join(Convert.ToChar(0x02).ToString(), Values))
        {
        }
		
        /// <summary>
        /// Constructor to create a NumericConstantFilterExpression based on the specified parameters.
        /// </summary>
        /// <param name="Value">A number to be represented by this instance.</param>
        public NumericConstantFilterExpression(ushort Value) : base(Value.ToString())
        {
        }
        /// <summary>
        /// Constructor to create a NumericConstantFilterExpression based on the specified parameters.
        /// </summary>
        /// <param name="Values">Numbers to be represented by this instance.</param>
        public NumericConstantFilterExpression(IEnumerable<ushort> Values) : base(string.Join(Convert.ToChar(0x02).ToString(), Values))
        {
        }
		
        /// <summary>
        /// Constructor to create a NumericConstantFilterExpression based on the specified parameters.
        /// </summary>
        /// <param name="Value">A number to be represented by this instance.</param>
        public NumericConstantFilterExpression(int Value) : base(Value.ToString())
        {
        }
        /// <summary>
        /// Constructor to create a NumericConstantFilterExpression based on the specified parameters.
        /// </summary>
        /// <param name="Values">Numbers to be represented by this instance.</param>
        public NumericConstantFilterExpression(IEnumerable<int> Values) : base(string.Join(Convert.ToChar(0x02).ToString(), Values))
        {
        }

        /// <summary>
        /// Constructor to create a NumericConstantFilterExpression based on the specified parameters.
        /// </summary>
        /// <param name="Value">A number to be represented by this instance.</param>
        public NumericConstantFilterExpression(uint Value) : base(Value.ToString())
        {
        }
        /// <summary>
        /// Constructor to create a NumericConstantFilterExpression based on the specified parameters.
        /// </summary>
        /// <param name="Values">Numbers to be represented by this instance.</param>
        public NumericConstantFilterExpression(IEnumerable<uint> Values) : base(string.Join(Convert.ToChar(0x02).ToString(), Values))
        {
        }
		
        /// <summary>
        /// Constructor to create a NumericConstantFilterExpression based on the specified parameters.
        /// </summary>
        /// <param name="Value">A number to be represented by this instance.</param>
        public NumericConstantFilterExpression(long Value) : base(Value.ToString())
        {
        }
        /// <summary>
        /// Constructor to create a NumericConstantFilterExpression based on the specified parameters.
        /// </summary>
        /// <param name="Values">Numbers to be represented by this instance.</param>
        public NumericConstantFilterExpression(IEnumerable<long> Values) : base(string.Join(Convert.ToChar(0x02).ToString(), Values))
        {
        }
		
        /// <summary>
        /// Constructor to create a NumericConstantFilterExpression based on the specified parameters.
        /// </summary>
        /// <param name="Value">A number to be represented by this instance.</param>
        public NumericConstantFilterExpression(ulong Value) : base(Value.ToString())
        {
        }
        /// <summary>
        /// Constructor to create a NumericConstantFilterExpression based on the specified parameters.
        /// </summary>
        /// <param name="Values">Numbers to be represented by this instance.</param>
        public NumericConstantFilterExpression(IEnumerable<ulong> Values) : base(string.Join(Convert.ToChar(0x02).ToString(), Values))
        {
        }
		
        /// <summary>
        /// Constructor to create a NumericConstantFilterExpression based on the specified parameters.
        /// </summary>
        /// <param name="Value">A number to be represented by this instance.</param>
        public NumericConstantFilterExpression(double Value) : base(Value.ToString())
        {
        }
        /// <summary>
        /// Constructor to create a NumericConstantFilterExpression based on the specified parameters.
        /// </summary>
        /// <param name="Values">Numbers to be represented by this instance.</param>
        public NumericConstantFilterExpression(IEnumerable<double> Values) : base(string.Join(Convert.ToChar(0x02).ToString(), Values))
        {
        }

        /// <summary>
        /// Constructor to create a NumericConstantFilterExpression based on the specified parameters.
        /// </summary>
        /// <param name="Value">A number to be represented by this instance.</param>
        /// <param name="Provider">An IFormatProvider that supplies culture-specific formatting information.</param>
        public NumericConstantFilterExpression(short Value, IFormatProvider Provider) : base(Value.ToString(Provider))
        {
        }
        /// <summary>
        /// Constructor to create a NumericConstantFilterExpression based on the specified parameters.
        /// </summary>
        /// <param name="Values">Numbers to be represented by this instance.</param>
        /// <param name="Provider">An IFormatProvider that supplies culture-specific formatting information.</param>
        public NumericConstantFilterExpression(IEnumerable<short> Values, IFormatProvider Provider) 
            : base(string.Join(Convert.ToChar(0x02).ToString(), Values.Select(Value => Value.ToString(Provider))))
        {
        }
		
        /// <summary>
        /// Constructor to create a NumericConstantFilterExpression based on the specified parameters.
        /// </summary>
        /// <param name="Value">A number to be represented by this instance.</param>
        /// <param name="Provider">An IFormatProvider that supplies culture-specific formatting information.</param>
        public NumericConstantFilterExpression(ushort Value, IFormatProvider Provider) : base(Value.ToString(Provider))
        {
        }
        /// <summary>
        /// Constructor to create a NumericConstantFilterExpression based on the specified parameters.
        /// </summary>
        /// <param name="Values">Numbers to be represented by this instance.</param>
        /// <param name="Provider">An IFormatProvider that supplies culture-specific formatting information.</param>
        public NumericConstantFilterExpression(IEnumerable<ushort> Values, IFormatProvider Provider) 
            : base(string.Join(Convert.ToChar(0x02).ToString(), Values.Select(Value => Value.ToString(Provider))))
        {
        }
		
        /// <summary>
        /// Constructor to create a NumericConstantFilterExpression based on the specified parameters.
        /// </summary>
        /// <param name="Value">A number to be represented by this instance.</param>
        /// <param name="Provider">An IFormatProvider that supplies culture-specific formatting information.</param>
        public NumericConstantFilterExpression(int Value, IFormatProvider Provider) : base(Value.ToString(Provider))
        {
        }
        /// <summary>
        /// Constructor to create a NumericConstantFilterExpression based on the specified parameters.
        /// </summary>
        /// <param name="Values">Numbers to be represented by this instance.</param>
        /// <param name="Provider">An IFormatProvider that supplies culture-specific formatting information.</param>
        public NumericConstantFilterExpression(IEnumerable<int> Values, IFormatProvider Provider) 
            : base(string.Join(Convert.ToChar(0x02).ToString(), Values.Select(Value => Value.ToString(Provider))))
        {
        }

        /// <summary>
        /// Constructor to create a NumericConstantFilterExpression based on the specified parameters.
        /// </summary>
        /// <param name="Value">A number to be represented by this instance.</param>
        /// <param name="Provider">An IFormatProvider that supplies culture-specific formatting information.</param>
        public NumericConstantFilterExpression(uint Value, IFormatProvider Provider) : base(Value.ToString(Provider))
        {
        }
        /// <summary>
        /// Constructor to create a NumericConstantFilterExpression based on the specified parameters.
        /// </summary>
        /// <param name="Values">Numbers to be represented by this instance.</param>
        /// <param name="Provider">An IFormatProvider that supplies culture-specific formatting information.</param>
        public NumericConstantFilterExpression(IEnumerable<uint> Values, IFormatProvider Provider) 
            : base(string.Join(Convert.ToChar(0x02).ToString(), Values.Select(Value => Value.ToString(Provider))))
        {
        }
		
        /// <summary>
        /// Constructor to create a NumericConstantFilterExpression based on the specified parameters.
        /// </summary>
        /// <param name="Value">A number to be represented by this instance.</param>
        /// <param name="Provider">An IFormatProvider that supplies culture-specific formatting information.</param>
        public NumericConstantFilterExpression(long Value, IFormatProvider Provider) : base(Value.ToString(Provider))
        {
        }
        /// <summary>
        /// Constructor to create a NumericConstantFilterExpression based on the specified parameters.
        /// </summary>
        /// <param name="Values">Numbers to be represented by this instance.</param>
        /// <param name="Provider">An IFormatProvider that supplies culture-specific formatting information.</param>
        public NumericConstantFilterExpression(IEnumerable<long> Values, IFormatProvider Provider) 
            : base(string.Join(Convert.ToChar(0x02).ToString(), Values.Select(Value => Value.ToString(Provider))))
        {
        }
		
        /// <summary>
        /// Constructor to create a NumericConstantFilterExpression based on the specified parameters.
        /// </summary>
        /// <param name="Value">A number to be represented by this instance.</param>
        /// <param name="Provider">An IFormatProvider that supplies culture-specific formatting information.</param>
        public NumericConstantFilterExpression(ulong Value, IFormatProvider Provider) : base(Value.ToString(Provider))
        {
        }
        /// <summary>
        /// Constructor to create a NumericConstantFilterExpression based on the specified parameters.
        /// </summary>
        /// <param name="Values">Numbers to be represented by this instance.</param>
        /// <param name="Provider">An IFormatProvider that supplies culture-specific formatting information.</param>
        public NumericConstantFilterExpression(IEnumerable<ulong> Values, IFormatProvider Provider) 
            : base(string.Join(Convert.ToChar(0x02).ToString(), Values.Select(Value => Value.ToString(Provider))))
        {
        }
		
        /// <summary>
        /// Constructor to create a NumericConstantFilterExpression based on the specified parameters.
        /// </summary>
        /// <param name="Value">A number to be represented by this instance.</param>
        /// <param name="Provider">An IFormatProvider that supplies culture-specific formatting information.</param>
        public NumericConstantFilterExpression(double Value, IFormatProvider Provider) : base(Value.ToString(Provider))
        {
        }
        /// <summary>
        /// Constructor to create a NumericConstantFilterExpression based on the specified parameters.
        /// </summary>
        /// <param name="Values">Numbers to be represented by this instance.</param>
        /// <param name="Provider">An IFormatProvider that supplies culture-specific formatting information.</param>
        public NumericConstantFilterExpression(IEnumerable<double> Values, IFormatProvider Provider)
            : base(string.Join(Convert.ToChar(0x02).ToString(), Values.Select(Value => Value.ToString(Provider))))
        {
        }
	}
}
