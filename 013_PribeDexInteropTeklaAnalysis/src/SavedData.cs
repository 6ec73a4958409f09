using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Text;

namespace PribeDex.Interop.Tekla.Analysis
{
    /// <summary>
    /// Collects every value passed to Saved into one binary stream so GetHash can fingerprint them
    /// together; the hash depends on both the values and the order they were saved in.
    /// </summary>
    public class SavedData
    {
        /// <summary>
        /// This method will add data to the  memory stream and return the data if needed (typically for a return)
        /// The data is serialized to memory with the BinaryFormatter
        /// </summary>
        public T Saved<T>(T data)
        {
            binaryFormatter.Serialize(memoryStream, data);
            return data;
        }

        /// <summary>
        /// Get the hash of the memory stream
        /// </summary>
        public string GetHash()
        {
            // Hashes everything saved so far; the stream is never cleared, so later calls include
            // earlier data.
            SHA1 md5 = SHA1.Create();
            byte[] hash = md5.ComputeHash(memoryStream.ToArray());
            
            // SHA1 gives 20 bytes, so the hex text is 40 characters.
            StringBuilder sb = new StringBuilder(64);
            for (int i = 0; i<hash.Length; i++)
            {
                sb.Append(hash[i].ToString("x2"));
            }
            return sb.ToString();//return the string
        }

        private BinaryFormatter binaryFormatter = new BinaryFormatter();
        // The memory stream for the output.
        private MemoryStream memoryStream = new MemoryStream();

    }


}
