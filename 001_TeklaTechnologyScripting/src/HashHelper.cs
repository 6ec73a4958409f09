using System;
using System.Collections.Generic;

namespace Tekla.Technology.Scripting
{
    using System.Linq;

    /// <summary>
    /// Hash value calculation helper.
    /// </summary>
    public static class HashHelper
    {
        #region JenkinsOneAtATime

        /// <summary>
        /// Helper class for calculation hash codes using the Jenkins' one-at-a-time hash algorithm.
        /// </summary>
        private static class JenkinsOneAtATime
        {
            /// <summary>
            /// Calculates a hash code by combining 32-bit hash codes into one value.
            /// </summary>
            /// <param name="hashCodes">
            /// The hash codes.
            /// </param>
            /// <returns>
            /// The calculated hash code.
            /// </returns>
            public static int CombineHashCodes(IEnumerable<int> hashCodes)
            {
                // The hash starts at zero, so an empty sequence gives Avalanche(0), which is 0.
                uint h = default(uint);

                foreach (int hashCode in hashCodes)
                {
                    h = HashInt32(h, hashCode);
                }

                return Avalanche(h);
            }

            /// <summary>
            /// Calculates a hash code by combining the hash codes of the specified struct instances.
            /// </summary>
            /// <param name="instances">The instances.</param>
            /// <returns>The calculated hash code.</returns>
            public static int GetHashCodeForValueTypes<T>(IEnumerable<T> instances) where T : struct
            {
                return CombineHashCodes(instances.Select(item => item.GetHashCode()));
            }

            /// <summary>
            /// Calculates a hash code by combining the hash codes of the specified objects; <c>null</c> counts as zero.
            /// </summary>
            /// <param name="instances">The instances.</param>
            /// <returns>The calculated hash code.</returns>
            public static int GetHashCodeForClassTypes(IEnumerable<object> instances)
            {
                return CombineHashCodes(instances.Select(item => item != null ? item.GetHashCode() : 0));
            }

            /// <summary>
            /// Combines the specified <paramref name="hashCode"/> into a composite hash value.
            /// </summary>
            /// <param name="h">
            /// The intermediate hash value.
            /// </param>
            /// <param name="hashCode">
            /// The hash code to be added into the intermediate hash value.
            /// </param>
            /// <returns>
            /// The new intermediate hash value.
            /// </returns>
            private static uint HashInt32(uint h, int hashCode)
            {
                // Bytes are fed lowest first; the shift is arithmetic, but only the low byte is
                // taken each time, so sign extension does not matter.
                h = HashByte(h, (byte)(hashCode & 0xff));
                hashCode >>= 8;
                h = HashByte(h, (byte)(hashCode & 0xff));
                hashCode >>= 8;
                h = HashByte(h, (byte)(hashCode & 0xff));
                hashCode >>= 8;
                h = HashByte(h, (byte)(hashCode & 0xff));

                return h;
            }

            /// <summary>
            /// Combines the specified <paramref name="b"/> into a composite hash value.
            /// </summary>
            /// <param name="h">
            /// The intermediate hash value.
            /// </param>
            /// <param name="b">
            /// The hash code to be added into the intermediate hash value.
            /// </param>
            /// <returns>
            /// The new intermediate hash value.
            /// </returns>
            private static uint HashByte(uint h, byte b)
            {
                // All arithmetic is unchecked uint, so overflow wraps around by design.
                h += b;
                h += h << 10;
                h ^= h >> 6;

                return h;
            }

            /// <summary>
            /// Performs the final calculation of the composite hash value.
            /// </summary>
            /// <param name="h">The intermediate hash value.</param>
            /// <returns>The final calculated hash code.</returns>
            private static int Avalanche(uint h)
            {
                // Final mixing so that changes in the last bytes also spread into the high bits.
                h += h << 3;
                h ^= h >> 11;
                h += h << 15;

                // The unchecked cast keeps the bit pattern, so the result can be negative.
                return (int)h;
            }
        }

        #endregion

        /// <summary>
        /// Calculates a hash code by combining 32-bit hash codes into one value.
        /// </summary>
        /// <param name="hashCodes">
        /// The hash codes.
        /// </param>
        /// <returns>
        /// The calculated hash code.
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="hashCodes"/> is <c>null</c>.
        /// </exception>
        public static int GetHashCode(IEnumerable<int> hashCodes)
        {
            if (hashCodes == null)
            {
                throw new ArgumentNullException("hashCodes");
            }

            return JenkinsOneAtATime.CombineHashCodes(hashCodes);
        }

        /// <summary>
        /// Calculates a hash code by combining 32-bit hash codes of the objects into one value.
        /// </summary>
        /// <param name="instances">
        /// The instances.
        /// </param>
        /// <returns>
        /// The calculated hash code.
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="instances"/> is <c>null</c>.
        /// </exception>
        public static int GetHashCode(IEnumerable<string> instances)
        {
            if (instances == null)
            {
                throw new ArgumentNullException("instances");
            }

            // Null strings count as hash code zero.
            return JenkinsOneAtATime.GetHashCodeForClassTypes(instances);
        }

        /// <summary>
        /// Calculates a hash code by combining 32-bit hash codes of the objects into one value.
        /// </summary>
        /// <param name="instances">
        /// The instances.
        /// </param>
        /// <returns>
        /// The calculated hash code.
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="instances"/> is <c>null</c>.
        /// </exception>
        public static int GetHashCode(IEnumerable<object> instances)
        {
            if (instances == null)
            {
                throw new ArgumentNullException("instances");
            }

            return JenkinsOneAtATime.GetHashCodeForClassTypes(instances);
        }

        /// <summary>
        /// Calculates a hash code by combining 32-bit hash codes of the specified struct instances into one value.
        /// </summary>
        /// <param name="instances">
        /// The instances.
        /// </param>
        /// <returns>
        /// The calculated hash code.
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="instances"/> is <c>null</c>.
        /// </exception>
        public static int GetHashCode<T>(IEnumerable<T> instances) where T : struct
        {
            if (instances == null)
            {
                throw new ArgumentNullException("instances");
            }

            return JenkinsOneAtATime.GetHashCodeForValueTypes(instances);
        }

        /// <summary>
        /// Calculates a hash code by combining 32-bit hash codes of the specified class instances into one value.
        /// </summary>
        /// <param name="instances">
        /// The instances.
        /// </param>
        /// <returns>
        /// The calculated hash code.
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="instances"/> is <c>null</c>.
        /// </exception>
        public static int GetHashCodeForObjects<T>(IEnumerable<T> instances) where T : class
        {
            if (instances == null)
            {
                throw new ArgumentNullException("instances");
            }

            return JenkinsOneAtATime.GetHashCodeForClassTypes(instances);
        }
    }
}
