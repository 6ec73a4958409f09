// ReSharper disable HeapView.ClosureAllocation
// ReSharper disable HeapView.DelegateAllocation

using System;
using System.IO;

namespace Tekla.Technology.Serialization {
	public static partial class SimpleBinarySerializer {
		/// <summary>
		/// Serves several calls over one stream and one config; each context is created on first
		/// use and then reused, so a session used only for writing never creates a
		/// DeserializationContext.
		/// </summary>
		internal sealed class Session : ISimpleBinarySerializerSession {
			private DeserializationContext? _deserializationContext;
			private SerializationContext? _serializationContext;

			public Session (Stream stream, SimpleBinarySerializerConfig config) {
				LeaveStreamOpen = config.LeaveStreamOpen;
				// The config is a struct, so only the copy kept here changes: contexts are built
				// with LeaveStreamOpen set, and only Dispose acts on the caller's original choice.
				config.LeaveStreamOpen = true;
				Stream = stream ?? throw new ArgumentNullException(nameof(stream));
				Config = config;
			}

			private Stream Stream { get; }
			private SimpleBinarySerializerConfig Config { get; }
			private bool LeaveStreamOpen { get; }

			private DeserializationContext DeserializationContext => _deserializationContext ??= new DeserializationContext(Stream, Config);

			private SerializationContext SerializationContext => _serializationContext ??= new SerializationContext(Stream, Config);

			/// <summary>
			/// Disposes only the contexts that were actually created, then the stream unless the
			/// caller asked to keep it open.
			/// </summary>
			public void Dispose () {
				_deserializationContext?.Dispose();
				_serializationContext?.Dispose();
				if (!LeaveStreamOpen) {
					Stream.Dispose();
				}
			}

			public void Deserialize<T> (out T instance) {
				instance = Deserializer<T>.Deserialize(DeserializationContext);
			}

			public void Serialize<T> (T instance) {
				Serializer<T>.Serialize(SerializationContext, instance);
			}
		}
	}
}
