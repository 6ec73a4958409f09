/*
 * Supplies read and write delegates for the built-in primitive types, strings, native-sized
 * integers and enums. A nested lookup table is filled once in its static constructor and pairs
 * each supported type with a typed delegate stored as object. Callers check IsSupported, then
 * fetch delegates with CreateDeserializeDelegate or CreateSerializeDelegate. Enums are not in the
 * table: for them a small dynamic method is emitted that forwards to the handler of the enum's
 * underlying type. Strings share the context's instance map, so a repeated string is written once
 * and is afterwards sent as a back-reference.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection.Emit;
using Tekla.Technology.Serialization.IO;
using Tekla.Technology.Serialization.Internal;

namespace Tekla.Technology.Serialization.Formatters
{
  internal static class PrimitiveFormatter
  {
    /// <summary>
    /// Every enum is accepted, whatever its underlying type; any other type must equal a table
    /// entry exactly, so for example int? or a class derived from a listed type is rejected.
    /// </summary>
    public static bool IsSupported<T>()
    {
      if( typeof(T).IsEnum )
      {
        return true;
      }

      return Methods.Contains<T>();
    }

    public static DeserializerMethod<T> CreateDeserializeDelegate<T>()
    {
      DeserializerMethod<T>? deserializer = typeof(T).IsEnum
        ? GetEnumDeserializer<T>()
        : Methods.GetDeserializer<T>();

      if( deserializer == null )
      {
        ThrowStructNotSupportedException<T>();
      }

      return deserializer;
    }

    public static SerializerMethod<T> CreateSerializeDelegate<T>()
    {
      SerializerMethod<T>? deserializer = typeof(T).IsEnum
        ? GetEnumSerializer<T>()
        : Methods.GetSerializer<T>();

      if( deserializer == null )
      {
        ThrowStructNotSupportedException<T>();
      }

      return deserializer;
    }

    /// <summary>
    /// Emits a method owned by the enum type, with visibility checks skipped, that passes the
    /// context to the deserialize method made for the enum's underlying type. The integer it
    /// returns is returned unchanged as the enum value, since an enum and its underlying type share
    /// one representation on the evaluation stack.
    /// </summary>
    private static DeserializerMethod<T> GetEnumDeserializer<T>()
    {
      var method = new DynamicMethod(
        "Generated",
        typeof(T),
        new[] {typeof(DeserializationContext)},
        typeof(T),
        true );
      Type underlyingType = typeof(T).GetEnumUnderlyingType();
      ILGenerator il = method.GetILGenerator();

      il.Emit( OpCodes.Ldarg_0 );
      il.Emit( OpCodes.Call, SimpleBinarySerializer.Deserializer.MakeDeserializeMethod( underlyingType ) );
      il.Emit( OpCodes.Ret );

      return (DeserializerMethod<T>)method
        .CreateDelegate( typeof(DeserializerMethod<T>) );
    }

    /// <summary>
    /// Same scheme for writing: argument 0 is the context and argument 1 the enum value, passed
    /// unchanged to the serialize method for the underlying type, so a byte-backed enum is written
    /// exactly as a byte would be.
    /// </summary>
    private static SerializerMethod<T> GetEnumSerializer<T>()
    {
      var method = new DynamicMethod(
        "Generated",
        null,
        new[] {typeof(SerializationContext), typeof(T)},
        typeof(T),
        true );
      Type underlyingType = typeof(T).GetEnumUnderlyingType();
      ILGenerator il = method.GetILGenerator();

      il.Emit( OpCodes.Ldarg_0 );
      il.Emit( OpCodes.Ldarg_1 );
      il.Emit( OpCodes.Call, SimpleBinarySerializer.Serializer.MakeSerializeMethod( underlyingType ) );
      il.Emit( OpCodes.Ret );

      return (SerializerMethod<T>)method
        .CreateDelegate( typeof(SerializerMethod<T>) );
    }

    /// <summary>
    /// Reads the layout that WriteString produces: a leading Int32 of -1 means null, -2 or less is
    /// a back-reference, and zero or more is a character count followed by that many chars. A newly
    /// read string is registered in the instance map, so ids are assigned in the same order as on
    /// the writing side.
    /// </summary>
    [SuppressMessage( "ReSharper", "ConditionIsAlwaysTrueOrFalse" )]
    private static string? ReadString( DeserializationContext context )
    {
      VarIntBinaryReader reader = context.Reader;
      var length = reader.ReadInt32();

      if( length == -1 )
      {
        return null;
      }

      if( length <= -2 )
      {
        // The id is recovered as -2 - length; for example a prefix of -5 gives instance id 3,
        // whose stored object is cast back to string.
        return (string)context.InstanceMap.GetObject( -2 - length );
      }

      var str = new string( reader.ReadChars( length ) );

      context.InstanceMap.CreateId( str );

      return str;
    }

    /// <summary>
    /// Null becomes -1; a string already in the instance map becomes -2 - id, so id 0 is written as
    /// -2 and id 3 as -5, which never collides with -1 or with a length. Only the first occurrence
    /// of a string writes its length and chars.
    /// </summary>
    private static void WriteString( SerializationContext context, string? value )
    {
      VarIntBinaryWriter writer = context.Writer;

      if( value == null )
      {
        writer.WriteInt32( -1 );
        return;
      }

      if( context.InstanceMap.TryGetId( value, out int refId ) )
      {
        writer.WriteInt32( -2 - refId );
        return;
      }

      // Registering the string at this point keeps the writer's id sequence in step with the
      // reader's, which registers each newly read string at the same position in the stream.
      context.InstanceMap.CreateId( value );

      writer.WriteInt32( value.Length );
      writer.WriteChars( value );
    }

    /// <summary>
    /// Native-sized integers always take 64 bits on the wire, for both the signed and the unsigned
    /// form; in a 32-bit process the IntPtr and UIntPtr constructors throw OverflowException for a
    /// value that does not fit.
    /// </summary>
    private static nint ReadIntPtr( DeserializationContext context )
    {
      return new IntPtr( context.Reader.ReadInt64() );
    }

    private static void WriteIntPtr( SerializationContext context, IntPtr value )
    {
      context.Writer.WriteInt64( value.ToInt64() );
    }

    private static nuint ReadUIntPtr( DeserializationContext context )
    {
      return new UIntPtr( context.Reader.ReadUInt64() );
    }

    private static void WriteUIntPtr( SerializationContext context, UIntPtr value )
    {
      context.Writer.WriteUInt64( value.ToUInt64() );
    }

    /// <summary>
    /// Raised when no delegate is available for T.
    /// </summary>
    private static void ThrowStructNotSupportedException<T>()
    {
      throw new InvalidOperationException( $"Type {typeof(T).FullName} is not supported by PrimitiveFormatter because it is a struct." );
    }

    /// <summary>
    /// Holds three parallel arrays in which index i of Types, Deserializers and Serializers
    /// describes the same type; the delegates are kept as object and are cast back to their typed
    /// form in Find.
    /// </summary>
    private static class Methods
    {
      /// <summary>
      /// Pairs a type with its delegate; it is used only while the tables are built.
      /// </summary>
      public readonly struct Mapping
      {
        public readonly Type Type;

        public readonly object Method;

        public Mapping( Type type,
          object method )
        {
          Type = type;
          Method = method;
        }
      }

      private static readonly Type[] Types;
      private static readonly object[] Deserializers;
      private static readonly object[] Serializers;

      static Methods()
      {
        // The two mapping lists below are joined by position, so they must keep the same length
        // and the same type order; reordering only one list would pair a type with another type's
        // reader.
        Mapping[] deserializerMappings =
        {
          new Mapping( typeof(bool), (DeserializerMethod<bool>)(context => context.Reader.ReadBoolean()) ),
          new Mapping( typeof(char), (DeserializerMethod<char>)(context => context.Reader.ReadChar()) ),
          new Mapping( typeof(byte), (DeserializerMethod<byte>)(context => context.Reader.ReadByte()) ),
          new Mapping( typeof(short), (DeserializerMethod<short>)(context => context.Reader.ReadInt16()) ),
          new Mapping( typeof(int), (DeserializerMethod<int>)(context => context.Reader.ReadInt32()) ),
          new Mapping( typeof(float), (DeserializerMethod<float>)(context => context.Reader.ReadSingle()) ),
          new Mapping( typeof(double), (DeserializerMethod<double>)(context => context.Reader.ReadDouble()) ),
          new Mapping( typeof(long), (DeserializerMethod<long>)(context => context.Reader.ReadInt64()) ),
          new Mapping( typeof(sbyte), (DeserializerMethod<sbyte>)(context => context.Reader.ReadSByte()) ),
          new Mapping( typeof(ushort), (DeserializerMethod<ushort>)(context => context.Reader.ReadUInt16()) ),
          new Mapping( typeof(uint), (DeserializerMethod<uint>)(context => context.Reader.ReadUInt32()) ),
          new Mapping( typeof(ulong), (DeserializerMethod<ulong>)(context => context.Reader.ReadUInt64()) ),
          new Mapping( typeof(decimal), (DeserializerMethod<decimal>)(context => context.Reader.ReadDecimal()) ),
          new Mapping( typeof(string), (DeserializerMethod<string?>)(ReadString) ),
          new Mapping( typeof(nint), (DeserializerMethod<nint>)(ReadIntPtr) ),
          new Mapping( typeof(nuint), (DeserializerMethod<nuint>)(ReadUIntPtr) ),
        };
        Mapping[] serializerMappings =
        {
          new Mapping( typeof(bool), (SerializerMethod<bool>)((context, value) => context.Writer.WriteBoolean( value ) ) ),
          new Mapping( typeof(char), (SerializerMethod<char>)((context, value) => context.Writer.WriteChar( value ) ) ),
          new Mapping( typeof(byte), (SerializerMethod<byte>)((context, value) => context.Writer.WriteByte( value ) ) ),
          new Mapping( typeof(short), (SerializerMethod<short>)((context, value) => context.Writer.WriteInt16( value ) ) ),
          new Mapping( typeof(int), (SerializerMethod<int>)((context, value) => context.Writer.WriteInt32( value ) ) ),
          new Mapping( typeof(float), (SerializerMethod<float>)((context, value) => context.Writer.WriteSingle( value ) ) ),
          new Mapping( typeof(double), (SerializerMethod<double>)((context, value) => context.Writer.WriteDouble( value ) ) ),
          new Mapping( typeof(long), (SerializerMethod<long>)((context, value) => context.Writer.WriteInt64( value ) ) ),
          new Mapping( typeof(sbyte), (SerializerMethod<sbyte>)((context, value) => context.Writer.WriteSByte( value ) ) ),
          new Mapping( typeof(ushort), (SerializerMethod<ushort>)((context, value) => context.Writer.WriteUInt16( value ) ) ),
          new Mapping( typeof(uint), (SerializerMethod<uint>)((context, value) => context.Writer.WriteUInt32( value ) ) ),
          new Mapping( typeof(ulong), (SerializerMethod<ulong>)((context, value) => context.Writer.WriteUInt64( value ) ) ),
          new Mapping( typeof(decimal), (SerializerMethod<decimal>)((context, value) => context.Writer.WriteDecimal( value ) ) ),
          new Mapping( typeof(string), (SerializerMethod<string>)WriteString ),
          new Mapping( typeof(nint), (SerializerMethod<nint>)WriteIntPtr ),
          new Mapping( typeof(nuint), (SerializerMethod<nuint>)WriteUIntPtr ),
        };

        // Types is sized from the serializer list, and the deserializer list is read with the same
        // index.
        Types = new Type[serializerMappings.Length];
        Deserializers = new object[Types.Length];
        Serializers = new object[Types.Length];

        for( var i = 0; i < Types.Length; i++ )
        {
          Types[i] = serializerMappings[i].Type;
          Deserializers[i] = deserializerMappings[i].Method;
          Serializers[i] = serializerMappings[i].Method;
        }
      }

      /// <summary>
      /// Linear scan over the 16 table entries, comparing types for exact equality.
      /// </summary>
      public static bool Contains<T>()
      {
        for( var i = 0; i < Types.Length; i++ )
        {
          if( Types[i] == typeof(T) )
          {
            return true;
          }
        }

        return false;
      }

      public static DeserializerMethod<T>? GetDeserializer<T>()
      {
        return Find<T, DeserializerMethod<T>?>( Deserializers );
      }

      public static SerializerMethod<T>? GetSerializer<T>()
      {
        return Find<T, SerializerMethod<T>?>( Serializers );
      }

      /// <summary>
      /// Returns the entry whose type equals T and casts it to the requested delegate type; a type
      /// missing from the table raises NotSupportedException naming that delegate type.
      /// </summary>
      private static TResult Find<T, TResult>( object[] array )
      {
        for( var i = 0; i < Types.Length; i++ )
        {
          if( Types[i] == typeof(T) )
          {
            return (TResult)array[i];
          }
        }

        throw new NotSupportedException( $"Cannot find implementation for '{typeof(TResult).FullName}'." );
      }
    }
  }
}
