/*
 * Serializes types that implement ISerializable by writing the members their GetObjectData puts
 * into a SerializationInfo. On reading it rebuilds that SerializationInfo and runs the type's
 * (SerializationInfo, StreamingContext) constructor on an instance the context already holds. The
 * static constructor builds, once per T, a compiled delegate that calls that constructor, plus one
 * delegate per serialization callback attribute. Each member is stored as its name, its value
 * through the object serializer, and a type reference: an id from the context's type map or, on
 * first use, the assembly-qualified name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.Serialization;
using Tekla.Technology.Serialization.IO;
using Tekla.Technology.Serialization.Internal;

namespace Tekla.Technology.Serialization.Formatters
{
  internal static class SerializableFormatter<T>
  {
    private delegate void CallbackCaller( T instance,
      StreamingContext context );

    private delegate void ConstructorCaller( T instance,
      SerializationInfo info,
      StreamingContext context );

    private static readonly ConstructorCaller InvokeConstructorDelegate;
    private static readonly CallbackCaller InvokeOnDeserializing;
    private static readonly CallbackCaller InvokeOnDeserialized;
    private static readonly CallbackCaller InvokeOnSerializing;
    private static readonly CallbackCaller InvokeOnSerialized;

    /// <summary>
    /// Any setup failure, including T not implementing ISerializable or lacking the constructor, is
    /// caught so the type still initializes. Every delegate is then replaced by one that throws, on
    /// each call, the exception ExceptionHelper builds from the original, so the failure appears
    /// when T is first serialized or deserialized.
    /// </summary>
    static SerializableFormatter()
    {
      try
      {
        if( !typeof(ISerializable).IsAssignableFrom( typeof(T) ) )
        {
          throw new NotSupportedException(
            $"Type {typeof(T).FullName} is not supported by SerializableFormatter because it does not implement ISerializable." );
        }

        InvokeConstructorDelegate = CreateConstructorCaller();
        InvokeOnDeserializing = CreateCallerForMethodsWithAttribute( typeof(OnDeserializingAttribute) );
        InvokeOnDeserialized = CreateCallerForMethodsWithAttribute( typeof(OnDeserializedAttribute) );
        InvokeOnSerializing = CreateCallerForMethodsWithAttribute( typeof(OnSerializingAttribute) );
        InvokeOnSerialized = CreateCallerForMethodsWithAttribute( typeof(OnSerializedAttribute) );
      }
      catch( Exception ex )
      {
        var invoke = new ConstructorCaller( (_, _, _) =>
          throw ExceptionHelper.CreateTypeInitializationException( typeof(SerializableFormatter<T>), ex ) );
        var callback = new CallbackCaller( (_, _) =>
          throw ExceptionHelper.CreateTypeInitializationException( typeof(SerializableFormatter<T>), ex ) );

        InvokeConstructorDelegate = invoke;
        InvokeOnDeserializing = callback;
        InvokeOnDeserialized = callback;
        InvokeOnSerializing = callback;
        InvokeOnSerialized = callback;
      }
    }

    /// <summary>
    /// Expects context.Instance to already hold an object of type T; the stream supplies the member
    /// count, then name, value and type for each member, in the order Serialize writes them. Once
    /// the info is filled, the steps run in this order: OnDeserializing methods, serialization
    /// constructor, OnDeserialized methods, then IDeserializationCallback.OnDeserialization with a
    /// null sender.
    /// </summary>
    public static T Deserialize( DeserializationContext context )
    {
      var instance = (T)context.Instance;

      var streamingContext = new StreamingContext( StreamingContextStates.All );
      var converter = new FormatterConverter();
      var info = new SerializationInfo( typeof(T), converter );
      var memberCount = context.Reader.ReadInt32();

      while( memberCount-- > 0 )
      {
        string name = context.Reader.ReadString();
        object value = SimpleBinarySerializer.Deserializer<object?>.Deserialize( context );
        Type memberType;

        var typeRefId = context.Reader.ReadInt16();

        // A positive value is an id from the type map; otherwise the assembly-qualified name
        // follows, is resolved through the context and is added to the map so later members can
        // refer to it by id.
        if( typeRefId > 0 )
        {
          memberType = context.TypeMap.GetObject( typeRefId );
        }
        else
        {
          string assemblyQualifiedName = context.Reader.ReadString();

          memberType = context.ResolveType( assemblyQualifiedName );

          context.TypeMap.CreateId( memberType );
        }

        info.AddValue( name, value, memberType );
      }

      OnDeserializing( instance, streamingContext );
      InvokeConstructor( instance, info, streamingContext );
      OnDeserialized( instance, streamingContext );
      OnDeserialization( instance, streamingContext );

      return instance;
    }

    /// <summary>
    /// Writes nothing when the runtime type of the instance is not exactly T, for example a
    /// subclass passed as its base type.
    /// </summary>
    public static void Serialize( SerializationContext context,
      T instance )
    {
      if( instance.GetType() != typeof(T) )
      {
        return;
      }

      var converter = new FormatterConverter();
      var info = new SerializationInfo( typeof(T), converter );
      var streamingContext = new StreamingContext( StreamingContextStates.All );

      OnSerializing( instance, streamingContext );
      ((ISerializable)instance).GetObjectData( info, streamingContext );

      // MemberCount is written before the loop so Deserialize knows how many name, value and type
      // triples to read.
      context.Writer.WriteInt32( info.MemberCount );

      SerializationInfoEnumerator enumerator = info.GetEnumerator();
      while( enumerator.MoveNext() )
      {
        context.Writer.WriteString( enumerator.Name );

        SimpleBinarySerializer.Serializer<object?>.Serialize( context, enumerator.Value );

        Type type = enumerator.ObjectType;

        // A known type is sent as its map id; a new type gets an id, a 0 marker and its
        // assembly-qualified name. The reader treats any positive value as an id, so ids from the
        // type map must be above zero for this to round-trip.
        if( context.TypeMap.TryGetId( type, out short typeRefId ) )
        {
          context.Writer.WriteInt16( typeRefId );
        }
        else
        {
          context.TypeMap.CreateId( type );
          context.Writer.WriteInt16( 0 );
          context.Writer.WriteString( type.AssemblyQualifiedName! );
        }
      }

      OnSerialized( instance, streamingContext );
    }

    private static void InvokeConstructor( T instance,
      SerializationInfo info,
      StreamingContext context )
    {
      InvokeConstructorDelegate( instance, info, context );
    }

    /// <summary>
    /// The callback callers stay null when no type in the hierarchy declares a method with the
    /// attribute, which is why each call is guarded.
    /// </summary>
    private static void OnDeserializing( T instance,
      StreamingContext streamingContext )
    {
      if( InvokeOnDeserializing != null )
      {
        InvokeOnDeserializing( instance, streamingContext );
      }
    }

    private static void OnDeserialized( T instance,
      StreamingContext streamingContext )
    {
      if( InvokeOnDeserialized != null )
      {
        InvokeOnDeserialized( instance, streamingContext );
      }
    }

    private static void OnDeserialization( T instance,
      StreamingContext streamingContext )
    {
      if( instance is IDeserializationCallback callback )
      {
        callback.OnDeserialization( null );
      }
    }

    private static void OnSerializing( T instance,
      StreamingContext streamingContext )
    {
      if( InvokeOnSerializing != null )
      {
        InvokeOnSerializing( instance, streamingContext );
      }
    }

    private static void OnSerialized( T instance,
      StreamingContext streamingContext )
    {
      if( InvokeOnSerialized != null )
      {
        InvokeOnSerialized( instance, streamingContext );
      }
    }

    /// <summary>
    /// Finds the (SerializationInfo, StreamingContext) constructor at any visibility and emits a
    /// method that invokes it with call rather than newobj. The constructor therefore runs like an
    /// ordinary method on the existing instance passed as argument 0, and no new object is
    /// allocated.
    /// </summary>
    private static ConstructorCaller CreateConstructorCaller()
    {
      Type[] methodParameters =
      {
        typeof(T),
        typeof(SerializationInfo),
        typeof(StreamingContext),
      };

      const BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
      Type[] argumentTypes =
      {
        typeof(SerializationInfo),
        typeof(StreamingContext),
      };
      ConstructorInfo constructor = typeof(T).GetConstructor( bindingFlags, null, argumentTypes, null );

      if( constructor == null )
      {
        throw new InvalidOperationException(
          $"Cannot find serialization constructor for type {typeof(T).FullName}." );
      }

      DynamicMethod method = new DynamicMethod( "GeneratedCtorCaller", typeof(void), methodParameters, typeof(T), true );
      ILGenerator il = method.GetILGenerator();

      il.Emit( OpCodes.Ldarg_0 );
      il.Emit( OpCodes.Ldarg_1 );
      il.Emit( OpCodes.Ldarg_2 );
      il.Emit( OpCodes.Call, constructor );
      il.Emit( OpCodes.Ret );

      return (ConstructorCaller)method.CreateDelegate( typeof(ConstructorCaller) );
    }

    /// <summary>
    /// Walks from T up through its base types and inserts each at the front, so the list runs from
    /// the root base type down to T; at most one attributed method is taken per type. The compiled
    /// delegate calls them in that order, base callbacks before derived ones, and null is returned
    /// when none are found.
    /// </summary>
    private static CallbackCaller? CreateCallerForMethodsWithAttribute( Type attributeType )
    {
      CallbackCaller? method = null;

      var types = new LinkedList<Type>();
      Type? type;

      for( type = typeof(T); type != null; type = type.BaseType )
      {
        types.AddFirst( type );
      }

      var methodInfos = types
        .Select( type => GetFirstMethodWithAttributeOrNull( type, attributeType ) )
        .Where( methodInfo => methodInfo != null )
        .ToList();

      var instance = Expression.Parameter( typeof(T), "instance" );
      var streamingContext = Expression.Parameter( typeof(StreamingContext), "streamingContext" );
      var parameters = new[]
      {
        instance,
        streamingContext,
      };

      if( methodInfos.Any() )
      {
        method = Expression
          .Lambda<CallbackCaller>( Expression.Block( methodInfos.Select( method =>
            Expression.Call( instance, method, streamingContext ) ) ), parameters )
          .Compile();
      }

      return method;
    }

    /// <summary>
    /// DeclaredOnly keeps an inherited method from being counted again for a derived type, and only
    /// the first matching method of each type is used.
    /// </summary>
    private static MethodInfo? GetFirstMethodWithAttributeOrNull( Type type,
      Type attributeType )
    {
      const BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

      return type
        .GetMethods( bindingFlags )
        .FirstOrDefault( method =>
          method.GetCustomAttributes( attributeType, false ).Any() );
    }
  }
}
