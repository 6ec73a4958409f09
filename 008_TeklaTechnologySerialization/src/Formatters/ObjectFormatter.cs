using System;
using System.Collections.Concurrent;
using System.Reflection;
using System.Runtime.Serialization;
using Tekla.Technology.Serialization.Internal;

namespace Tekla.Technology.Serialization.Formatters
{
    /// <summary>
    /// Writes a reference-type value as an instance header, its runtime type and then the fields of
    /// that runtime type. The header is -1 for null, -2 for a marshal-by-reference object, the id of
    /// an instance already written, or the new instance's id (0 when it is not tracked).
    /// </summary>
    internal static class ObjectFormatter<T>
    {
        private const int NullId = -1;
        private const int MarshalByRefId = -2;

        public static void SerializeObject(SerializationContext context, T instance)
        {
            object obj = instance;
            if (obj == null)
            {
                context.Writer.WriteInt32(NullId);
                return;
            }

            if (context.InstanceMap.TryGetId(obj, out int id))
            {
                context.Writer.WriteInt32(id);
                return;
            }

            if (obj is MarshalByRefObject || context.IsMarshalByRefProxy(obj))
            {
                context.Writer.WriteInt32(MarshalByRefId);
                context.SerializeMarshalByRefObject(typeof(T), obj);
                return;
            }

            // A Type value is written as the type Type followed by a reference to the value.
            Type type = obj is Type ? typeof(Type) : obj.GetType();
            context.Writer.WriteInt32(ObjectFormatter.IsTracked(type) ? context.InstanceMap.CreateId(obj) : 0);
            TypeReference.Write(context, type);

            if (obj is Type value)
            {
                TypeReference.Write(context, value);
            }
            else
            {
                ObjectFormatter.GetFieldsSerializer(type)(context, obj);
            }
        }

        public static T DeserializeObject(DeserializationContext context)
        {
            int id = context.Reader.ReadInt32();
            if (id == NullId)
            {
                return default;
            }

            if (id == MarshalByRefId)
            {
                context.DeserializeMarshalByRefObject(typeof(T), out object proxy);
                return (T)proxy;
            }

            if (context.InstanceMap.TryGetObject(id, out object existing))
            {
                return (T)existing;
            }

            Type type = TypeReference.Read(context);
            if (type == typeof(Type))
            {
                return (T)(object)TypeReference.Read(context);
            }

            // Classes are created before their fields are read and registered at once, so fields
            // that refer back to the instance resolve to it. Arrays, strings and boxed structs only
            // exist after reading, so their id holds a placeholder until then.
            object obj = type.IsValueType || type.IsArray || type == typeof(string) ? null : FormatterServices.GetUninitializedObject(type);
            bool tracked = ObjectFormatter.IsTracked(type);
            int instanceId = tracked ? context.InstanceMap.CreateId(obj) : 0;

            context.Instance = obj;
            obj = ObjectFormatter.GetFieldsDeserializer(type)(context);

            if (tracked)
            {
                context.InstanceMap.UpdateObject(instanceId, obj);
            }

            return (T)obj;
        }

        public static void ThrowSerializeFieldsOnAbstractTypeException(SerializationContext context, T instance)
        {
            throw new InvalidOperationException($"Cannot serialize the fields of abstract type {typeof(T).FullName}.");
        }

        public static T ThrowDeserializeFieldsOnAbstractTypeException(DeserializationContext context)
        {
            throw new InvalidOperationException($"Cannot deserialize the fields of abstract type {typeof(T).FullName}.");
        }
    }

    /// <summary>
    /// Caches, per runtime type, the delegates that call SerializeFields and DeserializeFields of
    /// that type on an instance typed as object.
    /// </summary>
    internal static class ObjectFormatter
    {
        private static readonly MethodInfo GenericSerializeFieldsMethod = Reflect
            .GetGenericMethod(() => SerializeFields<object>(default(SerializationContext), null));

        private static readonly MethodInfo GenericDeserializeFieldsMethod = Reflect
            .GetGenericMethod(() => DeserializeFields<object>(default(DeserializationContext)));

        private static readonly ConcurrentDictionary<Type, SerializerMethod<object>> Serializers = new ConcurrentDictionary<Type, SerializerMethod<object>>();
        private static readonly ConcurrentDictionary<Type, DeserializerMethod<object>> Deserializers = new ConcurrentDictionary<Type, DeserializerMethod<object>>();

        /// <summary>
        /// Strings keep their own ids in PrimitiveFormatter, and types are kept in the type map.
        /// </summary>
        public static bool IsTracked(Type type)
        {
            return type != typeof(string) && type != typeof(Type);
        }

        public static SerializerMethod<object> GetFieldsSerializer(Type type)
        {
            return Serializers.GetOrAdd(type, t => (SerializerMethod<object>)Delegate.CreateDelegate(
                typeof(SerializerMethod<object>), GenericSerializeFieldsMethod.MakeGenericMethod(t)));
        }

        public static DeserializerMethod<object> GetFieldsDeserializer(Type type)
        {
            return Deserializers.GetOrAdd(type, t => (DeserializerMethod<object>)Delegate.CreateDelegate(
                typeof(DeserializerMethod<object>), GenericDeserializeFieldsMethod.MakeGenericMethod(t)));
        }

        private static void SerializeFields<T>(SerializationContext context, object instance)
        {
            SimpleBinarySerializer.Serializer<T>.SerializeFields(context, (T)instance);
        }

        private static object DeserializeFields<T>(DeserializationContext context)
        {
            return SimpleBinarySerializer.Deserializer<T>.DeserializeFields(context);
        }
    }
}
