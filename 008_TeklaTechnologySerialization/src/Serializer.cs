/*
 * Builds, once per type T, the two delegates that write a T to a SerializationContext, and exposes
 * them through Serialize and SerializeFields. The static constructor rejects types that cannot be
 * written, then picks a formatter using the same tests as Deserializer<T>. Failures are kept and
 * rethrown on each call. For interface types, Serialize frames each value with the status byte
 * that Deserializer<T> expects.
 */
using System;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.ExceptionServices;
using System.Runtime.Serialization;
using Tekla.Technology.Serialization.Formatters;

namespace Tekla.Technology.Serialization {
	public static partial class SimpleBinarySerializer {
		internal static class Serializer {
			/// <summary>
			/// Gives callers that hold only a runtime Type the closed Serialize method of
			/// Serializer&lt;T&gt;.
			/// </summary>
			public static MethodInfo MakeSerializeMethod (Type type) {
				return typeof(Serializer<>).MakeGenericType(type).GetMethod("Serialize")!;
			}
		}

		internal static class Serializer<T> {
			private static readonly SerializerMethod<T> SerializeImpl;
			private static readonly SerializerMethod<T> SerializeFieldsImpl;
			/// <summary>
			/// Set only for interface types not marked serializable; Serialize then writes a status
			/// byte ahead of each value, and Deserializer&lt;T&gt; reads it back.
			/// </summary>
			private static readonly bool RuntimeSerializationCheckNeeded;

			static Serializer () {
				try {
					// Registered before any check, so GetSerializedTypes also lists types whose
					// initialisation failed.
					SimpleBinarySerializer.SerializedTypes.TryAdd(typeof(T), true);

					if (typeof(Type).IsAssignableFrom(typeof(T))) {
						// handles all Type derivations, only needs the simplex formatter
						SerializeImpl = ObjectFormatter<T>.SerializeObject;
						SerializeFieldsImpl = ((_, _) => throw new NotSupportedException("Should never be called!"));
					} else {
						if (typeof(T).IsMarshalByRef) {
							throw new NotSupportedException($"Type {typeof(T).FullName} cannot be serialized because objects derived from MarshalByRefObject are not supported.");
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

					// The first matching branch sets both delegates; primitives and Nullable<>
					// must be tested before the general value-type branch, because they are value
					// types too.
					if (typeof(T).IsClass && typeof(ISerializable).IsAssignableFrom(typeof(T))) {
						SerializeImpl = ObjectFormatter<T>.SerializeObject;
						SerializeFieldsImpl = SerializableFormatter<T>.Serialize;
					} else if (typeof(T).IsArray) {
						SerializeImpl = ArrayFormatter.CreateSerializeDelegate<T>();
						SerializeFieldsImpl = SerializeImpl;
					} else if (PrimitiveFormatter.IsSupported<T>()) {
						SerializeImpl = PrimitiveFormatter.CreateSerializeDelegate<T>();
						SerializeFieldsImpl = SerializeImpl;
					} else if (typeof(T).IsGenericType && typeof(T).GetGenericTypeDefinition() == typeof(Nullable<>)) {
						SerializeImpl = FieldFormatter.CreateNullableValueSerializer<T>();
						SerializeFieldsImpl = SerializeImpl;
					} else if (typeof(T).IsValueType) {
						SerializeImpl = FieldFormatter.CreateValueSerializer<T>();
						SerializeFieldsImpl = SerializeImpl;
					} else {
						SerializeImpl = ObjectFormatter<T>.SerializeObject;
						SerializeFieldsImpl = typeof(T).IsAbstract
							? ObjectFormatter<T>.ThrowSerializeFieldsOnAbstractTypeException
							: FieldFormatter.CreateValueSerializer<T>();
					}

				} catch (Exception e) {
					// Storing e in both delegates lets the type initializer complete, and every
					// later call throws the exception ExceptionHelper builds from it.
					SerializeImpl = (_, _) => throw ExceptionHelper.CreateTypeInitializationException(typeof(Serializer<T>), e);
					SerializeFieldsImpl = (_, _) => throw ExceptionHelper.CreateTypeInitializationException(typeof(Serializer<T>), e);
				}
			}

			public static void Serialize (SerializationContext context, T instance) {
				// The status byte is written before the payload; if the runtime type is rejected,
				// the error byte and reason are written and the exception stops the payload from
				// following.
				if (RuntimeSerializationCheckNeeded) {
					Helper.EnsureInstanceIsSerializableOrMbro(context, instance);
				}
				SerializeImpl(context, instance);
			}

			public static void SerializeFields (SerializationContext context, T instance) {
				SerializeFieldsImpl(context, instance);
			}
		}
	}
}
