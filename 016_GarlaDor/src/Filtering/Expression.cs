using System;
using System.Collections.Specialized;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;


namespace GarlaDor.Filtering
{
    /// <summary>
    /// GarlaDor Filtering style of data filter expressions (tslang filters).
    /// </summary>
	[Serializable]
    public abstract class Expression
	{
        private readonly Guid _ExpressionId = Guid.NewGuid();

		internal HybridDictionary Properties { get; set; }

        /// <summary>
        /// Clones a serializable object.
        /// </summary>
        /// <typeparam name="T">The type of the expression.</typeparam>
        /// <param name="Source">Specify the object to clone.</param>
        /// <returns>The cloned expression.</returns>
		protected static T Clone<T>(T Source)
		{
            // The check uses the static type T, not the runtime type, so a serializable declared
            // type holding an unserializable object fails later, inside Serialize.
            if (!typeof(T).IsSerializable)
			{
				throw new ArgumentException("The type must be serializable.", "Source");
			}

            if (Source == null)
            {
                return default(T);
            }

            // A BinaryFormatter round trip copies the whole object graph, including references
            // such as the FatherExpression entry.
            IFormatter formatter = new BinaryFormatter();
            Stream stream = new MemoryStream();
            using (stream)
            {
                formatter.Serialize(stream, Source);
                // The stream must be rewound after writing, or Deserialize would start reading at
                // the end of the data.
                stream.Seek(0, SeekOrigin.Begin);
                return (T) formatter.Deserialize(stream);
            }
		}

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            StringBuilder StringBuilder = new StringBuilder();
            
            StringBuilder.AppendLine(string.Format("-{0}", GetType()));
            // Each instance gets its own id, and a clone carries over the id of its source, so
            // this line tells apart instances that would otherwise print the same.
            StringBuilder.AppendLine(string.Format("-{0}", _ExpressionId));
            
            foreach (System.Collections.DictionaryEntry PropertyItem in Properties)
            {
                StringBuilder.AppendLine(string.Format("-{0}={1}", PropertyItem.Key, PropertyItem.Value));
            }
            
            return StringBuilder.ToString();
        }
	}
}
