/*
 * Provides static entry points that write a T to a stream or byte array and read it back. Each
 * one-shot call owns a context and disposes it when done, while NewSession shares one stream
 * across many calls. Serializer<T> and Deserializer<T> record in the two dictionaries every type
 * they initialise, and the getters expose those records. CollectTypes walks a type's field graph,
 * and Helper implements the one-byte status protocol that frames interface-typed values.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Tekla.Technology.Serialization;

public static partial class SimpleBinarySerializer {
	private static readonly ConcurrentDictionary<Type, bool> SerializedTypes = new ConcurrentDictionary<Type, bool>();
	private static readonly ConcurrentDictionary<Type, bool> DeserializedTypes = new ConcurrentDictionary<Type, bool>();

	/// <summary>
	/// A new array is built on each access, so callers may change the result freely.
	/// </summary>
	public static Type[] CommonTypes => new[] {
		typeof(bool),
		typeof(byte),
		typeof(sbyte),
		typeof(short),
		typeof(ushort),
		typeof(int),
		typeof(uint),
		typeof(long),
		typeof(ulong),
		typeof(float),
		typeof(double),
		typeof(decimal),
		typeof(object),
		typeof(char),
		typeof(string),
		typeof(DateTime),
		typeof(Guid),
	};

	public static ISimpleBinarySerializerSession NewSession (Stream stream, SimpleBinarySerializerConfig config = default) {
		return new Session(stream, config);
	}

	public static T Deserialize<T> (Stream stream, SimpleBinarySerializerConfig config = default) {
		using var context = new DeserializationContext(stream, config);
		return Deserializer<T>.Deserialize(context);
	}

	/// <summary>
	/// The MemoryStream wraps the array without copying it and is disposed when the call returns.
	/// </summary>
	public static T Deserialize<T> (byte[] bytes, SimpleBinarySerializerConfig config = default) {
		using var ms = new MemoryStream(bytes);
		return Deserialize<T>(ms, config);
	}

	public static void Serialize<T> (Stream stream, T instance, SimpleBinarySerializerConfig config = default) {
		using var context = new SerializationContext(stream, config);
		Serializer<T>.Serialize(context, instance);
	}

	public static byte[] Serialize<T> (T instance, SimpleBinarySerializerConfig config = default) {
		using var ms = new MemoryStream();
		Serialize(ms, instance, config);
		// ToArray copies only the bytes written, so the result has exactly the serialized length.
		return ms.ToArray();
	}

	/// <summary>
	/// Returns a copy made through a byte array, using the same config to write and to read.
	/// </summary>
	public static T SerializationRoundTrip<T> (T instance, SimpleBinarySerializerConfig config = default) {
		return Deserialize<T>(Serialize(instance, config), config);
	}

	/// <summary>
	/// Walks breadth-first from type over field types, with array fields contributing their element
	/// type, so an int[] field adds int. Base classes are visited for their fields but join the
	/// result only if some field also refers to them. For B : A, where B has an int field and A a
	/// string field, the result is B, int and string.
	/// </summary>
	public static IEnumerable<Type> CollectTypes (Type type) {
		var processed = new HashSet<Type>();
		var worklist = new Queue<Type>();

		processed.Add(type);
		worklist.Enqueue(type);

		while (worklist.Count > 0) {
			type = worklist.Dequeue();
			var types = Tekla.Technology.Serialization.Formatters.FieldFormatter.GetFields(type).Select(field => field.FieldType.IsArray ? field.FieldType.GetElementType()! : field.FieldType!);
			if (type.BaseType != null && type.BaseType != typeof(object)) {
				worklist.Enqueue(type.BaseType!);
			}

			foreach (var refType in types) {
				if (processed.Add(refType)) {
					worklist.Enqueue(refType);
				}
			}
		}

		return processed;
	}

	/// <summary>
	/// Returns a snapshot of the keys: each T whose Serializer&lt;T&gt; static constructor has run,
	/// whether it succeeded or failed.
	/// </summary>
	public static ICollection<Type> GetSerializedTypes () {
		return SerializedTypes.Keys;
	}

	public static ICollection<Type> GetDeserializedTypes () {
		return DeserializedTypes.Keys;
	}

	internal static class Helper {
		/// <summary>
		/// Status byte preceding each interface-typed value: Success is followed by the payload,
		/// and ErrorWithReason by a string reason and nothing more.
		/// </summary>
		private const byte Success = 0;
		private const byte ErrorWithReason = 1;

		public static void EnsureSerializerRuntimeCheckSucceeded (DeserializationContext context) {
			var tag = context.Reader.ReadByte();
			switch (tag) {
				case Success:
					break;
				case ErrorWithReason:
					var reason = context.Reader.ReadString();
					throw new InvalidOperationException("Data stream was terminated by the serializer: " + reason);
				default:
					throw new InvalidOperationException($"Serializer reported an error with unknown error code: {tag}.");
			}
		}

		/// <summary>
		/// A null result passes; otherwise the runtime type must be serializable, or the object
		/// must be a marshal-by-reference proxy as judged by the context.
		/// </summary>
		public static void EnsureInstanceIsSerializableOrMbro<T> (DeserializationContext context, T? instance) {
			var instanceType = instance?.GetType();
			if (instanceType != null && !instanceType.IsSerializable && !context.IsMarshalByRefProxy(instance!)) {
				throw new InvalidOperationException($"Object of type {instanceType.FullName} is not marked as serializable or marshaled by reference.");
			}
		}

		public static void EnsureInstanceIsSerializableOrMbro<T> (SerializationContext context, T? instance) {
			var instanceType = instance?.GetType();
			if (instanceType != null && !instanceType.IsSerializable && !context.IsMarshalByRefProxy(instance!)) {
				var reason = $"Object of type {instanceType.FullName} is not marked as serializable or marshaled by reference.";
				context.Writer.WriteByte(ErrorWithReason);
				context.Writer.WriteString(reason);
				throw new InvalidOperationException(reason);
			} else {
				context.Writer.WriteByte(Success);
			}
		}
	}
}
