using System;


namespace GarlaDor.Filtering
{
    /// <summary>
    /// GarlaDor Filtering style of data filter expressions (tslang filters).
    /// </summary>
    [Serializable]
    public abstract class FilterExpression : Expression
    {
        /// <summary>
        /// Whether this filter is enabled.
        /// </summary>
        public bool IsEnable { get; set; }
    }
}
