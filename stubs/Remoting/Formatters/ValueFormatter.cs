// Stands in for the remoting library's value formatter: a plain binary encoding directed by the value's type.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using Brimeto.Remoting.CodeGeneration;
using Brimeto.Remoting.Proxies.Impl;
using Brimeto.Remoting.Proxies;

namespace Brimeto.Remoting.Formatters
{
    /// <summary>
    /// Writes a value as its declared type asks: primitives, enums and strings as they are,
    /// remotable interfaces as a reference (channel and object id), other structs field by field,
    /// other class values as a null flag and their type name, then arrays, lists and dictionaries as
    /// a count and items, other classes field by field.
    /// </summary>
    internal static class ValueFormatter
    {
        private const byte Null = 0, Declared = 1, Named = 2;

        public static void Write(BinaryWriter w, Type type, object value)
        {
            if (type.IsEnum)
            {
                type = Enum.GetUnderlyingType(type);
                value = Convert.ChangeType(value, type);
            }
            if (WritePrimitive(w, type, value))
            {
                return;
            }
            if (type.IsValueType)
            {
                var underlying = Nullable.GetUnderlyingType(type);
                if (underlying != null)
                {
                    w.Write(value != null);
                    if (value != null)
                    {
                        Write(w, underlying, value);
                    }
                    return;
                }
                WriteFields(w, type, value);
                return;
            }
            if (value == null)
            {
                w.Write(Null);
                return;
            }
            if (type == typeof(RemotingEventDelegate))
            {
                var subscriber = (RemotingEventDelegate)value;
                w.Write(Declared);
                w.Write(subscriber.ChannelName);
                w.Write(subscriber.ObjectId);
                w.Write(subscriber.EventHandlerId);
                return;
            }
            if (Marshalers.IsRemotable(type))
            {
                w.Write(Declared);
                if (value is RemotingProxy proxy)
                {
                    w.Write(proxy.ChannelName);
                    w.Write(proxy.ObjectId);
                }
                else
                {
                    var local = RemotingService.Local;
                    w.Write(local.ChannelName);
                    w.Write(local.Register(value, type));
                }
                return;
            }
            var runtimeType = value.GetType();
            w.Write(Named);
            w.Write(runtimeType.AssemblyQualifiedName);
            if (runtimeType.IsValueType || runtimeType == typeof(string))
            {
                Write(w, runtimeType, value);
            }
            else
            {
                WriteInstance(w, runtimeType, value);
            }
        }

        public static object Read(BinaryReader r, Type type)
        {
            if (type.IsEnum)
            {
                return Enum.ToObject(type, Read(r, Enum.GetUnderlyingType(type)));
            }
            if (ReadPrimitive(r, type, out var primitive))
            {
                return primitive;
            }
            if (type.IsValueType)
            {
                var underlying = Nullable.GetUnderlyingType(type);
                if (underlying != null)
                {
                    return r.ReadBoolean() ? Read(r, underlying) : null;
                }
                return ReadFields(r, type);
            }
            var tag = r.ReadByte();
            if (tag == Null)
            {
                return null;
            }
            if (type == typeof(RemotingEventDelegate))
            {
                return new RemotingEventDelegate(r.ReadString(), r.ReadInt32(), r.ReadInt32());
            }
            if (Marshalers.IsRemotable(type))
            {
                return RemotingService.Resolve(type, r.ReadString(), r.ReadInt32());
            }
            var runtimeType = FindType(r.ReadString());
            return runtimeType.IsValueType || runtimeType == typeof(string) ? Read(r, runtimeType) : ReadInstance(r, runtimeType);
        }

        private static bool WritePrimitive(BinaryWriter w, Type type, object value)
        {
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Boolean: w.Write((bool)value); return true;
                case TypeCode.Char: w.Write((ushort)(char)value); return true;
                case TypeCode.SByte: w.Write((sbyte)value); return true;
                case TypeCode.Byte: w.Write((byte)value); return true;
                case TypeCode.Int16: w.Write((short)value); return true;
                case TypeCode.UInt16: w.Write((ushort)value); return true;
                case TypeCode.Int32: w.Write((int)value); return true;
                case TypeCode.UInt32: w.Write((uint)value); return true;
                case TypeCode.Int64: w.Write((long)value); return true;
                case TypeCode.UInt64: w.Write((ulong)value); return true;
                case TypeCode.Single: w.Write((float)value); return true;
                case TypeCode.Double: w.Write((double)value); return true;
                case TypeCode.Decimal: w.Write((decimal)value); return true;
                case TypeCode.DateTime: w.Write(((DateTime)value).ToBinary()); return true;
                case TypeCode.String:
                    w.Write(value != null);
                    if (value != null)
                    {
                        w.Write((string)value);
                    }
                    return true;
            }
            if (type == typeof(IntPtr))
            {
                w.Write(((IntPtr)value).ToInt64());
                return true;
            }
            if (type == typeof(Guid))
            {
                w.Write(((Guid)value).ToByteArray());
                return true;
            }
            return false;
        }

