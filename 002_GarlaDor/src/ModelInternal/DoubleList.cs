namespace GarlaDor.ModelInternal
{
    using System;
    using System.Collections;

    /// <summary>
    /// A list of doubles, sent to and read from the host in chunks by ListExporter.
    /// </summary>
    [Serializable]
    public sealed class DoubleList : CollectionBase
    {
        public double this[int Index]
        {
            get { return (double)InnerList[Index]; }
            set { InnerList[Index] = value; }
        }

        public DoubleList() {}

        public int Add(double Value)
        {
            return InnerList.Add(Value);
        }

        public double[] ToArray()
        {
            return (double[])InnerList.ToArray(typeof(double));
        }
    }
}
