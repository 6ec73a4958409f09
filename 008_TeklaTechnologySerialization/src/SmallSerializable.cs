/*
 * Wraps a value so that a formatter using ISerializable stores it as one byte array produced by
 * SimpleBinarySerializer, under the key "bytes". GetObjectData writes that array, and the private
 * constructor called by the formatter reads it back with the same Serializable.Config. Implicit
 * conversions let the wrapper and the value stand in for each other.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Tekla.Technology.Serialization;

/// <summary>
/// An utility class that can be used to wrap a T as an ISerializable to send to other non-MSBinary remoting endpoints.
/// </summary>
[Serializable]
public sealed class SmallSerializable<T> : ISerializable {
	private readonly T _value;

	public SmallSerializable (T value) {
		_value = value;
	}

	private SmallSerializable (SerializationInfo info, StreamingContext context) {
		var bytes = (byte[])info.GetValue("bytes", typeof(byte[]))!;
		_value = SimpleBinarySerializer.Deserialize<T>(bytes, Serializable.Config);
	}

	public T Value => _value;

	public static implicit operator T (SmallSerializable<T> instance) {
		return instance._value;
	}

	public static implicit operator SmallSerializable<T> (T value) {
		return new SmallSerializable<T>(value);
	}

	public void GetObjectData (SerializationInfo info, StreamingContext context) {
		var bytes = SimpleBinarySerializer.Serialize(_value, Serializable.Config);
		// Arrays over 85000 bytes cross the large-object heap threshold named in the warning; the
		// value is still stored.
		if (bytes.Length > 85000) {
			Trace.TraceWarning("{0}: Exceeded LOH allocation threshold when serializing object of type {1}.", typeof(SmallSerializable<>).FullName!, typeof(T).FullName!);
		}
		info.AddValue("bytes", bytes);
	}
}