        private static bool ReadPrimitive(BinaryReader r, Type type, out object value)
        {
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Boolean: value = r.ReadBoolean(); return true;
                case TypeCode.Char: value = (char)r.ReadUInt16(); return true;
                case TypeCode.SByte: value = r.ReadSByte(); return true;
                case TypeCode.Byte: value = r.ReadByte(); return true;
                case TypeCode.Int16: value = r.ReadInt16(); return true;
                case TypeCode.UInt16: value = r.ReadUInt16(); return true;
                case TypeCode.Int32: value = r.ReadInt32(); return true;
                case TypeCode.UInt32: value = r.ReadUInt32(); return true;
                case TypeCode.Int64: value = r.ReadInt64(); return true;
                case TypeCode.UInt64: value = r.ReadUInt64(); return true;
                case TypeCode.Single: value = r.ReadSingle(); return true;
                case TypeCode.Double: value = r.ReadDouble(); return true;
                case TypeCode.Decimal: value = r.ReadDecimal(); return true;
                case TypeCode.DateTime: value = DateTime.FromBinary(r.ReadInt64()); return true;
                case TypeCode.String: value = r.ReadBoolean() ? r.ReadString() : null; return true;
            }
            if (type == typeof(IntPtr))
            {
                value = new IntPtr(r.ReadInt64());
                return true;
            }
            if (type == typeof(Guid))
            {
                value = new Guid(r.ReadBytes(16));
                return true;
            }
            value = null;
            return false;
        }

        private static void WriteInstance(BinaryWriter w, Type type, object value)
        {
            if (type.IsArray)
            {
                var array = (Array)value;
                w.Write(array.Length);
                foreach (var item in array)
                {
                    Write(w, type.GetElementType(), item);
                }
            }
            else if (value is IDictionary dictionary)
            {
                var types = ItemTypes(type, typeof(IDictionary<,>)) ?? new[] { typeof(object), typeof(object) };
                w.Write(dictionary.Count);
                foreach (DictionaryEntry entry in dictionary)
                {
                    Write(w, types[0], entry.Key);
                    Write(w, types[1], entry.Value);
                }
            }
            else if (value is IList list)
            {
                var itemType = ItemTypes(type, typeof(IList<>))?[0] ?? typeof(object);
                w.Write(list.Count);
                foreach (var item in list)
                {
                    Write(w, itemType, item);
                }
            }
            else
            {
                WriteFields(w, type, value);
            }
        }

        private static object ReadInstance(BinaryReader r, Type type)
        {
            if (type.IsArray)
            {
                var array = Array.CreateInstance(type.GetElementType(), r.ReadInt32());
                for (int i = 0; i < array.Length; i++)
                {
                    array.SetValue(Read(r, type.GetElementType()), i);
                }
                return array;
            }
            if (typeof(IDictionary).IsAssignableFrom(type))
            {
                var types = ItemTypes(type, typeof(IDictionary<,>)) ?? new[] { typeof(object), typeof(object) };
                var dictionary = (IDictionary)Activator.CreateInstance(type, true);
                for (int i = r.ReadInt32(); i > 0; i--)
                {
                    var key = Read(r, types[0]);
                    dictionary.Add(key, Read(r, types[1]));
                }
                return dictionary;
            }
            if (typeof(IList).IsAssignableFrom(type))
            {
                var itemType = ItemTypes(type, typeof(IList<>))?[0] ?? typeof(object);
                var list = (IList)Activator.CreateInstance(type, true);
                for (int i = r.ReadInt32(); i > 0; i--)
                {
                    list.Add(Read(r, itemType));
                }
                return list;
            }
            return ReadFields(r, type);
        }

        private static void WriteFields(BinaryWriter w, Type type, object value)
        {
            foreach (var field in Fields(type))
            {
                Write(w, field.FieldType, field.GetValue(value));
            }
        }

        private static object ReadFields(BinaryReader r, Type type)
        {
            var value = FormatterServices.GetUninitializedObject(type);
            foreach (var field in Fields(type))
            {
                field.SetValue(value, Read(r, field.FieldType));
            }
            return value;
        }

        /// <summary>The instance fields of the type and its bases in declaration order, without those marked NonSerialized and delegates (which cannot leave the process).</summary>
        private static IEnumerable<FieldInfo> Fields(Type type)
        {
            var chain = new List<Type>();
            for (var t = type; t != null && t != typeof(object) && t != typeof(ValueType); t = t.BaseType)
            {
                chain.Insert(0, t);
            }
            return chain.SelectMany(t => t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                .Where(f => !f.IsNotSerialized && !typeof(Delegate).IsAssignableFrom(f.FieldType))
                .OrderBy(f => f.MetadataToken));
        }

        private static Type[] ItemTypes(Type type, Type genericInterface)
        {
            var found = type.GetInterfaces().FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == genericInterface);
            return found?.GetGenericArguments();
        }

        private static Type FindType(string name)
        {
            return Type.GetType(
                name,
                assemblyName => AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == assemblyName.Name) ?? System.Reflection.Assembly.Load(assemblyName),
                (assembly, typeName, ignoreCase) => assembly != null ? assembly.GetType(typeName, false, ignoreCase) : Type.GetType(typeName, false, ignoreCase),
                true);
        }
    }
}
