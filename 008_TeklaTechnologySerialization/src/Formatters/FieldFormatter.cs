using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using Tekla.Technology.Serialization.IO;

namespace Tekla.Technology.Serialization.Formatters
{
    /// <summary>
    /// Writes and reads the instance fields of a class or struct, base class fields first, each
    /// through the serializer of its field type. Fields marked [NonSerialized] are skipped.
    /// </summary>
    internal static class FieldFormatter
    {
        private static readonly MethodInfo GenericSerializeNullableMethod = Reflect
            .GetGenericMethod(() => SerializeNullable<int>(default(SerializationContext), null));

        private static readonly MethodInfo GenericDeserializeNullableMethod = Reflect
            .GetGenericMethod(() => DeserializeNullable<int>(default(DeserializationContext)));

        private static readonly MethodInfo WriterGetter = typeof(SerializationContext).GetProperty(nameof(SerializationContext.Writer))!.GetMethod;
        private static readonly MethodInfo ReaderGetter = typeof(DeserializationContext).GetProperty(nameof(DeserializationContext.Reader))!.GetMethod;
        private static readonly MethodInfo InstanceGetter = typeof(DeserializationContext).GetProperty(nameof(DeserializationContext.Instance))!.GetMethod;

        /// <summary>
        /// The serializable instance fields declared by the type itself, not by its base types.
        /// </summary>
        public static IEnumerable<FieldInfo> GetFields(Type type)
        {
            const BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            return type.GetFields(bindingFlags).Where(field => !field.IsNotSerialized);
        }

        /// <summary>
        /// Simple formatting: a primitive field is written straight through the writer. That gives
        /// the same bytes as PrimitiveFormatter, so the reading side may use either form.
        /// </summary>
        public static SerializerMethod<T> CreateValueSerializer<T>()
        {
            var method = new DynamicMethod("Generated", null, new[] {typeof(SerializationContext), typeof(T)}, typeof(FieldFormatter).Module, true);
            ILGenerator il = method.GetILGenerator();

            foreach (FieldInfo field in GetAllFields(typeof(T)))
            {
                MethodInfo direct = field.FieldType.IsPrimitive ? VarIntBinaryWriter.GetMethodForType(field.FieldType) : null;
                il.Emit(OpCodes.Ldarg_0);
                if (direct != null)
                {
                    il.Emit(OpCodes.Call, WriterGetter);
                }
                il.Emit(OpCodes.Ldarg_1);
                il.Emit(OpCodes.Ldfld, field);
                il.Emit(OpCodes.Call, direct ?? SimpleBinarySerializer.Serializer.MakeSerializeMethod(field.FieldType));
            }
            il.Emit(OpCodes.Ret);

            return (SerializerMethod<T>)method.CreateDelegate(typeof(SerializerMethod<T>));
        }

        /// <summary>
        /// A struct is read into a new value. A class is read into context.Instance, which the
        /// caller has created; it is taken before any field is read, since nested objects replace
        /// it.
        /// </summary>
        public static DeserializerMethod<T> CreateValueDeserializer<T>(bool ignoreSimpleFormatting = false)
        {
            var method = new DynamicMethod("Generated", typeof(T), new[] {typeof(DeserializationContext)}, typeof(FieldFormatter).Module, true);
            ILGenerator il = method.GetILGenerator();
            LocalBuilder instance = il.DeclareLocal(typeof(T));

            if (typeof(T).IsValueType)
            {
                il.Emit(OpCodes.Ldloca_S, instance);
                il.Emit(OpCodes.Initobj, typeof(T));
            }
            else
            {
                il.Emit(OpCodes.Ldarg_0);
                il.Emit(OpCodes.Call, InstanceGetter);
                il.Emit(OpCodes.Castclass, typeof(T));
                il.Emit(OpCodes.Stloc, instance);
            }

            foreach (FieldInfo field in GetAllFields(typeof(T)))
            {
                MethodInfo direct = !ignoreSimpleFormatting && field.FieldType.IsPrimitive ? VarIntBinaryReader.GetMethodForType(field.FieldType) : null;
                il.Emit(typeof(T).IsValueType ? OpCodes.Ldloca_S : OpCodes.Ldloc, instance);
                il.Emit(OpCodes.Ldarg_0);
                if (direct != null)
                {
                    il.Emit(OpCodes.Call, ReaderGetter);
                }
                il.Emit(OpCodes.Call, direct ?? SimpleBinarySerializer.Deserializer.MakeDeserializeMethod(field.FieldType));
                il.Emit(OpCodes.Stfld, field);
            }
            il.Emit(OpCodes.Ldloc, instance);
            il.Emit(OpCodes.Ret);

            return (DeserializerMethod<T>)method.CreateDelegate(typeof(DeserializerMethod<T>));
        }

        /// <summary>
        /// T must be Nullable&lt;U&gt;. A flag tells whether a value of U follows.
        /// </summary>
        public static SerializerMethod<T> CreateNullableValueSerializer<T>()
        {
            MethodInfo method = GenericSerializeNullableMethod.MakeGenericMethod(Nullable.GetUnderlyingType(typeof(T)));
            return (SerializerMethod<T>)Delegate.CreateDelegate(typeof(SerializerMethod<T>), method);
        }

        public static DeserializerMethod<T> CreateNullableValueDeserializer<T>()
        {
            MethodInfo method = GenericDeserializeNullableMethod.MakeGenericMethod(Nullable.GetUnderlyingType(typeof(T)));
            return (DeserializerMethod<T>)Delegate.CreateDelegate(typeof(DeserializerMethod<T>), method);
        }

        private static IEnumerable<FieldInfo> GetAllFields(Type type)
        {
            var types = new List<Type>();
            for (; type != null; type = type.BaseType)
            {
                types.Insert(0, type);
            }
            return types.SelectMany(GetFields);
        }

        private static void SerializeNullable<T>(SerializationContext context, T? value) where T : struct
        {
            context.Writer.WriteBoolean(value.HasValue);
            if (value.HasValue)
            {
                SimpleBinarySerializer.Serializer<T>.Serialize(context, value.Value);
            }
        }

        private static T? DeserializeNullable<T>(DeserializationContext context) where T : struct
        {
            return context.Reader.ReadBoolean() ? SimpleBinarySerializer.Deserializer<T>.Deserialize(context) : (T?)null;
        }
    }
}
