/*
 * Builds, once per type T, the two delegates that read a T from a DeserializationContext, and
 * exposes them through Deserialize and DeserializeFields. The static constructor rejects types
 * that cannot be read, then picks a formatter from the shape of T. Any failure is stored so that
 * later calls rethrow it, rather than the type initializer failing. Interface-typed values have an
 * extra step: a status byte written by Serializer<T> is read before the payload, and the runtime
 * type of the result is checked afterwards.
 */
using System;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.ExceptionServices;
using System.Runtime.Serialization;
using Tekla.Technology.Serialization.Formatters;

namespace Tekla.Technology.Serialization;

public static partial class SimpleBinarySerializer {
	internal static class Deserializer {
		/// <summary>
		/// Closes Deserializer&lt;&gt; over a type known only at runtime and returns its public
		/// static Deserialize, which always exists, so the null-forgiving operator holds.
		/// </summary>
		public static MethodInfo MakeDeserializeMethod (Type type) {
			return typeof(Deserializer<>).MakeGenericType(type).GetMethod("Deserialize")!;
		}
	}

	internal static class Deserializer<T> {
		private static readonly DeserializerMethod<T> DeserializeImpl;
		private static readonly DeserializerMethod<T> DeserializeFieldsImpl;
		/// <summary>
		/// True only for interface types not marked serializable; then a status byte precedes each
		/// value in the stream, and the concrete type is checked after reading.
		/// </summary>
		private static readonly bool RuntimeSerializationCheckNeeded;

		static Deserializer () {
			try {
				// Registration comes before every check, so a type whose initialisation fails is
				// still listed by GetDeserializedTypes.
				SimpleBinarySerializer.DeserializedTypes.TryAdd(typeof(T), true);

				if (typeof(Type).IsAssignableFrom(typeof(T))) {
					// handles all Type derivations, only needs the simplex formatter
					DeserializeImpl = ObjectFormatter<T>.DeserializeObject;
					DeserializeFieldsImpl = (_ => throw new NotSupportedException("Should never be called!"));
				} else {
					if (typeof(T).IsMarshalByRef) {
						throw new NotSupportedException($"Type {typeof(T).FullName} cannot be deserialized because objects derived from MarshalByRefObject are not supported.");
					}
					if (!typeof(T).IsSerializable) {
						if (typeof(T).IsInterface) {
							// marshalling of an interface, object may or may not implement it, and the concrete type may or may not be serializable
							RuntimeSerializationCheckNeeded = true;
						} else {
							throw new InvalidOperationException($"Type {typeof(T).FullName} is not marked as serializable.");
						}
					}
				}

				// Branch order matters: primitives and Nullable<> are value types and would
				// otherwise reach the general value-type branch, so they are tested first; the
				// first match sets both delegates.
				if (typeof(T).IsClass && typeof(ISerializable).IsAssignableFrom(typeof(T))) {
					DeserializeImpl = ObjectFormatter<T>.DeserializeObject;
					DeserializeFieldsImpl = SerializableFormatter<T>.Deserialize;
				} else if (typeof(T).IsArray) {
					DeserializeImpl = ArrayFormatter.CreateDeserializeDelegate<T>();
					DeserializeFieldsImpl = DeserializeImpl;
				} else if (PrimitiveFormatter.IsSupported<T>()) {
					DeserializeImpl = PrimitiveFormatter.CreateDeserializeDelegate<T>();
					DeserializeFieldsImpl = DeserializeImpl;
				} else if (typeof(T).IsGenericType && typeof(T).GetGenericTypeDefinition() == typeof(Nullable<>)) {
					DeserializeImpl = FieldFormatter.CreateNullableValueDeserializer<T>();
					DeserializeFieldsImpl = DeserializeImpl;
				} else if (typeof(T).IsValueType) {
					DeserializeImpl = FieldFormatter.CreateValueDeserializer<T>();
					DeserializeFieldsImpl = DeserializeImpl;
				} else {
					// For the remaining classes, Deserialize goes through ObjectFormatter while
					// DeserializeFields uses a field reader; abstract types have no instance of
					// their own, so they get a delegate that throws.
					DeserializeImpl = ObjectFormatter<T>.DeserializeObject;
					DeserializeFieldsImpl = typeof(T).IsAbstract
						? ObjectFormatter<T>.ThrowDeserializeFieldsOnAbstractTypeException
						: FieldFormatter.CreateValueDeserializer<T>(ignoreSimpleFormatting: true);
				}

			} catch (Exception e) {
				// Capturing e in both delegates lets the type initializer finish; each later call
				// throws the exception that ExceptionHelper builds from the original cause.
				DeserializeImpl = _ => throw ExceptionHelper.CreateTypeInitializationException(typeof(Deserializer<T>), e);
				DeserializeFieldsImpl = _ => throw ExceptionHelper.CreateTypeInitializationException(typeof(Deserializer<T>), e);
			}
		}

		public static T Deserialize (DeserializationContext context) {
			if (RuntimeSerializationCheckNeeded) {
				Helper.EnsureSerializerRuntimeCheckSucceeded(context);
			}
			var instance = DeserializeImpl(context);
			if (RuntimeSerializationCheckNeeded) {
				Helper.EnsureInstanceIsSerializableOrMbro(context, instance);
			}
			return instance;
		}

		public static T DeserializeFields (DeserializationContext context) {
			return DeserializeFieldsImpl(context);
		}
	}
}
