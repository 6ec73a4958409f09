/*
 * Reads and writes one-dimensional arrays as an Int32 element count followed by each element, with
 * a count of -1 marking a null array. The two delegate factories close the private generic
 * Serialize and Deserialize methods over the array's element type and bind them as static
 * delegates. Each element then goes through SimpleBinarySerializer's per-type Serializer or
 * Deserializer for that element type.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Tekla.Technology.Serialization.Formatters
{
    internal static class ArrayFormatter
    {
        /// <summary>
        /// Definition of Deserialize obtained through Reflect from a sample call; the object type
        /// argument is replaced by MakeGenericMethod in the factories below.
        /// </summary>
        private static readonly MethodInfo GenericDeserializeMethod = Reflect
           .GetGenericMethod(() => Deserialize<object>(default(DeserializationContext)));

        private static readonly MethodInfo GenericSerializeMethod = Reflect
          .GetGenericMethod(() => Serialize<object>(default(SerializationContext), null));

        public static DeserializerMethod<T> CreateDeserializeDelegate<T>()
        {
            // T is expected to be an array type; for int[] this yields int, and the delegate wraps
            // Deserialize<int>.
            Type elementType = typeof(T).GetElementType();
            MethodInfo deserializeMethod = GenericDeserializeMethod.MakeGenericMethod(elementType);

            return (DeserializerMethod<T>)Delegate.CreateDelegate(typeof(DeserializerMethod<T>), deserializeMethod);
        }

        public static SerializerMethod<T> CreateSerializeDelegate<T>()
        {
            Type elementType = typeof(T).GetElementType();
            MethodInfo serializeMethod = GenericSerializeMethod.MakeGenericMethod(elementType);

            return (SerializerMethod<T>)Delegate.CreateDelegate(typeof(SerializerMethod<T>), serializeMethod);
        }

        private static T[] Deserialize<T>(DeserializationContext context)
        {
            T[] array;
            int length = context.Reader.ReadInt32();
            // -1 is the null marker written by Serialize; any other negative count is rejected as
            // malformed input.
            if (length == -1)
            {
                array = null;
            }
            else
            {
                if (length < 0)
                    throw new FormatException("Invalid array length in input stream.");

                var items = new List<T>();
                for (int i = 0; i < length; i++)
                {
                    items.Add(SimpleBinarySerializer.Deserializer<T>.Deserialize(context));
                }
                array = items.ToArray();
            }
            return array;
        }
        private static void Serialize<T>(SerializationContext context, T[] array)
        {
            if (array == null)
            {
                context.Writer.WriteInt32(-1);
                return;
            }

            context.Writer.WriteInt32(array.Length);
            foreach (T item in array)
            {
                SimpleBinarySerializer.Serializer<T>.Serialize(context, item);
            }
        }
    }
}
